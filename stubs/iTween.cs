// Replacement for the iTween tweening library (not its code): each tween is a component that
// moves its object a step every frame and removes itself at the end, sending "oncomplete".
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear }

	float time, elapsed;
	string oncomplete;
	Action<float> step;

	public static Hashtable Hash (params object[] args)
	{
		Hashtable table = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2) {
			table [args [i]] = args [i + 1];
		}
		return table;
	}

	// Linear, the only ease that the scripts ask for.
	static void Add (GameObject target, Hashtable args, Action<float> step)
	{
		iTween tween = target.AddComponent<iTween> ();
		tween.time = Convert.ToSingle (args ["time"]);
		tween.oncomplete = args ["oncomplete"] as string;
		tween.step = step;
	}

	/// <summary>Jumps to "y" and moves back to where it was.</summary>
	public static void MoveFrom (GameObject target, Hashtable args)
	{
		Transform t = target.transform;
		Vector3 to = t.position;
		float fromY = Convert.ToSingle (args ["y"]);
		Add (target, args, p => t.position = new Vector3 (to.x, fromY + (to.y - fromY) * p, to.z));
	}

	public static void RotateTo (GameObject target, Hashtable args)
	{
		Transform t = target.transform;
		Vector3 from = t.eulerAngles, to = (Vector3)args ["rotation"];
		Add (target, args, p => t.eulerAngles = from + (to - from) * p);
	}

	public static void PunchScale (GameObject target, Vector3 amount, float time)
	{
		Transform t = target.transform;
		Vector3 scale = t.localScale;
		Add (target, Hash ("time", time), p => t.localScale = scale + amount * (float)(Math.Sin (p * Math.PI * 4) * (1 - p)));
	}

	public static void ShakeScale (GameObject target, Hashtable args)
	{
		Transform t = target.transform;
		Vector3 scale = t.localScale;
		float y = Convert.ToSingle (args ["y"]);
		Add (target, args, p => t.localScale = new Vector3 (scale.x, scale.y + UnityEngine.Random.Range (-y, y) * (1 - p), scale.z));
	}

	void Update ()
	{
		elapsed += Time.deltaTime;
		float p = Math.Min (elapsed / time, 1f);
		step (p);
		if (p < 1) {
			return;
		}
		Destroy (this);
		if (oncomplete != null) {
			gameObject.SendMessage (oncomplete);
		}
	}
}
