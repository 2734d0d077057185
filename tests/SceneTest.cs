using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Each test loads the example's scene and drives it with the example's commands.</summary>
public abstract class SceneTest
{
	protected SceneTest ()
	{
		Scene.Load ();
	}

	/// <summary>Runs the commands and returns what the game logged and showed.</summary>
	protected static string Run (params string[] commands)
	{
		StringWriter output = new StringWriter ();
		TextWriter console = Console.Out;
		Console.SetOut (output);
		try {
			foreach (string command in commands) {
				Program.Execute (command);
			}
		} finally {
			Console.SetOut (console);
		}
		return output.ToString ();
	}

	protected static GameObject Find (string name)
	{
		return Engine.Objects.Find (go => go.name == name);
	}

	protected static T Get<T> (string name)
	{
		return Find (name).GetComponent<T> ();
	}

	/// <summary>How many are shown; a shown item has its collider and renderers on.</summary>
	protected static int Shown (GameObject[] items)
	{
		int shown = 0;
		foreach (GameObject item in items) {
			bool on = item.GetComponent<SphereCollider> ().enabled;
			Transform body = item.transform.Find ("pCylinder1");
			Assert.Equal (on, (body == null ? item : body.gameObject).GetComponent<MeshRenderer> ().enabled);
			shown += on ? 1 : 0;
		}
		return shown;
	}

	protected static float Alpha (string name)
	{
		return Get<CanvasGroup> (name).alpha;
	}
}
