using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// Does the host's part for the game's scripts: makes the scenes in build order, runs frames and
/// feeds a player's finger, Space key, taps on the OnGUI screens and presses of uGUI controls.
/// </summary>
public class Host {
	// The uGUI controls of the scene by name: the toggle that flips, if any, and its handler.
	readonly Dictionary<string, KeyValuePair<Toggle, Action>> controls = new Dictionary<string, KeyValuePair<Toggle, Action>> ();
	// Started at Menu, the first commit's older OnGUI screens: there test rot holds Rotateluch.
	readonly bool onGui;

	public Host (string first, string prefs) {
		SceneManager.Reset ();
		PlayerPrefs.Load (prefs);
		onGui = first == "Menu";
		Scene ("Logo", () => Make<Logo> ("Logo"));
		Scene ("TestUI", MakeTestUI);
		Scene ("test", Level<rotate>);
		Scene ("test rot", () => { if (onGui) { Level<Rotateluch> (); } else { Level<Luchsrotate> (); } });
		Scene ("Menu", () => Make<Menu> ("Menu"));
		Scene ("mt", Level<rotateMt>);
		SceneManager.Load (first);
		Make<ADS> ("ADS");
		// The first frame, so that there is a screen before the first command.
		SceneManager.Frame ();
	}

	public void Wait (float seconds) {
		for (int f = 0; f < Frames (seconds) && Application.isPlaying; f++) {
			SceneManager.Frame ();
		}
	}

	// A finger held, and Space with it, then one frame with the finger lifted.
	public void Hold (float seconds) {
		Input.touchCount = 1;
		for (int f = 0; f < Frames (seconds) && Application.isPlaying; f++) {
			Input.phase = f == 0 ? TouchPhase.Began : TouchPhase.Stationary;
			Input.spaceDown = f == 0;
			Input.space = f > 0;
			SceneManager.Frame ();
		}
		Input.phase = TouchPhase.Ended;
		Input.spaceDown = false;
		Input.space = false;
		SceneManager.Frame ();
		Input.touchCount = 0;
	}

	// Taps the centre of the button or toggle of the last frame with that text, or else that
	// style name, then runs the frame that takes the tap and one more, as a lifted finger gives
	// the screen it opens time to be drawn.
	public void Tap (string text) {
		GUIControl c = GUI.drawn.Find (d => d.kind != "Label" && d.text.Trim () == text) ?? GUI.drawn.Find (d => d.kind != "Label" && d.style == text);
		if (c == null) {
			Console.WriteLine ("Nothing to tap called " + text);
			return;
		}
		GUI.tap = new Vector3 (c.rect.x + c.rect.width / 2, c.rect.y + c.rect.height / 2, 0);
		SceneManager.Frame ();
		Wait (1 / 60f);
	}

	// Flips a toggle and runs its handler, or runs a button's, then runs a frame.
	public void Press (string name) {
		KeyValuePair<Toggle, Action> control;
		if (!controls.TryGetValue (name, out control)) {
			Console.WriteLine ("Nothing to press called " + name);
			return;
		}
		if (control.Key != null) {
			control.Key.isOn = !control.Key.isOn;
		}
		try {
			control.Value ();
		} catch (Exception e) {
			Console.WriteLine (e);
		}
		SceneManager.Frame ();
	}

	public string Look () {
		StringBuilder s = new StringBuilder (SceneManager.activeScene + "\n");
		foreach (GUIControl c in GUI.drawn) {
			s.AppendLine (c.kind + " " + (c.text.Trim () != "" ? c.text.Trim () : "[" + c.style + "]") + (c.kind == "Toggle" ? " " + c.value : ""));
		}
		foreach (Text t in Object.FindObjectsOfType<Text> ()) {
			s.AppendLine (t.name + ": " + t.text);
		}
		foreach (Toggle t in Object.FindObjectsOfType<Toggle> ()) {
			s.AppendLine (t.name + ": " + t.isOn);
		}
		foreach (Animator a in Object.FindObjectsOfType<Animator> ()) {
			List<string> on = new List<string> ();
			foreach (KeyValuePair<string, bool> b in a.bools) {
				if (b.Value) {
					on.Add (b.Key);
				}
			}
			s.AppendLine (a.name + " animator: " + string.Join (" ", on));
		}
		foreach (string backdrop in new string[] { "Greensrart", "Sandmap" }) {
			if (GameObject.Find (backdrop)) {
				s.AppendLine ("Backdrop " + backdrop);
			}
		}
		foreach (string name in new string[] { "elc", "Camera" }) {
			GameObject go = GameObject.Find (name);
			if (go) {
				s.AppendLine (name + " at " + go.transform.position);
			}
		}
		return s.ToString ();
	}

	static int Frames (float seconds) {
		return (int)Math.Round (seconds * 60);
	}

	void Scene (string name, Action build) {
		SceneManager.AddScene (name, () => {
			controls.Clear ();
			build ();
		});
	}

	void Control (string name, Toggle toggle, Action handler) {
		controls[name] = new KeyValuePair<Toggle, Action> (toggle, handler);
	}

	static T Make<T> (string name) where T : MonoBehaviour, new() {
		T script = new GameObject (name).AddComponent<T> ();
		Fill (script);
		return script;
	}

	// What the inspector gives a script's empty public fields: a GUIStyle named after the field,
	// a Text or Toggle on an object of the field's name, an AudioSource or Animator of its own.
	static void Fill (MonoBehaviour script) {
		foreach (FieldInfo f in script.GetType ().GetFields ()) {
			if (f.GetValue (script) != null) {
				continue;
			}
			if (f.FieldType == typeof (GUIStyle)) {
				f.SetValue (script, new GUIStyle { name = f.Name });
			}
			if (f.FieldType == typeof (Text)) {
				f.SetValue (script, new GameObject (f.Name).AddComponent<Text> ());
			}
			if (f.FieldType == typeof (Toggle)) {
				f.SetValue (script, new GameObject (f.Name).AddComponent<Toggle> ());
			}
			if (f.FieldType == typeof (AudioSource)) {
				f.SetValue (script, script.gameObject.AddComponent<AudioSource> ());
			}
			if (f.FieldType == typeof (Animator)) {
				f.SetValue (script, script.gameObject.AddComponent<Animator> ());
			}
		}
	}

	// Sets the script's field of that name, where it has one, to what make gives.
	static void Set (object script, string field, Func<object> make) {
		FieldInfo f = script.GetType ().GetField (field);
		if (f != null) {
			f.SetValue (script, make ());
		}
	}

	static Transform Prefab (string name, string tag, float box) {
		GameObject prefab = new GameObject (name);
		prefab.tag = tag;
		if (box > 0) {
			prefab.AddComponent<Collider2D> ().size = new Vector3 (box, box, 0);
		}
		SceneManager.MakePrefab (prefab);
		return prefab.transform;
	}

	void MakeTestUI () {
		TestUI ui = Make<TestUI> ("TestUI");
		Control ("ElcT", ui.ElcT, ui.SelectTankelc);
		Control ("LuchsT", ui.LuchsT, ui.SelectTankluchs);
		Control ("GreenM", ui.GreenM, ui.SelectMapGreen);
		Control ("SandM", ui.SandM, ui.SelectMapSand);
		Control ("ElcTRU", ui.ElcTRU, ui.SelectTankelcRU);
		Control ("LuchsTRU", ui.LuchsTRU, ui.SelectTankluchsRU);
		Control ("GreenMRU", ui.GreenMRU, ui.SelectMapGreenRU);
		Control ("SandMRU", ui.SandMRU, ui.SelectMapSandRU);
		Control ("VolumeEN", ui.VolumeEN, ui.VolumeENG);
		Control ("VolumeRU", ui.VolumeRU, ui.VolumeRUS);
		Control ("Battle", null, ui.BattleMenuLoad);
		Control ("BuyLuchs", null, ui.BuyLuchs);
		Control ("SandBuy", null, ui.SandBuy);
		Control ("Play", null, ui.LoadGame);
		Control ("Achieve", null, ui.AchieveMenu);
		Control ("GoogleLogin", null, ui.GoogleLoginNO);
		Control ("RUS", null, ui.LanguageSelectRUS);
		Control ("ENG", null, ui.LanguageSelectENG);
		Control ("MyApp", null, ui.MyApp);
		Control ("Exit", null, ui.ExitGame);
	}

	// The level: Generation with its prefabs and backdrops, the player elc below the first row, a
	// box below it, and the camera that follows it.
	void Level<T> () where T : MonoBehaviour, new() {
		Generation level = Make<Generation> ("Generation");
		level.prefab1 = Prefab ("germany-PzVI_s_d", "Respawn", 0);
		level.prefab2 = Prefab ("ussr-KV2_s_d", "Respawn", 0);
		level.prefab3 = Prefab ("germany-PzVI_s_d 1", "Respawn", 0);
		level.prefab4 = Prefab ("ussr-KV2_s_d 1", "Respawn", 0);
		level.cibe = Prefab ("Cibe1", "Untagged", 3);
		level.terr = Prefab ("terr", "Untagged", 0);
		level.terrs = Prefab ("terrs", "Untagged", 0);
		level.dec = Prefab ("dec", "Untagged", 0);
		level.SmokeTiger = Prefab ("SmokeTiger", "Untagged", 0);
		level.SmokeKV2 = Prefab ("SmokeKV2", "Untagged", 0);
		level.Greensrart = new GameObject ("Greensrart");
		level.Greensrart.SetActive (false);
		level.Sandmap = new GameObject ("Sandmap");
		level.Sandmap.SetActive (false);
		// Targets between the walls at x -10 and 45, a row every 22 units up; decor across them.
		level.minY = 0;
		level.maxY = 35;
		level.minX = 0;
		level.maxX = 4;
		level.maxZ = 360;
		level.mindy = -10;
		level.maxdy = 45;
		level.maxdx = 10;

		GameObject elc = new GameObject ("elc");
		elc.transform.position = new Vector3 (17.5f, -20, 0);
		elc.AddComponent<Rigidbody2D> ();
		elc.AddComponent<Collider2D> ();
		elc.AddComponent<Animator> ();
		T player = elc.AddComponent<T> ();
		Set (player, "elc", () => elc);
		Set (player, "aim", () => new GameObject ("aim"));
		Set (player, "aimRed", () => {
			GameObject red = new GameObject ("aimRed");
			red.SetActive (false);
			return red;
		});
		Set (player, "CanAnim", () => new GameObject ("CanAnim").AddComponent<Animator> ());
		Fill (player);
		if (player is rotate r) {
			Control ("Restart", null, r.RestartButton);
			Control ("Menu", null, r.MenuButton);
			Control ("TutorialComplete", null, r.TutorialComplete);
		}
		if (player is Luchsrotate l) {
			Control ("Restart", null, l.RestartButton);
			Control ("Menu", null, l.MenuButton);
		}

		GameObject box = new GameObject ("Box Test");
		box.transform.position = new Vector3 (17.5f, -40, 0);
		box.AddComponent<Collider2D> ().size = new Vector3 (60, 4, 0);

		GameObject view = new GameObject ("Camera");
		view.transform.position = new Vector3 (17.5f, -15, -10);
		view.AddComponent<Camera> ().orthographicSize = 20;
		CameraELC follow = view.AddComponent<CameraELC> ();
		follow.target1 = elc.transform;
		Fill (follow);
		Control ("VolumeEN", follow.VolumeEN, follow.VolumeENG);
		Control ("VolumeRU", follow.VolumeRU, follow.VolumeRUS);
	}
}
