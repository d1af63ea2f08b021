// Stand-in for the Daikon Forge UI plug-in: the generic tween component under src/dfTweenPlayableBase.cs.
// A play evaluates the subclass's curve over Length seconds of unscaled time, so it runs while the game is frozen.
using UnityEngine;

public abstract class dfTweenComponent<T> : dfTweenPlayableBase
{
	[SerializeField] string tweenName = "";
	public T StartValue;
	public T EndValue;
	public float Length = 1f;
	/// <summary>The value the tween has reached.</summary>
	public T Value;
	float elapsed;
	bool playing;

	public override string TweenName { get { return tweenName; } set { tweenName = value; } }
	public override bool IsPlaying { get { return playing; } }

	public override void Play() { elapsed = 0; playing = true; Value = StartValue; }
	public override void Stop() { playing = false; }
	public override void Reset() { playing = false; elapsed = 0; Value = StartValue; }

	public abstract T offset(T lhs, T rhs);
	public abstract T evaluate(T startValue, T endValue, float time);

	protected static float Lerp(float startValue, float endValue, float time) { return startValue + (endValue - startValue) * time; }

	void Update()
	{
		if (!playing) return;
		elapsed += Time.unscaledDeltaTime;
		float time = Length > 0 ? Mathf.Clamp01(elapsed / Length) : 1f;
		Value = evaluate(StartValue, EndValue, time);
		if (time >= 1f) playing = false;
	}
}
