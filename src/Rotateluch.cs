/*
 * Runs one gameplay scene: touching latches onto the nearest object tagged Respawn, elc is
 * parented to it and carried round as that pivot spins, and collisions end the run. Update picks
 * the pivot on a touch's first frame, then on held frames spins it at a rate set by the smallest
 * distance recorded during the hold. OnTriggerEnter2D sets bang and window, which Update and OnGUI
 * read on later frames. OnGUI switches on window between a score HUD, a death panel and a pause
 * panel. Leaving the death panel adds the run's score to Global.Money, raises Global.MaxScore,
 * reports it when signed in and saves both to PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

using UnityEngine.SocialPlatforms;
public class Rotateluch : MonoBehaviour {
	/// <summary>
	/// Set while the pause panel has stopped time, so that panel sets Time.timeScale to 0 only
	/// once; every button that restores timeScale to 1 clears it.
	/// </summary>
	public bool paused;
	/// <summary>
	/// Its position drives the quadrant tests in Update and, divided by 20, the score; Update makes
	/// it a child of the pivot.
	/// </summary>
	public GameObject elc;
	public GameObject elcch;
	/// <summary>
	/// Nearest Respawn-tagged object found on the latest touch start; stays null if no object
	/// carries the tag.
	/// </summary>
	public GameObject closest;
	public float distance;
	/// <summary>
	/// Spin direction: 1 turns the pivot toward Vector3.back, 2 toward Vector3.forward; keeps its
	/// old value when no direction rule matches.
	/// </summary>
	public float Rot;
	public int YY;
	/// <summary>
	/// Panel drawn by OnGUI: 1 HUD, 2 death panel, 3 pause panel.
	/// </summary>
	public int window;
	/// <summary>
	/// Smallest distance to the pivot seen during the current hold; it is seeded with the squared
	/// distance, so the first held frame replaces it with the real one.
	/// </summary>
	public float mindist;
	public float maxdist;
	public float MaxY;
	public float Y;
	/// <summary>
	/// Counts Update calls since bang was set.
	/// </summary>
	public float i;
	/// <summary>
	/// 1 until the first spinning frame after a touch start has aimed this object at the pivot,
	/// then 0.
	/// </summary>
	public float d;
	public GUIStyle Pause;
	public GUIStyle Menu;
	public GUIStyle Text1;
	public GUIStyle Text2;
	public GUIStyle Text3;
	public GUIStyle Score1;
	public GUIStyle Shadow;
	public GUIStyle Button;
	public GUIStyle Battle;
	
	/// <summary>
	/// 45 normally, 0 after bang or while pivoting; OnTriggerEnter2D reads whatever the last Update
	/// left here.
	/// </summary>
	float speed;
	/// <summary>
	/// Lets only the first matching direction rule set Rot after each touch start.
	/// </summary>
	bool acces;
	bool bang;
	public int incrementalCount = 5;
    Animator anim;

	string leaderboard = "YOUR_LEADERBOARD_ID";
	
	// Use this for initialization
	void Start () {
		Global.Lang = PlayerPrefs.GetInt("Lang");
		Global.Money = PlayerPrefs.GetInt("Money");
		 // Start on the HUD panel.
		 window=1;
		anim = GetComponent<Animator>();
		bang = false;
	}
	
	// Update is called once per frame
	void Update () {
		
		if(bang == true)
		{
		speed = 0;
		}
		else
		{
		speed = 45;
		}
		
		// Bang is cleared on the animator once i passes 2, which is the third Update after the
		// collision when i starts at 0.
		if(bang == true)
		{
		i+=1;
		if(i>2)
		{
		anim.SetBool("Bang", false);
		}
		}
		

		
		if(Input.touchCount > 0)
		{
		// On a touch start, or on every touched frame after bang, reset the one-shot flags and
		// choose a new pivot.
		if(Input.GetTouch(0).phase == TouchPhase.Began || bang == true)
		{
		d = 1f;
		acces = true;
		
		GameObject[] targets = GameObject.FindGameObjectsWithTag("Respawn");
		
		 closest = null;
     distance = Mathf.Infinity;
     Vector3 position = transform.position;
     foreach (GameObject go in targets)
     {
          Vector3 diff = go.transform.position - position;
          // Squared magnitudes compare in the same order as distances and avoid a square root.
          float curDistance = diff.sqrMagnitude; 
          if (curDistance < distance)
          {
            closest = go;
            distance = curDistance;
            // Both fields receive the squared distance here; the held-frame branch overwrites
            // maxdist with the real distance.
            maxdist =  distance ;
            mindist =  maxdist;
           }
     	}
		}
		
		// Held frames rely on closest having been set by an earlier touch start.
		if(Input.GetTouch(0).phase == TouchPhase.Stationary ||Input.GetTouch(0).phase == TouchPhase.Moved || bang == true)
		{
		float elcx = elc.transform.position.x;
		float elcy = elc.transform.position.y;
		float cx = closest.transform.position.x;
		float cy = closest.transform.position.y;
		
		maxdist = Vector3.Distance(transform.position, closest.transform.position);
				
				// While the distance shrinks or stays equal, only the minimum is tracked and
				// nothing spins. The spin starts on the first frame the distance grows. Example: a
				// pivot 10 away seeds 100, the first held frame gives 10 ≤ 100 so mindist becomes
				// 10, and a later 10.5 enters the else branch.
				if(maxdist <= mindist)
				{
				mindist = maxdist;
				}
				else
				{
				// The rules are tested in order, and acces lets only the first match set Rot. The
				// quadrant is elc's position relative to the pivot, and ranges of elc's z angle
				// split each quadrant. Example: above-left with z = 100 fails ≤45 and ≥225, then
				// passes ≥46, so Rot is 2.
				if(elcy >= cy && elcx < cx)
				{
				if(elc.transform.rotation.eulerAngles.z <= 45.0F && acces == true)
				{
				Rot = 1;
				acces = false;
				}
				}
				if(elcy >= cy && elcx < cx)
				{
				if(elc.transform.rotation.eulerAngles.z >= 225.0F  && acces == true)
				{
				Rot = 1;
				acces = false;
				}
				}
				if(elcy >= cy && elcx < cx)
				{
				if(elc.transform.rotation.eulerAngles.z >= 46.0F  && acces == true)
				{
				Rot = 2;
				acces = false;
				}
				}
				// Above-right: z up to 125 or from 325 gives 2, and 126 to 324 gives 1.
				if(elcy >= cy && elcx > cx)
				{
				if(elc.transform.rotation.eulerAngles.z <= 125.0F  && acces == true)
				{
				Rot = 2;
				acces = false;
				}
				}
				if(elcy >= cy && elcx > cx)
				{
				if(elc.transform.rotation.eulerAngles.z >= 325.0F  && acces == true)
				{
				Rot = 2;
				acces = false;
				}
				}
				if(elcy >= cy && elcx > cx)
				{
				if(elc.transform.rotation.eulerAngles.z >= 126.0F  && acces == true)
				{
				Rot = 1;
				acces = false;
				}
				}
				
				
				
				//--------------------------------------------------------
				
				
				if(elcy < cy && elcx < cx)
				{
				// Below-left uses the above-right ranges with the directions swapped.
				if(elc.transform.rotation.eulerAngles.z <= 125.0F  && acces == true)
				{
				Rot = 1;
				acces = false;
				}
				}
				if(elcy < cy && elcx < cx)
				{
				if(elc.transform.rotation.eulerAngles.z >= 325.0F  && acces == true)
				{
				Rot = 1;
				acces = false;
				}
				}
				if(elcy < cy && elcx < cx)
				{
				if(elc.transform.rotation.eulerAngles.z >= 126.0F  && acces == true)
				{
				Rot = 2;
				acces = false;
				}
				}
				// Below-right uses the above-left ranges with the directions swapped; when elcx
				// equals cx, no rule runs and Rot keeps its last value.
				if(elcy < cy && elcx > cx)
				{
				if(elc.transform.rotation.eulerAngles.z <= 45.0F  && acces == true)
				{
				Rot = 2;
				acces = false;
				}
				}
				if(elcy < cy && elcx > cx)
				{
				if(elc.transform.rotation.eulerAngles.z >= 225.0F  && acces == true)
				{
				Rot = 2;
				acces = false;
				}
				}
				if(elcy < cy && elcx > cx)
				{
				if(elc.transform.rotation.eulerAngles.z >= 46.0F  && acces == true)
				{
				Rot = 1;
				acces = false;
				}
				}
				
				
				
				// As a child, elc follows the pivot's rotation.
				elc.transform.parent = closest.transform;
				// A speed of 0 marks the pivoting state, so a Box Test contact reported before the
				// next Update does not end the run.
				speed = 0;
				
				if(Rot == 1)
				{
				
				// Only on the first spinning frame after a touch start is this object turned
				// toward the pivot, using its own right as the LookRotation up hint (left for Rot
				// 2) and keeping only the z and w components.
				if(d == 1)
				{
				
				Quaternion targetRotation = Quaternion.LookRotation(closest.transform.position - transform.position,transform.TransformDirection(Vector3.right));
				transform.rotation = new Quaternion(0,0,targetRotation.z,targetRotation.w);
				
				}
				// The spin rate in degrees per second is 2500 / mindist, so a nearer pivot spins
				// faster: mindist 10 gives 250, and mindist 50 gives 50.
				closest.transform.Rotate(Vector3.back * ( 2500/mindist) * Time.deltaTime);
				
					d = 0;
				}
				
				if(Rot == 2)
				{
				
				if(d == 1)
				{
				Quaternion targetRotation = Quaternion.LookRotation(closest.transform.position - transform.position,transform.TransformDirection(Vector3.left));
				transform.rotation = new Quaternion(0,0,targetRotation.z,targetRotation.w);
				}
				// Same rate as Rot 1, opposite direction.
				closest.transform.Rotate(Vector3.forward * ( 2500/mindist) * Time.deltaTime);
			
				d = 0;
				}
				}
				}
		}
		
	}
	
	/// <summary>
	/// Contact with Cibe1(Clone) or Cibe2(Clone) always ends the run. Contact with Box Test ends it
	/// only when speed is above 1, so not while pivoting or after bang. Ending the run starts the
	/// Bang animation and switches OnGUI to the death panel.
	/// </summary>
	void OnTriggerEnter2D(Collider2D col)
	{
	if(col.gameObject.name.Equals("Cibe1(Clone)") || col.gameObject.name.Equals("Cibe2(Clone)"))
	{
	Debug.Log("You Died");
	anim.SetBool("Bang", true);
	bang = true;
	window = 2;
	}
	if(col.gameObject.name.Equals("Box Test") && speed > 1)
	{
	anim.SetBool("Bang", true);
	bang = true;
	window = 2;
	}
	}
	
	
	
	void OnGUI ()
  {
	  if(window == 1)
	  {
	  // Score is elc's height in units of 20, held at the best value reached: y = 130 gives Y =
	  // 6.5, and if that beats MaxY, YY becomes 6. Falling back never lowers it.
	  Y =  (elc.transform.position.y/20);
	  
	  // Lang values up to 1 show the Russian labels; only 2 shows the English ones.
	  if(Global.Lang <= 1)
	  {
	   GUI.Label(new Rect (Screen.width / 2 - 40,14,100,100),"Кредиты:" + YY,Score1);
	  }
	  if(Global.Lang == 2)
	  {
	  GUI.Label(new Rect (Screen.width / 2 - 40,14,100,100),"Credits:" + YY,Score1);
	  }
	  
	  if(GUI.Button(new Rect (Screen.width - 110,9,100,100),string.Empty,Pause))
	  { 
	  window =3; 
	  }
	  
	  if(Y > MaxY)
	  {
	  MaxY = Y;
	  YY = (int)MaxY;
	  }
	  
	  }
	  // Both death-panel buttons credit YY to Global.Money, raise Global.MaxScore if beaten,
	  // report the best score when the local user is authenticated and save both values. The
	  // report callback takes no action on either result.
	  if(window == 2)
	  {
	  if(Global.Lang <= 1)
	  {
	  GUI.Label(new Rect (0,0,2000,2000),string.Empty,Shadow);
	  GUI.Label(new Rect(Screen.width/2 - 200,Screen.height/2 - 160,400,240),string.Empty,Menu);
	  GUI.Label(new Rect(Screen.width/2 - 135,Screen.height/2 - 150,100,100),"Танк уничтожен",Text1);
	  GUI.Label(new Rect(Screen.width/2 - 170,Screen.height/2 - 80,100,100),"Счет: " + YY,Text2);
	  GUI.Label(new Rect(Screen.width/2 - 170,Screen.height/2 - 15,100,100),"Общий Счет: " + Global.Money,Text2);
	  GUI.Label(new Rect(Screen.width/2 - 135,Screen.height/2 + 100,280,90),string.Empty,Button);
	  GUI.Label(new Rect(Screen.width/2 - 135,Screen.height/2 + 210,280,90),string.Empty,Button);
	  
	  
	  if(GUI.Button(new Rect(Screen.width/2 - 140,Screen.height/2 + 110,300,100),"    Рестарт",Text3))
	  {
	  
    Application.LoadLevel(Application.loadedLevel);
	Global.Money = YY + Global.Money;
	
	if(Global.MaxScore < YY)
	{
	Global.MaxScore = YY;
	}
	
	if (Social.localUser.authenticated)
			{
				Social.ReportScore(Global.MaxScore, leaderboard, (bool success) => {
					if (success)
					{
					}
				});
			}
	PlayerPrefs.SetInt("MaxScore",Global.MaxScore);
	PlayerPrefs.SetInt("Money",Global.Money);
	PlayerPrefs.Save();
}
	  
	  
	  if(GUI.Button(new Rect(Screen.width/2 - 140,Screen.height/2 + 220,300,100),"      Меню",Text3))
	  {
	  // Time.timeScale is global and carries over into the loaded scene, so it is restored here.
	  Time.timeScale = 1f;
	  paused = false;  
	   Application.LoadLevel("Menu");
	  Global.Money = YY + Global.Money;
	  
	    if(Global.MaxScore < YY)
	{
	Global.MaxScore = YY;
	}
	
	if (Social.localUser.authenticated)
			{
				Social.ReportScore(Global.MaxScore, leaderboard, (bool success) => {
					if (success)
					{
					}
				});
			}
	  
	  PlayerPrefs.SetInt("MaxScore",Global.MaxScore);
	  PlayerPrefs.SetInt("Money",Global.Money);
	  PlayerPrefs.Save();
	  }
	  }
	  if(Global.Lang == 2)
	  {
	  GUI.Label(new Rect (0,0,2000,2000),string.Empty,Shadow);
	  GUI.Label(new Rect(Screen.width/2 - 200,Screen.height/2 - 160,400,240),string.Empty,Menu);
	  GUI.Label(new Rect(Screen.width/2 - 135,Screen.height/2 - 150,100,100),"Tank destroyed",Text1);
	  GUI.Label(new Rect(Screen.width/2 - 170,Screen.height/2 - 80,100,100),"Score: " + YY,Text2);
	  GUI.Label(new Rect(Screen.width/2 - 170,Screen.height/2 - 15,100,100),"Total score: " + Global.Money,Text2);
	  GUI.Label(new Rect(Screen.width/2 - 135,Screen.height/2 + 100,280,90),string.Empty,Button);
	  GUI.Label(new Rect(Screen.width/2 - 135,Screen.height/2 + 210,280,90),string.Empty,Button);
	  
	  
	  if(GUI.Button(new Rect(Screen.width/2 - 140,Screen.height/2 + 110,300,100),"     Restart",Text3))
	  {
	  
    Application.LoadLevel(Application.loadedLevel);
	Global.Money = YY + Global.Money;
	
	if(Global.MaxScore < YY)
	{
	Global.MaxScore = YY;
	}
	
	if (Social.localUser.authenticated)
			{
				Social.ReportScore(Global.MaxScore, leaderboard, (bool success) => {
					if (success)
					{
					}
				});
			}
	
	PlayerPrefs.SetInt("MaxScore",Global.MaxScore);
	PlayerPrefs.SetInt("Money",Global.Money);
	PlayerPrefs.Save();
}
	  
	  
	  if(GUI.Button(new Rect(Screen.width/2 - 140,Screen.height/2 + 220,300,100),"       Menu",Text3))
	  {
	  Time.timeScale = 1f;
	  paused = false;  
	  Application.LoadLevel("Menu");
	  Global.Money = YY + Global.Money;
	  if(Global.MaxScore < YY)
	{
	Global.MaxScore = YY;
	}
	
	if (Social.localUser.authenticated)
			{
				Social.ReportScore(Global.MaxScore, leaderboard, (bool success) => {
					if (success)
					{
					}
				});
			}
	  
	  PlayerPrefs.SetInt("MaxScore",Global.MaxScore);
	  PlayerPrefs.SetInt("Money",Global.Money);
	  PlayerPrefs.Save();
	  }
	  }
	  }
	  
	  // Freezes time on the first draw. Continue resumes and returns to the HUD, while Exit
	  // resumes and loads the menu without crediting the score.
	  if(window == 3)
	  {
	   
	   if (paused == false) 
        {
            Time.timeScale = 0f;
            paused = true;
        }
		
	  
	  GUI.Label(new Rect (0,0,2000,2000),string.Empty,Shadow);
	  GUI.Label(new Rect(Screen.width/2 - 110,Screen.height/2 - 20,230,60),string.Empty,Button);
	  GUI.Label(new Rect(Screen.width/2 - 110,Screen.height/2 - 110,230,60),string.Empty,Button);
	  
	  if(Global.Lang <= 1)
	  {
	  if(GUI.Button(new Rect(Screen.width/2 - 105,Screen.height/2 - 105,220,100),"Продолжить",Text1))
	  {
	   Time.timeScale = 1f;
	  paused = false;
	  window =1;
	  }
	  if(GUI.Button(new Rect(Screen.width/2 - 100,Screen.height/2 - 15,220,100),"       Выход",Text1))
	  {
	  Time.timeScale = 1f;
	  paused = false;
	  Application.LoadLevel("Menu");
	  }
	  }
	  if(Global.Lang == 2)
	  {
	  if(GUI.Button(new Rect(Screen.width/2 - 105,Screen.height/2 - 105,220,100),"      Continue",Text1))
	  {
	   Time.timeScale = 1f;
	  paused = false;
	  window =1;
	  }
	  if(GUI.Button(new Rect(Screen.width/2 - 100,Screen.height/2 - 15,220,100),"           Exit",Text1))
	  {
	  Time.timeScale = 1f;
	  paused = false;
	  Application.LoadLevel("Menu");
	  }
	  }
	  }
	 
  }
  
  
  
}
