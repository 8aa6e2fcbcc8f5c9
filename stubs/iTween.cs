// Stand-in for iTween (the tweening library): a tween is a component on its object that moves or turns
// it a little every frame until its time is up, or for ever when it loops.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear }
	public enum LoopType { none, loop }

	Vector3 from, to, turn;
	bool moves, loops;
	float time, elapsed;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable h = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			h[args[i]] = args[i + 1];
		return h;
	}

	public static int Count(GameObject target) { return target.components.OfType<iTween>().Count(); }

	public static void MoveTo(GameObject target, Vector3 position, float time)
	{
		iTween t = target.AddComponent<iTween>();
		t.moves = true;
		t.from = target.transform.position;
		t.to = position;
		t.time = time;
	}

	// Turns by "x", "y", "z" degrees over "time" seconds, again and again with looptype loop.
	public static void RotateAdd(GameObject target, Hashtable args)
	{
		iTween t = target.AddComponent<iTween>();
		t.turn = new Vector3(Get(args, "x"), Get(args, "y"), Get(args, "z"));
		t.time = Get(args, "time");
		t.loops = LoopType.loop.Equals(args["looptype"]);
	}

	// Pushes the body: its velocity gains "x", "y", "z".
	public static void VelocityAdd(GameObject target, Hashtable args)
	{
		target.rigidbody.velocity = target.rigidbody.velocity + new Vector3(Get(args, "x"), Get(args, "y"), Get(args, "z"));
	}

	static float Get(Hashtable args, string key) { return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : 0; }

	void Update()
	{
		float step = loops ? Engine.deltaTime : Math.Min(Engine.deltaTime, time - elapsed);
		elapsed += step;
		if (moves)
			transform.position = from + (to - from) * (elapsed / time);
		else
		{
			Vector3 a = turn * (step / time);
			transform.localRotation = transform.localRotation * Quaternion.AngleAxis(a.y, Vector3.up) * Quaternion.AngleAxis(a.x, new Vector3(1, 0, 0)) * Quaternion.AngleAxis(a.z, Vector3.forward);
		}
		if (!loops && elapsed >= time - 0.0001f)
			Destroy(this);
	}
}
