/*
 * Steers the player object, which flies along its own up axis, and swings it around targets tagged
 * Respawn. Each frame Update turns elc's height into the score, moves the aim marker to the
 * nearest target and reads the first touch. A new touch picks a target; while the finger stays
 * down, the object is parented to that target once it starts moving away, and the target's
 * rotation then carries it. Trigger hits set bang and Global.Death and feed the ADS counter G, and
 * the two buttons bank the score before loading a scene.
 */
using UnityEngine;




using UnityEngine.UI;
using UnityEngine.SocialPlatforms;


public class Luchsrotate : MonoBehaviour {
	
	public Rigidbody2D rb;
	public bool paused= false;
	public GameObject elc;
	public GameObject elcch;
	public GameObject aim;
	public GameObject aimRed;
	
	
	public GameObject ADS;
	
	public GameObject closest;
	public GameObject closest2;
	public float distance;
	public float distance2;
	public float Rot = 0;
	public int YY=0;
	public int window;
	public int SCH;
	public float mindist = 0;
	public float maxdist = 0;
	public float MaxY =0;
	public float Y =0;
	public float i = 0;
	public float d =0;
	public float speed;
	public bool acces = false;
	public bool bang = false;
	Animator anim;
	private string leaderboard = "LEADERBOARD_ID_PLACEHOLDER";
	public int incrementalCount = 5;
	
	public Animator CanAnim;
	public Text ScoreENG1;
	public Text ScoreRU1;
	
	
	
	public Text ScoreENG;
	public Text ScoreRU;
	public Text CreditENG;
	public Text CreditRU;
	
	
	
	// Use this for initialization
	void Start () {
		 ADS = GameObject.Find("ADS");
		rb = GetComponent<Rigidbody2D>();
		
		
		
		SCH = PlayerPrefs.GetInt("SCH");
		Global.Lang = PlayerPrefs.GetInt("Lang");
		Global.Money = PlayerPrefs.GetInt("Money");
	
		window = 1;
		anim = GetComponent<Animator>();
		bang = false;
		if (Global.Lang == 1){
			CanAnim.enabled = true;
			bool boolValue = CanAnim.GetBool ("RusLang");
			CanAnim.SetBool("RusLang", !boolValue);
			}
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// The score is the highest elc height reached divided by 20, truncated: y 2470 gives 123.
		// Once the best reaches 301 (y 6020), YY freezes at its last value and the Win animation
		// bool is set.
		Y = elc.transform.position.y/20;
		if (Y > MaxY) {
			MaxY = Y;
			if (MaxY < 301){
			YY = (int)MaxY;
			} else {
				CanAnim.SetBool ("Win", true);
				
			}
		}
		
		
		
		ScoreENG1.text = "" + YY;
		ScoreRU1.text = "" + YY;
		
		
		ScoreENG.text = "Score: " +  YY;
		ScoreRU.text = "Счет: " +  YY;
		CreditENG.text = "Credits:" + Global.Money+ "+"+YY;
		CreditRU.text = "Кредиты:" + Global.Money + "+"+YY;
		// Speed is set again every frame, so it is 45 while alive and 0 after a hit.
		if (bang) speed =0;
			else speed = 45;
		// i counts frames since the hit, and from the third frame on the Bang animation bool is
		// cleared. Nothing resets i until the scene reloads.
		if (bang) {     i =i+1;
		if (i > 2) 
		{
			anim.SetBool("Bang", false);
		}
		
		}
		
		
		
		
		// Finds the nearest target by squared distance, which orders the same way as distance
		// without a square root. This only positions the aim marker.
		GameObject[] gos = GameObject.FindGameObjectsWithTag("Respawn");
        closest2 = null;
        distance2 = Mathf.Infinity;
        Vector3 position = transform.position;
        foreach (GameObject go in gos)
        {
            Vector3 diff = go.transform.position - position;
            float curDistance = diff.sqrMagnitude;
            if (curDistance < distance2)
            {
                closest2 = go;
                distance2 = curDistance;
            }
        }
     
		aim.transform.position =  closest2.transform.position;
	rb.velocity = transform.up * speed;
        if (Input.touchCount > 0)
        {
        	if (Input.GetTouch(0).phase == TouchPhase.Ended) {
        		aimRed.SetActive(false);
        	}
            // A new touch, or any touch after a hit, arms a single rotation snap (d) and a single
            // direction choice (acces), then picks the nearest target.
            if (Input.GetTouch(0).phase == TouchPhase.Began || bang == true)
            {
            	d = 1;
            	acces =true;
            	
            	GameObject[] gosSS = GameObject.FindGameObjectsWithTag("Respawn");
      			 closest = null;
       			 distance = Mathf.Infinity;
       			 Vector3 positionS = transform.position;
      			  foreach (GameObject goS in gosSS)
       			 {
         			   Vector3 diff = goS.transform.position - positionS;
        			    float curDistance = diff.sqrMagnitude;
        			    if (curDistance < distance)
      			      {
      			          closest = goS;
       			         distance = curDistance;
       			         // mindist starts as a squared distance. At 10 units away it is 100; the
       			         // first held frame measures 10, which is smaller, so from then on it
       			         // holds a plain distance.
       			         maxdist = distance;
       			         mindist = maxdist;
       			         aimRed.SetActive(true);
						aimRed.transform.position =  closest.transform.position;
      			      }
      			  }
        	}
        	
        	if (Input.GetTouch(0).phase == TouchPhase.Stationary || Input.GetTouch(0).phase == TouchPhase.Moved || bang == true)
            {
            	float elcX = elc.transform.position.x; 
       			float elcY = elc.transform.position.y;
       			float cibX = closest.transform.position.x; 
       			float cibY = closest.transform.position.y;
            	
            	maxdist = Vector3.Distance(transform.position,closest.transform.position);
            	
            	// While the object is still closing in, mindist tracks the closest approach and
            	// nothing else happens. The swing starts on the first frame the distance grows.
            	if (maxdist <= mindist) { 
            		mindist = maxdist; 
            	} else {
            	
            	
            	
            	// Direction comes from elc's quadrant around the target and its z angle, and the
            	// first match clears acces, so one Rot holds per touch. Up to 45 or from 225 gives
            	// 1 above-left and 2 below-right, with 46 to 224 the reverse. Up to 125 or from
            	// 325 gives 2 above-right and 1 below-left, with 126 to 324 the reverse. With
            	// equal x, or z between limits such as 45.5, Rot keeps its old value.
            	if (elcY >= cibY && elcX < cibX) {
					if (elc.transform.rotation.eulerAngles.z <= 45 && acces == true) {Rot = 1; acces = false;}
				}if (elcY >= cibY && elcX < cibX) {
                	if (elc.transform.rotation.eulerAngles.z >= 225 && acces == true) {Rot = 1; acces = false;}
				}if (elcY >= cibY &&  elcX < cibX) {
                	if (elc.transform.rotation.eulerAngles.z >= 46 && acces == true) {Rot = 2; acces = false;}
				}if (elcY >= cibY &&  elcX > cibX) {
                	if (elc.transform.rotation.eulerAngles.z <= 125 && acces == true) {Rot = 2; acces = false;}
				}if (elcY >= cibY &&  elcX > cibX) {
                	if (elc.transform.rotation.eulerAngles.z >= 325 && acces == true) {Rot = 2; acces = false;}
				}if (elcY >= cibY &&  elcX > cibX) {
                	if (elc.transform.rotation.eulerAngles.z >= 126 && acces == true) {Rot = 1; acces = false;}
				}if (elcY < cibY && elcX < cibX) {
                	if (elc.transform.rotation.eulerAngles.z <= 125 && acces == true) {Rot = 1; acces = false;}
				}if (elcY < cibY && elcX < cibX) {
                	if (elc.transform.rotation.eulerAngles.z >= 325 && acces == true) {Rot = 1; acces = false;}
				}if (elcY < cibY && elcX < cibX) {
                	if (elc.transform.rotation.eulerAngles.z >= 126 && acces == true) {Rot = 2; acces = false;}
				}if (elcY < cibY && elcX > cibX) {
                	if (elc.transform.rotation.eulerAngles.z <= 45 && acces == true) {Rot = 2; acces = false;}
				}if (elcY < cibY && elcX > cibX) {
                	if (elc.transform.rotation.eulerAngles.z >= 225 && acces == true) {Rot = 2; acces = false;}
				}if (elcY < cibY &&  elcX > cibX) {
                	if (elc.transform.rotation.eulerAngles.z >= 46 && acces == true) {Rot = 1; acces = false;}
				}
				// Parenting to the target and zeroing velocity leaves the target's rotation as the
				// only motion.
				elc.transform.parent = closest.transform;
				speed = 0;
				rb.velocity = transform.up * speed;
				// Rot 1 spins the target clockwise (Vector3.back) and Rot 2 anticlockwise, at 2500
				// / mindist degrees per second: mindist 10 gives 250, so closer passes swing
				// faster. The d == 1 block runs on the first swinging frame only and sets the
				// rotation from the z and w parts of a look rotation toward the target.
				if (	Rot == 1) {
					
					if (d ==1) {
						
						elc.GetComponent<Rigidbody2D>().isKinematic = false;
		        				
        				
                		Quaternion targetRotation = Quaternion.LookRotation (closest.transform.position - transform.position, transform.TransformDirection (Vector3.right));
  						transform.rotation = new Quaternion (0, 0, targetRotation.z, targetRotation.w);
                	}
                	
                	closest.transform.Rotate (Vector3.back * (2500.0f/mindist) * Time.deltaTime);
                	d = 0;
               }
                if (Rot == 2) {
                	
					if (d ==1) {
						 elc.GetComponent<Rigidbody2D>().isKinematic = false;
        				
        				
                		Quaternion targetRotation = Quaternion.LookRotation (closest.transform.position - transform.position, transform.TransformDirection (Vector3.left));
  						transform.rotation = new Quaternion (0, 0, targetRotation.z, targetRotation.w);
                	}
                	
                	closest.transform.Rotate (Vector3.forward * (2500.0f/mindist) * Time.deltaTime);
                	d = 0;
                }
                }
                
                
                
                
                
            }
            
        }
        
        
        // Global.Death stays 1 until a button resets it, so the "Death" bool stays set meanwhile.
        if (Global.Death == 1) {
        	CanAnim.enabled = true;
			CanAnim.SetBool("Death", true);
		
		}
		
		
		
	}
	
	/// <summary>
	/// Touching any listed spawned obstacle kills: it sets the Bang animation, bang and
	/// Global.Death = 1, and adds one to the ADS counter G for each such trigger entered.
	/// </summary>
	void OnTriggerEnter2D(Collider2D col) {

		if (	col.gameObject.name == "Cibe1(Clone)" || col.gameObject.name == "Cibe2(Clone)"||col.gameObject.name == "germany-PzVI_s_d(Clone)" 
		||col.gameObject.name == "ussr-KV2_s_d(Clone)"||col.gameObject.name == "germany-PzVI_s_d 1(Clone)" ||col.gameObject.name == "ussr-KV2_s_d 1(Clone)") {
		Debug.Log ("You Died");
		
		anim.SetBool ("Bang", true);
					bang = true; Global.Death = 1;
					
					
       ADS.GetComponent<ADS>().G= ADS.GetComponent<ADS>().G+1;
		}
		
		
		
		// Box Test kills only while the object is moving, so it is harmless once speed is 0 during
		// a swing.
		if (col.gameObject.name == "Box Test"	&& speed > 1) {
		
		anim.SetBool ("Bang", true);
					bang = true; Global.Death = 1;
					
ADS.GetComponent<ADS>().G= ADS.GetComponent<ADS>().G+1;
		}
		
	}
	
	
	/// <summary>
	/// Gives the same kill for staying inside Box Test once speed rises again, but without counting
	/// toward G.
	/// </summary>
	void OnTriggerStay2D(Collider2D col)
	{
		if (col.gameObject.name == "Box Test"	&& speed > 1) {
		
		anim.SetBool ("Bang", true);
					bang = true; Global.Death = 1;
		}
		
	}
	
	
	
	
	
	/// <summary>
	/// Application.LoadLevel does not stop this method, so the banking below still runs: YY is
	/// added to Money, MaxScore is raised if beaten, Death is cleared and both values are saved.
	/// </summary>
	public void RestartButton() {
    
    Application.LoadLevel (Application.loadedLevel);
    
		Global.Money = YY + Global.Money;
            if (Global.MaxScore < YY){Global.MaxScore = YY;}
		Global.Death = 0;
          PlayerPrefs.SetInt ("MaxScore", Global.MaxScore); 
          PlayerPrefs.SetInt ("Money", Global.Money); 
        PlayerPrefs.Save ();
    }
	
	/// <summary>
	/// Also restores normal time scale and, if the player is signed in, reports MaxScore to the
	/// leaderboard. The result callback does nothing either way.
	/// </summary>
	public void MenuButton() {
	Time.timeScale = 1;
	paused = false;
	
      Application.LoadLevel ("TestUI");
      
      Global.Money = YY + Global.Money;
            if (Global.MaxScore < YY){Global.MaxScore = YY;}
          if (Social.localUser.authenticated) {
            Social.ReportScore(Global.MaxScore, leaderboard,
                (bool success) => {
                    if (success) {
                        
                    } else {
                        
                    }
                });
        }
		Global.Death = 0;
          PlayerPrefs.SetInt ("MaxScore", Global.MaxScore); 
          PlayerPrefs.SetInt ("Money", Global.Money); 
        PlayerPrefs.Save ();
    } 
	
	
		
		
	
}
