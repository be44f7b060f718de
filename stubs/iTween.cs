// Stand-in for the iTween plug-in: MoveTo moves an object in a straight line at a set speed.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear }

	public Vector3 target;
	public float speed;

	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	/// <summary>Replaces any earlier move of the object; "position" is a Vector3, "speed" in units per second.</summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		iTween tween = target.GetComponent<iTween>() ?? target.AddComponent<iTween>();
		tween.target = (Vector3)args["position"];
		tween.speed = Convert.ToSingle(args["speed"]);
		tween.enabled = true;
	}

	void Update()
	{
		Vector3 way = target - transform.position;
		float step = speed * Time.deltaTime;
		if (way.magnitude <= step)
		{
			transform.position = target;
			enabled = false;
		}
		else transform.position = transform.position + way.normalized * step;
	}
}
