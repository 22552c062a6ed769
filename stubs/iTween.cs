// Stand-in for iTween, the tweening script from Unity's asset store, which no registry serves. It does what dancecar
// asks of it: MoveTo slides an object's local or world y linearly at "speed" units a second (speed wins over "time"),
// after "delay", then sends "oncomplete" to "oncompletetarget". A new MoveTo on an object replaces its running move.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType { linear }
	Hashtable move;
	float delay;

	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}
	public static void MoveTo(GameObject target, Hashtable args)
	{
		var tween = target.GetComponent<iTween>() ?? target.AddComponent<iTween>();
		tween.move = args;
		tween.delay = (float)args["delay"];
	}
	void Update()
	{
		if (move == null || (delay -= Time.deltaTime) > 0)
			return;
		bool local = (bool)move["isLocal"];
		var at = local ? transform.localPosition : transform.position;
		float to = (float)move["y"], step = (float)move["speed"] * Time.deltaTime;
		at.y = Math.Abs(to - at.y) <= step ? to : at.y + Math.Sign(to - at.y) * step;
		if (local)
			transform.localPosition = at;
		else
			transform.position = at;
		if (at.y != to)
			return;
		var done = move;
		move = null;
		if (done.ContainsKey("oncomplete"))
			((GameObject)done["oncompletetarget"]).SendMessage((string)done["oncomplete"], null);
	}
}
