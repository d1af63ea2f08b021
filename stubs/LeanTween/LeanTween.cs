// Stand-in for the LeanTween plug-in: value and move tweens, linear, advanced each frame on game time by a
// runner object. A tween whose object is destroyed stops.
using System;
using System.Collections.Generic;
using UnityEngine;

public class LTDescr
{
	internal GameObject gameObject;
	internal Action<float> onValue;
	internal float from, to, time, delay, elapsed;
	internal Vector3 fromPosition, toPosition;
	internal bool pingPong;

	public LTDescr setDelay(float delay) { this.delay = delay; return this; }
	public LTDescr setLoopPingPong() { pingPong = true; return this; }
}

public class LeanTween : MonoBehaviour
{
	static readonly List<LTDescr> tweens = new List<LTDescr>();
	static LeanTween runner;

	static LTDescr add(LTDescr tween)
	{
		if (runner == null)
		{
			GameObject go = new GameObject("~LeanTween");
			DontDestroyOnLoad(go);
			runner = go.AddComponent<LeanTween>();
		}
		tweens.Add(tween);
		return tween;
	}

	public static LTDescr value(GameObject gameObject, Action<float> callOnUpdate, float from, float to, float time)
	{
		return add(new LTDescr { gameObject = gameObject, onValue = callOnUpdate, from = from, to = to, time = time });
	}

	public static LTDescr move(GameObject gameObject, Vector3 to, float time)
	{
		// The start position is read when move is called, so after setDelay the move still starts
		// from where the object stood at that call. LeanTween itself reads the start position when
		// the delay ends.
		return add(new LTDescr { gameObject = gameObject, fromPosition = gameObject.transform.position, toPosition = to, time = time });
	}

	public static void cancel(GameObject gameObject) { tweens.RemoveAll(t => t.gameObject == gameObject); }

	void Update()
	{
		foreach (LTDescr t in tweens.ToArray())
		{
			if (t.gameObject == null) { tweens.Remove(t); continue; }
			t.elapsed += Time.deltaTime;
			if (t.elapsed < t.delay) continue;
			float p = t.time > 0 ? (t.elapsed - t.delay) / t.time : 1f;
			if (t.pingPong) { p = Mathf.Repeat(p, 2f); if (p > 1f) p = 2f - p; }
			else if (p >= 1f) { p = 1f; tweens.Remove(t); }
			if (t.onValue != null) t.onValue(t.from + (t.to - t.from) * p);
			else t.gameObject.transform.position = Vector3.Lerp(t.fromPosition, t.toPosition, p);
		}
	}
}
