using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Delayed messages; GameApp.Update sends the due ones.
/// </summary>
public static class TimerMgr
{
	struct TimerEvent
	{
		public string name;
		public float due;
		public Component target;
		public object param;
	}

	static readonly List<TimerEvent> mEvents = new List<TimerEvent>();

	/// <summary>
	/// After delay seconds, target.SendMessage(name, param); a null target drops the event.
	/// </summary>
	public static void PostEvent(string name, float delay, Component target, object param)
	{
		if (target == null)
			return;
		mEvents.Add(new TimerEvent { name = name, due = Time.time + delay, target = target, param = param });
	}

	public static void Update()
	{
		foreach (TimerEvent e in mEvents.FindAll(e => e.due <= Time.time))
		{
			mEvents.Remove(e);
			e.target.gameObject.SendMessage(e.name, e.param);
		}
	}
}
