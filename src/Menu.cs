/*
 * Runs the game's main menu as an immediate-mode GUI screen switcher. Start copies saved settings,
 * money and purchase flags from PlayerPrefs into the shared Global fields and into this component.
 * OnGUI then redraws one of four screens on each GUI event, chosen by window. Screen 1 toggles
 * sound and language and leads to the others. Screen 2 buys and picks a map and a tank before
 * loading a battle scene, screen 3 shows the best score and leaderboard, and screen 4 shows
 * controls help. Changes the player makes are written back through PlayerPrefs so they survive the
 * next launch.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;


public class Menu : MonoBehaviour {
    public int incrementalCount = 5;
	public AudioSource audio;
	/// <summary>
	/// Selects the screen OnGUI draws: 1 main menu, 2 battle setup, 3 records, 4 help; Start always
	/// resets it to 1.
	/// </summary>
	public int window;
	/// <summary>
	/// These flags are loaded from PlayerPrefs keys of the same names. For the sand map and the
	/// Luch tank, below 1 means not bought and shows a price button, while 1 means bought and shows
	/// the selection toggle instead.
	/// </summary>
	public int PriceSandCheck;
	public int PriceLuchCheck;
	public int PriceMtCheck;
	/// <summary>
	/// Set to 1 when a tank toggle is on, as battlebuttonmap is when a map toggle is on. Both must
	/// be above zero before the battle button replaces the not-ready button, and nothing in this
	/// class sets them back to 0.
	/// </summary>
	public int battlebutton;
	public int battlebuttonmap;
    private string leaderboard = "LEADERBOARD_ID";
    /// <summary>
    /// Set to 1 by the leaderboard button on screen 3, which makes the Show button appear from the
    /// next GUI pass; it is not saved to PlayerPrefs.
    /// </summary>
    public int led;
    public float x;
    public float y;
    public float i;
	/// <summary>
	/// Styles are assigned in the Inspector; most buttons pass string.Empty, so for those buttons
	/// everything drawn comes from the style.
	/// </summary>
	public GUIStyle Button;
	public GUIStyle Text1;
	public GUIStyle Text2;
	public GUIStyle Text3;
	public GUIStyle Text4;
	public GUIStyle Battle;
	public GUIStyle GreenMap;
	public GUIStyle SandMap;
	public GUIStyle SandPrice;
	public GUIStyle LuchPrice;
	public GUIStyle MtPrice;
	public GUIStyle ElcCheckS;
	public GUIStyle LuchCheckS;
	public GUIStyle MtCheckS;
	public GUIStyle Lock;
	public GUIStyle VolumeF;
	public GUIStyle Record;
	public GUIStyle Helper;
	public GUIStyle VolumeT;
	public GUIStyle Nomoney;
    public GUIStyle Buy;
    /// <summary>
    /// Toggle states for the screen 2 choices; OnGUI keeps each group to one checked toggle by
    /// clearing the others whenever one is on.
    /// </summary>
    public bool LuchCheck;
	public bool MtCheck;
	public bool ElcCheck;
	public bool GreenMapCheck;
	public bool SandMapCheck;
	public bool PriceSand;
	public bool PriceLuch;
	public bool PriceMt;
	public bool VolumeCheck;
	// Use this for initialization
		
	void Start () {
		// GetInt returns 0 for a missing key, so on first launch Volume is 0 (sound on), money is
		// 0, and Lang 0 falls into the Russian branch (Lang <= 1). Nothing is bought yet.
		Global.MaxScore = PlayerPrefs.GetInt ("MaxScore");
		Global.Volume = PlayerPrefs.GetInt ("Volume");
		Global.Money = PlayerPrefs.GetInt ("Money");
		Global.Lang = PlayerPrefs.GetInt ("Lang");
		PriceSandCheck = PlayerPrefs.GetInt ("PriceSandCheck");
		PriceLuchCheck = PlayerPrefs.GetInt ("PriceLuchCheck");
		PriceMtCheck = PlayerPrefs.GetInt ("PriceMtCheck");
		// VolumeCheck mirrors the saved value; any other stored number leaves it at its Inspector
		// value.
		if (Global.Volume == 1) {
				VolumeCheck = true;
		}
		if (Global.Volume == 0) {
				VolumeCheck = false;
		}
			
		// Always opens on the main menu, whatever screen was last used.
		window = 1;
        i = 1f;
        
    }
    // Update is called once per frame
    void Update () {
        
	}
	/// <summary>
	/// Unity calls OnGUI several times per frame for layout and input events, so all drawing and
	/// click handling reruns each pass. GUI.Button returns true only in the event where the click
	/// lands.
	/// </summary>
	void OnGUI(){
		if (window == 1) {
            // Volume 0 means sound on: the source is unmuted and the button stores 1. Because the
            // Volume 1 check follows, a click here also runs that block in the same pass, muting
            // at once and drawing the other button.
            if (Global.Volume == 0) {
				audio.mute = false;
				if(GUI.Button (new Rect (Screen.width / 2 - (50), (9) , 100, 100), string.Empty, VolumeT)){
					Global.Volume = 1;
					PlayerPrefs.SetInt ("Volume", Global.Volume);
					PlayerPrefs.Save ();
				}
			}
			if (Global.Volume == 1){
				audio.mute = true;
				if(GUI.Button (new Rect (Screen.width / 2 - (50), (9) , 100, 100), string.Empty, VolumeF)){
					Global.Volume = 0;
					PlayerPrefs.SetInt ("Volume", Global.Volume);
					PlayerPrefs.Save ();
				}
			}
			// The record and help icons sit left and right of the volume icon, offset 200 and 100
			// px from centre for 100 px wide buttons.
			if(GUI.Button (new Rect (Screen.width / 2 - (200), (9) , 100, 100), string.Empty, Record)){
				window = 3;
			}
			if(GUI.Button (new Rect (Screen.width / 2 + (100), (9) , 100, 100), string.Empty, Helper)){
				window = 4;
			}
			

			// Lang 0 or 1 draws Russian text and 2 draws English; the language button swaps
			// between 1 and 2 and saves. A stored value above 2 draws neither set.
			if (Global.Lang <= 1) {
				GUI.Label (new Rect (Screen.width / 2 - (210), (Screen.height / 2 + (150)), (420), 100), string.Empty, Button);
				// Each Button-styled label is a backdrop drawn first, and the Text3 button drawn
				// after it sits on top and takes the click.
				if (GUI.Button (new Rect (Screen.width / 2 - (210), (Screen.height / 2 + (160)), (440), 60), "            Выход", Text3)) {
						Application.Quit ();
				}
				GUI.Label (new Rect (Screen.width / 2 - (210), (Screen.height / 2 - (20)), (420), 100), string.Empty, Button);
				if (GUI.Button (new Rect (Screen.width / 2 - (200), (Screen.height / 2 - (10)), (460), 60), "         Язык: RU", Text3)) {
						Global.Lang = 2;
						PlayerPrefs.SetInt ("Lang", Global.Lang);
						PlayerPrefs.Save ();
				} 
				GUI.Label (new Rect (Screen.width / 2 - (230), (Screen.height / 2 - (210)), (460), 120), string.Empty, Battle);
					if (GUI.Button (new Rect (Screen.width / 2 - (220), (Screen.height / 2 - (190)), (440), 120), "             В бой!", Text3)) {
						window = 2;
					}
			}
			if (Global.Lang == 2) {
				GUI.Label (new Rect (Screen.width / 2 - (210), (Screen.height / 2 + (150)), (420), 100), string.Empty, Button);
						if (GUI.Button (new Rect (Screen.width / 2 - (210), (Screen.height / 2 + (160)), (440), 60), "               Exit", Text3)) {
								Application.Quit ();
						}
             GUI.Label(new Rect(Screen.width / 2 - (210), (Screen.height / 2 - (20)), (420), 100), string.Empty, Button);
             if (GUI.Button(new Rect(Screen.width / 2 - (200), (Screen.height / 2-(10)), (460), 60), "    Language: EN", Text3))
             {
                 Global.Lang = 1;
                 PlayerPrefs.SetInt("Lang", Global.Lang);
                 PlayerPrefs.Save();
             }
             GUI.Label (new Rect (Screen.width/2 - (230), (Screen.height/2 - (210)), (460), 120), string.Empty, Battle);
					if (GUI.Button (new Rect (Screen.width/2 - (220), (Screen.height/2 - (190)), (440), 120), "             Battle!", Text3)) {
							window = 2;
						}
			}

		}
			if (window == 2) {
			if (Global.Lang <= 1) {
				GUI.Label (new Rect (Screen.width / 2 - (220), (Screen.height / 2 - (210)), (200), 50), string.Empty, Button);
				GUI.Label (new Rect (Screen.width / 2 + (20), (Screen.height / 2 - (210)), (200), 50), string.Empty, Button);
                GUI.Label(new Rect(Screen.width / 2 - (200), (Screen.height / 2 - (200)), (230), 60), "Место высадки:                                     Танк:", Text2);
			}
				if (Global.Lang == 2) {
				GUI.Label (new Rect (Screen.width / 2 - (220), (Screen.height / 2 - (210)), (200), 50), string.Empty, Button);
				GUI.Label (new Rect (Screen.width / 2 + (20), (Screen.height / 2 - (210)), (200), 50), string.Empty, Button);
                GUI.Label(new Rect(Screen.width / 2 - (220), (Screen.height / 2 - (200)), (230), 60), "       Landing place:                                       Tank:", Text2);
				}

            // The green map is free. While checked it clears the sand toggle, stores Map 1 and
            // saves. It is handled before the sand toggle, so a sand click in the same pass wins
            // and clears green for the next pass.
            GreenMapCheck = GUI.Toggle(new Rect((Screen.width / 2) - (230), (Screen.height / 2) - (132), (220), 100), GreenMapCheck, string.Empty, GreenMap);
			if (GreenMapCheck) {
				battlebuttonmap = 1;
				SandMapCheck = false;
				Global.Map = 1;
				PlayerPrefs.SetInt ("Map", Global.Map);
				PlayerPrefs.SetInt ("Money", Global.Money);
				PlayerPrefs.Save ();
			}
			// Sand costs 500 credits. Example: with 620 credits a click sets the flag to 1 and
			// leaves 120; with 400 the flag stays 0 and money is unchanged, though both cases
			// save. Once bought, the sand toggle takes the price button's place.
			if (PriceSandCheck < 1) {
				if (GUI.Button (new Rect (Screen.width / 2 - (230), (Screen.height / 2), 220, 100), string.Empty, SandPrice)) {
					if (Global.Money < 500) {
						
					} else {
						PriceSandCheck = 1;
					}
					// Reaching this with the flag at 1 means the purchase just succeeded, because
					// this block only runs while the flag was below 1.
					if (PriceSandCheck == 1) {
						Global.Money -= 500;
					}
					PlayerPrefs.SetInt ("Money", Global.Money);
					PlayerPrefs.SetInt ("PriceSandCheck", PriceSandCheck);
					PlayerPrefs.Save ();
				}
			} else {
				SandMapCheck = GUI.Toggle (new Rect (Screen.width / 2 - (230), (Screen.height / 2), (220), 100), SandMapCheck, string.Empty, SandMap);
			}
			if (SandMapCheck) {
				battlebuttonmap = 1;
				GreenMapCheck = false;
				Global.Map = 2;
				// Unlike the green branch, this stores the map without calling Save here.
				PlayerPrefs.SetInt ("Map", Global.Map);
			}

			// Luch costs 750 credits and follows the same buy-then-toggle pattern as sand; a short
			// balance only logs to the console.
			if (PriceLuchCheck < 1) {
				if (GUI.Button (new Rect (Screen.width / 2 + (10), (Screen.height / 2), (220), 100), string.Empty, LuchPrice)) {
					if (Global.Money < 750) {
                            Debug.Log("W");
					} else {
						PriceLuchCheck = 1;
					}
					if (PriceLuchCheck == 1) {
						Global.Money -= 750;
					}
					PlayerPrefs.SetInt ("PriceLuchCheck", PriceLuchCheck);
					PlayerPrefs.SetInt ("Money", Global.Money);
					PlayerPrefs.Save ();
				}
			} else {           
                LuchCheck = GUI.Toggle(new Rect((Screen.width/2) + (10), (Screen.height/2), (220), 100), LuchCheck, string.Empty, LuchCheckS);
			}
			// Choosing Luch stores Tank 2 and clears the other tank toggles, without calling Save
			// here.
			if(LuchCheck){
				battlebutton = 1;
				Global.Tank = 2;
				PlayerPrefs.SetInt ("Tank", Global.Tank);
				ElcCheck = false;
				MtCheck = false;
			}

            // Секция Электрика
            ElcCheck = GUI.Toggle(new Rect((Screen.width / 2) + (10), (Screen.height / 2) - (132), (220), 100), ElcCheck, string.Empty, ElcCheckS);
            // Luch's block clears this toggle before it is drawn, and this block clears Luch, so a
            // click on either leaves only that one checked.
            if (ElcCheck) {
				battlebutton = 1;
				Global.Tank = 1;
				PlayerPrefs.SetInt ("Tank", Global.Tank);
				PlayerPrefs.Save ();
				LuchCheck = false;
				MtCheck = false;
			}

            // The battle button appears only once a map and a tank have each been chosen.
            // Otherwise a Not ready button is drawn in its place.
            if (battlebutton > 0 && battlebuttonmap > 0) {
				GUI.Label (new Rect (Screen.width / 2 - (220), (Screen.height / 2 + (270)), (440), 120), string.Empty, Battle);
				if (Global.Lang <= 1) {
						if (GUI.Button (new Rect (Screen.width / 2 - (190), (Screen.height / 2 + (300)), (440), 120), "          В бой!", Text3)) {
								
							

							// The scene follows Global.Tank: 1 loads test, 2 loads test rot and 3
							// loads mt; any other value makes the click do nothing.
							if (Global.Tank == 1) {
                                Application.LoadLevel("test");
                                
								}
								if (Global.Tank == 2) {
                                    Application.LoadLevel("test rot");
                                }
								if (Global.Tank == 3) {
										Application.LoadLevel ("mt");
								}
						}
				}
				if (Global.Lang == 2) {
						if (GUI.Button (new Rect (Screen.width / 2 - (190), (Screen.height / 2 + (300)), (440), 120), "          Battle!", Text3)) {
								
							
							
							if (Global.Tank == 1) {
                                Application.LoadLevel("test");
                            }
								if (Global.Tank == 2) {
                                    Application.LoadLevel("test rot");
                                }
								if (Global.Tank == 3) {
										Application.LoadLevel ("mt");
								}
						}
				}
				} else {
					GUI.Label (new Rect (Screen.width / 2 - (220), (Screen.height / 2 + (270)), (440), 120), string.Empty, Button);
					// This button has no action; it only shows that a choice is still missing.
					if (Global.Lang <= 1 && GUI.Button (new Rect (Screen.width / 2 - (190), (Screen.height / 2 + (290)), (440), 120), "        Не готов!", Text3)) {
					}
					if (Global.Lang == 2 && GUI.Button (new Rect (Screen.width / 2 - (190), (Screen.height / 2 + (290)), (440), 120), "        Not ready!", Text3)) {
					}
			}

				// The back button returns to screen 1 without clearing any choice, so selections
				// and the battle button remain when screen 2 is reopened.
				GUI.Label (new Rect (Screen.width / 2 - (220), (Screen.height / 2 - (360)), (440), 120), string.Empty, Button);
			GUI.Label (new Rect (Screen.width / 2 - (230), (Screen.height / 2 + (132)), (220), 100), string.Empty, Button);
			if (Global.Lang <= 1 && GUI.Button (new Rect (Screen.width / 2 - (190), (Screen.height / 2 - (340)), (400), 100), "         В меню", Text3)) {
					window = 1;
				}
				if (Global.Lang == 2 && GUI.Button (new Rect (Screen.width / 2 - (190), (Screen.height / 2 - (340)), (400), 100), "          Menu", Text3)) {
					window = 1;
				}

			if (Global.Lang <= 1) {		
					// Shows the balance, which reflects a deduction in the same pass the purchase
					// is made.
					GUI.Label (new Rect (Screen.width / 2 - (200), (Screen.height / 2 + (168)), (220), 100), "Кредиты: " + Global.Money, Text2);}
				if (Global.Lang == 2) {
					GUI.Label (new Rect (Screen.width / 2 - (200), (Screen.height / 2 + (168)), (220), 100), "Credits: " + Global.Money, Text2);}

		}
		if (window == 3) {
			// The Show button opens the platform leaderboard UI once led is 1, whether or not
			// sign-in succeeded.
			if (led == 1) {		
				GUI.Label(new Rect (Screen.width/2 - (220), (Screen.height/2 + (120)), (440), 120), string.Empty, Button);
				if(Global.Lang <= 1 &&GUI.Button (new Rect(Screen.width/2 - (190), (Screen.height/2 + (140)), (400), 100), "      Показать",Text3)){
                    Social.ShowLeaderboardUI();
				}
				if(Global.Lang == 2 &&GUI.Button (new Rect(Screen.width/2 - (190), (Screen.height/2 + (140)), (400), 100), "           Show",Text3)){
                    Social.ShowLeaderboardUI();
                }
			}
			GUI.Label (new Rect (Screen.width/2 - (220), (Screen.height/2 - (360)), (440), 120), string.Empty, Button);
			if(Global.Lang <= 1 &&GUI.Button (new Rect(Screen.width/2 - (190), (Screen.height/2 - (340)), (400), 100), "         В меню",Text3)){
				window = 1;
			}
			if(Global.Lang == 2 && GUI.Button (new Rect(Screen.width/2 - (190), (Screen.height/2 - (340)), (400), 100), "          Menu",Text3)){
				window = 1;
			}
			GUI.Label (new Rect (Screen.width/2 - (220), (Screen.height/2 - (200)), (440), 120), string.Empty, Button);
			// A button with no action is used only to display the best score loaded in Start.
			if(Global.Lang <= 1 &&GUI.Button (new Rect(Screen.width/2 - (190), (Screen.height/2 - (180)), (400), 100), "   Рекорд: " + Global.MaxScore,Text3)){
			}
			if(Global.Lang == 2 &&GUI.Button (new Rect(Screen.width/2 - (190), (Screen.height/2 - (180)), (400), 100), "     Record: " + Global.MaxScore,Text3)){
			}
				GUI.Label(new Rect (Screen.width/2 - (220), (Screen.height/2 - (40)), (440), 120), string.Empty, Button);
				// Sets led and starts an asynchronous sign-in; the callback only logs the result,
				// so the outcome does not change what the menu shows.
				if(Global.Lang <= 1 &&GUI.Button (new Rect(Screen.width/2 - (215), (Screen.height/2 - (20)), (400), 100), "Рейтинг игроков",Text3)){
					led = 1;
                    Social.localUser.Authenticate(success =>
                    {
                        if (success)
                        {
                            Debug.Log("You've successfully logged in");
                        }
                        else {
                            Debug.Log("Login failed for some reason");
                        }
                        });
                    
				}
				if(Global.Lang == 2 &&GUI.Button (new Rect(Screen.width/2 - (190), (Screen.height/2 - (20)), (400), 100), "  Leaderboard",Text3)){
					led = 1;
                    Social.localUser.Authenticate(success =>
                    {
                        if (success)
                        {
                            Debug.Log("You've successfully logged in");
                        }
                        else{
                            Debug.Log("Login failed for some reason");
                        }
                    });
                    
            }

		}
		// The help screen shows nine Russian or eight English text lines, spaced 25 px apart.
		if (window == 4) {
			if (Global.Lang <= 1){
				GUI.Label (new Rect (Screen.width / 2 - (145), (Screen.height / 2 - (140)), 250, 300), "    Удерживайте палец на ", Text4);
				GUI.Label (new Rect (Screen.width / 2 - (145), (Screen.height / 2 - (115)), 250, 300), "       экране чтобы начать ", Text4);
				GUI.Label (new Rect (Screen.width / 2 - (145), (Screen.height / 2 - (90)), 250, 300), "            вращение вокруг", Text4);
				GUI.Label (new Rect (Screen.width / 2 - (145), (Screen.height / 2 - (65)), 250, 300), "         ближайшего танка! ", Text4);
				GUI.Label (new Rect (Screen.width / 2 - (145), (Screen.height / 2 - (40)), 250, 300), "         Отпускайте палец в ", Text4);				
				GUI.Label (new Rect (Screen.width / 2 - (145), (Screen.height / 2 - (15)), 250, 300), "      нужный момент чтобы ", Text4);
				GUI.Label (new Rect (Screen.width / 2 - (145), (Screen.height / 2 + (10)), 250, 300), "            объехать врагов и ", Text4);
				GUI.Label (new Rect (Screen.width / 2 - (145), (Screen.height / 2 + (35)), 250, 300), "                        проехать", Text4);				
				GUI.Label (new Rect (Screen.width / 2 - (145), (Screen.height / 2 + (60)), 250, 300), "           как можно дальше! ", Text4);}
			if (Global.Lang == 2) {
				GUI.Label (new Rect (Screen.width/2 - (145), (Screen.height / 2 - (140)), 250, 300), "           Hold your finger on ", Text4);
				GUI.Label (new Rect (Screen.width/2 - (145), (Screen.height / 2 - (115)), 250, 300), "      screen to start rotation ", Text4);
				GUI.Label (new Rect (Screen.width/2 - (145), (Screen.height / 2 - (90)), 250, 300), "      around the nearest tank", Text4);
				GUI.Label (new Rect (Screen.width/2 - (145), (Screen.height / 2 - (65)), 250, 300), "         release the finger at ", Text4);
				GUI.Label (new Rect (Screen.width/2 - (145), (Screen.height / 2 - (40)), 250, 300), "     the right moment to drive ", Text4);				
				GUI.Label (new Rect (Screen.width/2 - (145), (Screen.height / 2 - (15)), 250, 300), "           through the enemy ", Text4);
				GUI.Label (new Rect (Screen.width/2 - (145), (Screen.height / 2 + (10)), 250, 300), "                             and ", Text4);
				GUI.Label (new Rect (Screen.width/2 - (145), (Screen.height / 2 + (35)), 250, 300), "       drive as far as possible!", Text4);}
			// A default-skin 300 by 300 button with no text is drawn after the help lines and
			// covers the middle of them; tapping it returns to the main menu.
			if (GUI.Button (new Rect (Screen.width / 2 - (150), (Screen.height / 2 - (150)), 300, 300), string.Empty)) {
				window = 1;
				}
	}
}


}
