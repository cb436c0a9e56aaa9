using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Starts the game through the example's host, as a new start of the program with a PlayerPrefs
/// file of the test's own, and catches what it prints.
/// </summary>
public abstract class Play : IDisposable {
	readonly string prefs = Path.Combine (Path.GetTempPath (), Guid.NewGuid () + ".txt");
	readonly TextWriter console = Console.Out;
	protected readonly StringWriter output = new StringWriter ();
	protected Host host;

	// saved: the PlayerPrefs the run finds, as "Key=value Key=value".
	protected void Start (string scene, string saved = "") {
		File.WriteAllText (prefs, saved.Replace (' ', '\n'));
		foreach (FieldInfo f in typeof (Global).GetFields (BindingFlags.Public | BindingFlags.Static)) {
			f.SetValue (null, 0);
		}
		Console.SetOut (output);
		host = new Host (scene, prefs);
	}

	protected int Saved (string key) {
		string line = File.ReadAllLines (prefs).FirstOrDefault (l => l.StartsWith (key + "="));
		return line == null ? 0 : int.Parse (line.Substring (key.Length + 1));
	}

	protected string Scene { get { return host.Look ().Split ('\n')[0]; } }

	protected static GameObject Find (string name) {
		return GameObject.Find (name);
	}

	// Puts the fighter at x, y; x -5 is a free lane between the left wall and the targets.
	protected static void Put (float x, float y) {
		Find ("elc").transform.position = new Vector3 (x, y, 0);
	}

	// The first target of the level, in its lowest row.
	protected static GameObject Target () {
		return GameObject.FindGameObjectsWithTag ("Respawn")[0];
	}

	// A frame for the level to be built, then the fighter put on the first target's cibe.
	protected void Crash () {
		host.Wait (1 / 60f);
		Find ("elc").transform.position = Find ("Cibe1(Clone)").transform.position;
		host.Wait (1 / 60f);
	}

	// The OnGUI build's way into test rot with the Luchs bought: map, tank, launch.
	protected void Launch () {
		host.Tap ("В бой!");
		host.Tap ("GreenMap");
		host.Tap ("LuchCheckS");
		host.Tap ("В бой!");
	}

	// From the start the fighter falls away from the first row's target, the nearest, so a hold
	// latches it at once; the target turns and carries the fighter round.
	protected void HoldLatchesAndSwings () {
		Transform target = Target ().transform;
		float turn = target.rotation.eulerAngles.z;
		Vector3 start = Find ("elc").transform.position;
		host.Hold (1);
		Transform elc = Find ("elc").transform;
		Assert.Same (target, elc.parent);
		Assert.NotEqual (turn, target.rotation.eulerAngles.z);
		Assert.NotEqual (start.x, elc.position.x);
	}

	protected static int Count (string name) {
		return GameObject.FindGameObjectsWithTag ("Untagged").Count (g => g.name == name);
	}

	protected static string Text (string name) {
		return Find (name).GetComponent<Text> ().text;
	}

	protected static bool Flag (string name, string flag) {
		return Find (name).GetComponent<Animator> ().GetBool (flag);
	}

	public void Dispose () {
		Console.SetOut (console);
		File.Delete (prefs);
	}
}
