// Stand-in for the Google Analytics plug-in: a plain stand-in for the analytics service that logs each event it
// dispatches (Debug.Log) instead of sending it.
using System.Collections.Generic;
using UnityEngine;

public class GAEvent
{
	public readonly string category, action;
	public GAEvent(string category, string action) { this.category = category; this.action = action; }
}

public class GoogleAnalytics : MonoBehaviour
{
	public static GoogleAnalytics instance;
	readonly List<GAEvent> queue = new List<GAEvent>();

	void Awake() { instance = this; }

	public void Add(GAEvent ev) { queue.Add(ev); }

	public void Dispatch()
	{
		foreach (GAEvent ev in queue) Debug.Log("analytics event: " + ev.category + " / " + ev.action);
		queue.Clear();
	}
}
