using UnityEngine;
using UnityEngine.SceneManagement;

public class Logo : MonoBehaviour {
	public float Timer;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		Timer = Timer + Time.deltaTime;
		// The logo scene moves to the menu after 2.55 seconds.
		if( Timer > 2.55){
			
			Application.LoadLevel("TestUI");
		}
	
	}
}
