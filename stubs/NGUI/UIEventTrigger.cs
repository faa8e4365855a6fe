// Stand-in for the UI kit's (NGUI) UIEventTrigger and EventDelegate: a click runs each delegate
// in onClick.
using System.Collections.Generic;
using UnityEngine;

public class UIEventTrigger : MonoBehaviour
{
	public List<EventDelegate> onClick = new List<EventDelegate> ();

	void OnClick ()
	{
		foreach (EventDelegate callback in onClick)
			callback.Execute ();
	}
}

public class EventDelegate
{
	public delegate void Callback ();

	readonly Callback mCall;

	public EventDelegate (Callback call)
	{
		mCall = call;
	}

	public void Execute ()
	{
		mCall ();
	}
}
