// Stand-in for Unity's engine: the uGUI controls the game's menus use.
namespace UnityEngine.UI {
	public class Toggle : Behaviour {
		public bool isOn;
	}

	public class Text : Behaviour {
		public string text = "";
	}
}
