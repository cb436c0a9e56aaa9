/*
 * Follows target1 with a damped camera and keeps one sound setting (PlayerPrefs key Volume, 1 on,
 * 0 off) in step across the EN and RU toggles and the AudioSource mute.
 */
using UnityEngine.UI;
using UnityEngine;

public class CameraELC : MonoBehaviour
{

	public Transform target1;
	public Transform target2;
	public Transform target3;
	public Toggle VolumeEN;
	public Toggle VolumeRU;
public AudioSource audios;
	
   public float dampTime = 0.15f;
   private Vector3 velocity = Vector3.zero;

	void Start () {
		
		audios = GetComponent<AudioSource>();
		 
		 // A missing key reads as 0, so sound starts off until a toggle saves 1.
		 Global.Volume = PlayerPrefs.GetInt ("Volume"); 
		  Global.Tank = PlayerPrefs.GetInt ("Tank"); 
		
		
		if (Global.Volume == 0)   { VolumeRU.isOn = false;  VolumeEN.isOn = false;}
		else { VolumeRU.isOn = true;  VolumeEN.isOn = true;}
	}
	
	// Update is called once per frame
	void Update () 
	 {  
	 	// Above this height the target is dropped, and the camera stops moving for the rest of the
	 	// scene.
	 	if (transform.position.y >= 6050)
	 		{
	 			target1 = null;
	 		}
if (target1) {
// point supplies only the depth; the offset moves the camera so the spot 5 units above the target
// sits at viewport (0.5, 0.4), below screen centre.
var point = GetComponent<Camera>().WorldToViewportPoint (new Vector3 (target1.position.x +10, target1.position.y + 3.75f, target1.position.z));
 		   var delta = new Vector3 (target1.position.x, target1.position.y + 5f, target1.position.z) - GetComponent<Camera>().ViewportToWorldPoint (new Vector3(0.5f, 0.4f, point.z));
 		    
   		    var destination = transform.position + delta;
   		    transform.position = Vector3.SmoothDamp(transform.position, destination, ref velocity, dampTime);
   		    }
   		    
   		 	if (Global.Volume == 1 ) { audios.mute = false;}
   		 	if (Global.Volume == 0 ) { audios.mute = true;}
	}
	
	/// <summary>
	/// Each handler copies its toggle's state to the other toggle before saving, so both language
	/// menus show the same setting.
	/// </summary>
	public void VolumeENG() {
	if (VolumeEN.isOn) {
	VolumeRU.isOn = true;
	 Global.Volume = 1;
	 PlayerPrefs.SetInt ("Volume", Global.Volume); 
        PlayerPrefs.Save ();
	} else {
	VolumeRU.isOn = false;
	 Global.Volume = 0;
	 PlayerPrefs.SetInt ("Volume", Global.Volume); 
        PlayerPrefs.Save ();
	}
	}
	public void VolumeRUS() {
	if (VolumeRU.isOn) {
	VolumeEN.isOn = true;
	 Global.Volume = 1;
	 PlayerPrefs.SetInt ("Volume", Global.Volume); 
        PlayerPrefs.Save ();
	} else {
	VolumeEN.isOn = false;
	Global.Volume = 0;
	 PlayerPrefs.SetInt ("Volume", Global.Volume); 
        PlayerPrefs.Save ();
	}
	}
}
