// Stand-in for the iTween tweening plug-in: ScaleTo sets the end scale at once, and RotateBy
// changes nothing, since the engine stand-in keeps no rotation.
using System;
using System.Collections;
using UnityEngine;

public class iTween
{
	public enum EaseType
	{
		easeOutElastic
	}

	public enum LoopType
	{
		loop
	}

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
		target.transform.localScale = new Vector3(Convert.ToSingle(args["x"]), Convert.ToSingle(args["y"]), target.transform.localScale.z);
	}

	public static void RotateBy(GameObject target, Hashtable args)
	{
	}
}
