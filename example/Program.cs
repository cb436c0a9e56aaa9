using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Starts the game at the scene named on the command line, Logo when none is, and reads a
/// player's commands, one a line, until the input ends or the game quits.
/// </summary>
public static class Program {
	public static void Main (string[] args) {
		Host host = new Host (args.Length > 0 ? string.Join (" ", args) : "Logo", "playerprefs.txt");
		string line;
		while (Application.isPlaying && (line = Console.ReadLine ()) != null) {
			string[] words = line.Trim ().Split (' ', 2);
			string rest = words.Length > 1 ? words[1].Trim () : "";
			switch (words[0]) {
			case "wait":
				host.Wait (float.Parse (rest, CultureInfo.InvariantCulture));
				break;
			case "hold":
				host.Hold (float.Parse (rest, CultureInfo.InvariantCulture));
				break;
			case "tap":
				host.Tap (rest);
				break;
			case "press":
				host.Press (rest);
				break;
			case "look":
				Console.Write (host.Look ());
				break;
			default:
				Console.WriteLine ("Commands: wait S, hold S, tap TEXT, press NAME, look");
				break;
			}
		}
	}
}
