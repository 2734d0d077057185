/*
 * Loads the scene, then reads standard input line by line and runs each line as a command against
 * that scene. Execute splits the line into words and checks the command and its word count. It
 * then hands off to the engine for frames, keys and taps, or to helpers that send a message, fake
 * a collision or print an object tree. An exception from a command is printed and the loop goes
 * on, so one bad line never ends the run; end of input does.
 */
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The start: loads the scene, then runs one command a line from standard input, with the frames
/// that follow it, and prints what the game logs and shows.
/// </summary>
public static class Program
{
	const string Usage = "commands: wait S | key K | tap X Y | send OBJECT METHOD [ARG] | hit OBJECT SPEED | show OBJECT";

	public static void Main ()
	{
		// Float parsing and the printed times and vectors then use a dot, whatever the machine's
		// locale.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Scene.Load ();
		Console.WriteLine ("scene loaded; " + Usage);
		string line;
		while ((line = Console.ReadLine ()) != null) {
			try {
				Execute (line);
			} catch (Exception e) {
				Console.WriteLine ("error: " + e.Message);
			}
		}
	}

	/// <summary>Runs one command; key, tap, send and hit are followed by one frame.</summary>
	public static void Execute (string line)
	{
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) {
			return;
		}
		int command = Array.IndexOf (new[] { "wait", "show", "key", "tap", "send", "hit" }, words [0]);
		if (command < 0) {
			throw new ArgumentException ("unknown command " + words [0] + "; " + Usage);
		}
		// Indexes 0 to 2 need one argument and 3 to 5 need two: "tap 10" is index 3 with only two
		// words, so it throws here.
		if (words.Length < (command < 3 ? 2 : 3)) {
			throw new ArgumentException ("too few words; " + Usage);
		}
		switch (words [0]) {
		case "wait":
			Engine.Run (Number (words [1]));
			return;
		case "show":
			Transform shown = Find (words [1]).transform;
			Console.WriteLine ("time " + Time.time.ToString ("F2") + " s, time scale " + Time.timeScale);
			Show (shown, "");
			return;
		case "key":
			Engine.PressKey (words [1]);
			break;
		case "tap":
			Engine.Click (Number (words [1]), Number (words [2]));
			break;
		case "send":
			Send (Find (words [1]), words [2], words.Length > 3 ? words [3] : null);
			break;
		case "hit":
			Hit (Find (words [1]), Number (words [2]));
			break;
		}
		// wait and show returned above; every other command shows its effect only after this one
		// frame of 1/60 s.
		Engine.Step (1f / 60);
	}

	static float Number (string word)
	{
		return float.Parse (word, CultureInfo.InvariantCulture);
	}

	/// <summary>The first object of that name in the scene, active or not.</summary>
	static GameObject Find (string name)
	{
		// Unlike GameObject.Find, this searches every object, active or not, in creation order; a
		// missing name throws, and Main prints it.
		return Engine.Objects.Find (go => go.name == name) ?? throw new ArgumentException ("no object named " + name);
	}

	// The argument is taken as the type of the method's parameter.
	static void Send (GameObject target, string method, string arg)
	{
		MethodInfo found = null;
		// found keeps the first component, in component order, whose type has the method;
		// SendMessage below still calls it on every component that has one.
		foreach (Component c in target.GetComponents<Component> ()) {
			found = found ?? Engine.FindMethod (c.GetType (), method);
		}
		if (found == null) {
			throw new ArgumentException ("no method " + method + " on " + target.name);
		}
		ParameterInfo[] parameters = found.GetParameters ();
		object value = null;
		// An argument is converted only for a one-parameter method, otherwise null is passed. For
		// a float parameter "2.5" becomes 2.5f; for a GameObject the word is taken as an object
		// name.
		if (arg != null && parameters.Length == 1) {
			Type type = parameters [0].ParameterType;
			value = type == typeof(GameObject) ? Find (arg) : Convert.ChangeType (arg, type, CultureInfo.InvariantCulture);
		}
		target.SendMessage (method, value);
	}

	/// <summary>The player strikes the target at that speed.</summary>
	static void Hit (GameObject target, float speed)
	{
		// Only an active object tagged Player is found; the collision says it struck moving along
		// z at that speed, touching at the target's own position.
		GameObject player = GameObject.FindWithTag ("Player");
		Collider collider = player.GetComponent<Collider> ();
		target.SendMessage ("OnCollisionEnter", new Collision {
			gameObject = player,
			collider = collider,
			relativeVelocity = new Vector3 (0, 0, speed),
			contacts = new[] { new ContactPoint { point = target.transform.position, otherCollider = collider } }
		});
	}

	// A script's own flags, counters and phases.
	static string Fields (MonoBehaviour script)
	{
		string fields = null;
		// DeclaredOnly leaves out base-class fields, and only primitive and enum fields are
		// listed, e.g. "count 3, done True"; with none it returns null, so Show prints no line for
		// that script.
		foreach (FieldInfo f in script.GetType ().GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
			if (f.FieldType.IsPrimitive || f.FieldType.IsEnum) {
				fields = (fields == null ? "" : fields + ", ") + f.Name + " " + f.GetValue (script);
			}
		}
		return fields;
	}

	static void Show (Transform t, string indent)
	{
		GameObject go = t.gameObject;
		Console.WriteLine (indent + go.name + ": " + (go.activeInHierarchy ? "active" : "inactive") + ", position " + t.position
			+ ", rotation " + t.eulerAngles + ", scale " + t.localScale);
		foreach (Component c in go.GetComponents<Component> ()) {
			// The first matching case wins; a component no case matches, such as Transform, prints
			// nothing.
			string state = c switch {
				UnityEngine.UI.Text text => "text \"" + text.text + "\"",
				UnityEngine.UI.Image image => "sprite " + image.sprite?.name,
				CanvasGroup canvasGroup => "alpha " + canvasGroup.alpha,
				Collider collider => "enabled " + collider.enabled,
				MeshRenderer meshRenderer => "enabled " + meshRenderer.enabled,
				ConstantForce force => "force " + force.force,
				MonoBehaviour script => Fields (script),
				_ => null
			};
			if (state != null) {
				Console.WriteLine (indent + "  " + c.GetType ().Name + ": " + state);
			}
		}
		// Children follow depth-first, two more spaces per level, inactive ones included.
		for (int i = 0; i < t.childCount; i++) {
			Show (t.GetChild (i), indent + "  ");
		}
	}
}
