// Stand-in for the iTween tween plug-in. Not iTween: each tween puts its object at the tween's end
// state at once (ScaleTo to its scale, MoveTo to its x/y/z); a From or Punch tween ends where the object
// already is, so it changes nothing.
using System;
using System.Collections;
using UnityEngine;

public class iTween
{
	public enum EaseType { easeOutElastic, easeOutCubic, easeInOutElastic, easeInOutSine, easeInBack }

	public enum LoopType { pingPong }

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		target.transform.localScale = End(target.transform.localScale, args, "scale");
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		target.transform.position = End(target.transform.position, args, "position");
	}

	public static void ScaleFrom(GameObject target, Hashtable args) { }

	public static void MoveFrom(GameObject target, Hashtable args) { }

	public static void PunchScale(GameObject target, Hashtable args) { }

	public static void PunchRotation(GameObject target, Hashtable args) { }

	public static void Stop(GameObject target) { }

	// The whole vector if the tween names one, else each axis that it names.
	static Vector3 End(Vector3 current, Hashtable args, string whole)
	{
		if (args[whole] is Vector3 v)
		{
			return v;
		}
		return new Vector3(Axis(args, "x", current.x), Axis(args, "y", current.y), Axis(args, "z", current.z));
	}

	static float Axis(Hashtable args, string name, float current)
	{
		return args.ContainsKey(name) ? Convert.ToSingle(args[name]) : current;
	}
}
