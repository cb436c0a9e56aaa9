// Stand-in for Unity's engine: immediate-mode GUI that records each control drawn in a frame
// and hands the host's tap to the first button or toggle that holds it.
using System.Collections.Generic;

namespace UnityEngine {
	public struct Rect {
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public class GUIStyle {
		public string name = "";
	}

	// One control as drawn: Label, Button or Toggle.
	public class GUIControl {
		public string kind;
		public Rect rect;
		public string text;
		public string style;
		public bool value;
	}

	public static class GUI {
		public static readonly List<GUIControl> drawn = new List<GUIControl> ();
		public static Vector3? tap;

		public static void Label (Rect position, string text, GUIStyle style) {
			Draw ("Label", position, text, style);
		}

		public static bool Button (Rect position, string text) {
			return Draw ("Button", position, text, new GUIStyle { name = "button" });
		}

		public static bool Button (Rect position, string text, GUIStyle style) {
			return Draw ("Button", position, text, style);
		}

		public static bool Toggle (Rect position, bool value, string text, GUIStyle style) {
			bool result = Draw ("Toggle", position, text, style) != value;
			drawn[drawn.Count - 1].value = result;
			return result;
		}

		static bool Draw (string kind, Rect rect, string text, GUIStyle style) {
			drawn.Add (new GUIControl { kind = kind, rect = rect, text = text, style = style.name });
			Vector3 p = tap.GetValueOrDefault ();
			bool hit = kind != "Label" && tap.HasValue && p.x >= rect.x && p.x < rect.x + rect.width && p.y >= rect.y && p.y < rect.y + rect.height;
			if (hit) {
				tap = null;
			}
			return hit;
		}
	}
}
