/*
 * Counterpart of rotate driven by the keyboard: holding Space latches onto the nearest "Respawn"
 * target and spins it. It moves no body itself; speed only gates the Box Test kill. OnGUI draws
 * three IMGUI screens chosen by window: 1 is the HUD with score and pause button, 2 is the death
 * screen set by the triggers, and 3 is the pause menu. The height score is added to Global.Money
 * and saved to PlayerPrefs from the death-screen buttons.
 */
using UnityEngine;

public class rotateMt : MonoBehaviour {
	public bool paused = false;
	public GameObject elc;
	public GameObject elcch;
	public GameObject closest;
	public float distance;
	/// <summary>
	/// Orbit direction: 1 spins about Vector3.back, 2 about Vector3.forward, and other values leave
	/// the target still.
	/// </summary>
	public float Rot;
	/// <summary>
	/// Score: the whole part of elc's greatest height divided by 20, with no upper cap.
	/// </summary>
	public int YY;
	/// <summary>
	/// Screen state drawn by OnGUI: 1 is the HUD, 2 the death screen, 3 the pause menu.
	/// </summary>
	public int window;

	/// <summary>
	/// Closest distance to the target so far; it is the divisor of the spin rate.
	/// </summary>
	public float mindist;
	public float maxdist;
	public float MaxY;
	public float Y;
	/// <summary>
	/// Frames counted since bang.
	/// </summary>
	public float i;
	/// <summary>
	/// 1 until the first latched frame has turned toward the target, then 0.
	/// </summary>
	public float d;

	/// <summary>
	/// IMGUI styles: Shadow and Menu back the overlays, and Text1 draws overlay text and buttons.
	/// </summary>
	public GUIStyle Pause;
	public GUIStyle Menu;
	public GUIStyle Text1;
	public GUIStyle Text2;
	public GUIStyle Score1;
	public GUIStyle Shadow;

	public GUIStyle Button;
	public GUIStyle Battle;

	/// <summary>
	/// 45 unless bang; read only by the Box Test trigger.
	/// </summary>
	private float speed;
	/// <summary>
	/// Lets only the first matching direction rule set Rot after each re-arm.
	/// </summary>
	private bool acces;
	private bool bang;
	private Animator anim;

	// Use this for initialization
	void Start () { 
		// Считываем значение ключа Lang
		Global.Lang = PlayerPrefs.GetInt("Lang");
		// Считываем значение ключа Money
		Global.Money = PlayerPrefs.GetInt("Money");
		// Активируем 1-ый окно Игры
		window = 1;
		anim = GetComponent<Animator> ();
		bang = false;
	}

	// Update is called once per frame
	void Update () {
		if (bang) {
			speed = 0.0f;
		} else {
			speed = 45.0f;
		}

		// i keeps counting past 2 here, and Bang is cleared on every frame from the third on.
		if (bang) {
			i++;
			if (i > 2) {
				anim.SetBool ("Bang", false);
			}
		} 

		// Pressing Space, or any frame after bang, re-picks the nearest target by squared distance
		// and re-arms d and acces; mindist starts as that squared value.
		if (Input.GetKeyDown (KeyCode.Space)||bang) {
			d = 1;
			acces = true; 
			GameObject[] gos = GameObject.FindGameObjectsWithTag ("Respawn"); 
			closest = null; 
			distance = Mathf.Infinity; 
			Vector3 position = transform.position; 
			foreach (GameObject go in gos) 
			{ 
				Vector3 diff = go.transform.position - position; 
				float curDistance = diff.sqrMagnitude; 
				if (curDistance < distance) 
				{ 
					closest = go; distance = curDistance; 
					maxdist = distance; 
					mindist = maxdist; 
				} 
			} 
		}

		// mindist follows the falling distance, and the latch engages once the distance grows, as
		// in 5, 4, then 4.2. With bang true, both blocks run every frame, so mindist is re-seeded
		// each time and a target more than one unit away never latches.
		if (Input.GetKey (KeyCode.Space)||bang) {
			float elcX = elc.transform.position.x;
			float elcY = elc.transform.position.y; 
			float cibX = closest.transform.position.x; 
			float cibY = closest.transform.position.y; 
			maxdist = Vector3.Distance(transform.position, closest.transform.position); 
			if (maxdist <= mindist) 
			{ 
				mindist = maxdist; 
			}else{
				// Rules run in order and only the first match counts. Above-left of the target, z
				// up to 45 or from 225 gives 1, and z from 46 to 224 gives 2.
				if (elcY >= cibY && elcX < cibX) {
					if (elc.transform.rotation.eulerAngles.z <= 45 && acces) { 
						Rot = 1; 
						acces = false; 
					} 
				}
				if (elcY >= cibY && elcX < cibX) {
					if (elc.transform.rotation.eulerAngles.z >= 225 && acces) { 
						Rot = 1; 
						acces = false; 
					} 
				}
				if (elcY >= cibY && elcX < cibX) {
					if (elc.transform.rotation.eulerAngles.z >= 46 && acces) { 
						Rot = 2; 
						acces = false; 
					} 
				}

				// Above-right: z up to 125 or from 325 gives 2, and z from 126 to 324 gives 1.
				if (elcY >= cibY && elcX > cibX) {
					if (elc.transform.rotation.eulerAngles.z <= 125 && acces) { 
						Rot = 2; 
						acces = false; 
					} 
				} 
				if (elcY >= cibY && elcX > cibX) {
					if (elc.transform.rotation.eulerAngles.z >= 325 && acces) { 
						Rot = 2; 
						acces = false; 
					} 
				} 
				if (elcY >= cibY && elcX > cibX) {
					if (elc.transform.rotation.eulerAngles.z >= 126 && acces) { 
						Rot = 1; 
						acces = false; 
					} 
				}


				// Below-left uses the above-right thresholds with Rot reversed.
				if (elcY < cibY && elcX < cibX) {
					if (elc.transform.rotation.eulerAngles.z <= 125 && acces) { 
						Rot = 1; 
						acces = false; 
					} 
				}
				if (elcY < cibY && elcX < cibX) {
					if (elc.transform.rotation.eulerAngles.z >= 325 && acces) { 
						Rot = 1; 
						acces = false; 
					} 
				}
				if (elcY < cibY && elcX < cibX) {
					if (elc.transform.rotation.eulerAngles.z >= 126 && acces) { 
						Rot = 2; 
						acces = false; 
					} 
				}
				// Below-right mirrors above-left with Rot reversed. If elcX equals cibX or z falls
				// between thresholds, Rot keeps its earlier value.
				if (elcY < cibY && elcX > cibX) {
					if (elc.transform.rotation.eulerAngles.z <= 45 && acces) { 
						Rot = 2; 
						acces = false; 
					} 
				} 
				if (elcY < cibY && elcX > cibX) {
					if (elc.transform.rotation.eulerAngles.z >= 225 && acces) { 
						Rot = 2; 
						acces = false; 
					} 
				} 
				if (elcY < cibY && elcX > cibX) {
					if (elc.transform.rotation.eulerAngles.z >= 46 && acces) { 
						Rot = 1; 
						acces = false; 
					} 
				}

				// Parenting makes elc swing with the target as the target is rotated.
				elc.transform.parent = closest.transform;

				// speed is zeroed here, but nothing applies it to a body.
				speed = 0.0f;


				if (Rot == 1) {
					if (d == 1) {
						// Turns toward the target once per latch, keeping only the z and w parts
						// so the turn is about z.
						Quaternion targetRotation = Quaternion.LookRotation (closest.transform.position - transform.position, transform.TransformDirection (Vector3.right));
						transform.rotation = new Quaternion (0, 0, targetRotation.z, targetRotation.w);
					}
					// Spins at 2500/mindist degrees per second, so mindist 5 gives 500.
					// Time.deltaTime is 0 while paused, so the spin halts even though Update still
					// runs.
					closest.transform.Rotate (Vector3.back * (2500 / mindist) * Time.deltaTime); 
					d = 0;
				}
				if (Rot == 2) {
					if (d == 1) { 
						Quaternion targetRotation = Quaternion.LookRotation (closest.transform.position - transform.position, transform.TransformDirection (Vector3.left));
						transform.rotation = new Quaternion (0, 0, targetRotation.z, targetRotation.w);
					}
					closest.transform.Rotate (Vector3.forward * (2500 / mindist) * Time.deltaTime); 
					d = 0;
				}
			}
		}
	}

	void OnTriggerEnter2D(Collider2D col){
		// Only these two clone names kill here, and either hit switches OnGUI to the death screen.
		if (col.gameObject.name == "Cibe1(Clone)" || col.gameObject.name == "Cibe2(Clone)") {
			Debug.Log ("You Died");
			anim.SetBool ("Bang", true);
			bang = true;
			window = 2;
		}
		// Box Test kills only while speed is above 1, which is 0 after bang or while latched.
		if (col.gameObject.name == "Box Test" && speed > 1) {
			anim.SetBool ("Bang", true);
			bang = true;
			window = 2;
		}
	}

	void OnGUI ()
	{ 
		// The height score is updated here, so it advances only while the HUD window shows.
		if (window == 1) {
			
			// elc's y divided by 20: y 2000 gives 100, which becomes YY if it is a new maximum.
			Y = elc.transform.position.y / 20;
			// Вывод на екран очки

			if (Global.Lang <= 1) {
				// Lang 0 or 1 shows Russian text, 2 shows English, and any other value draws no
				// label.
				GUI.Label (new Rect (Screen.width / 2-90, 14, 100, 100), "Кредиты:" + YY, Score1);
			}

			if (Global.Lang == 2) {
				GUI.Label (new Rect (Screen.width / 2-90, 14, 100, 100), "Credits:" + YY, Score1);
			}

			// Окно Pause при нажатии на кнопку
			if (GUI.Button (new Rect (Screen.width - 110, 9, 100, 100), "", Pause)) {
				// The pause button only switches to window 3, and time is frozen there.
				window = 3;
			}

			if (Y > MaxY) {
				MaxY = Y;
				YY = (int)MaxY;
			}
		}

		// Окно при проигрыше
		if (window == 2) {
			// Текст русский
			if (Global.Lang <= 1) {
				// The Russian and English blocks repeat the same layout and logic, so a change
				// must go into both.
				GUI.Label (new Rect (0, 0, 1200, 1200), "", Shadow);
				GUI.Label (new Rect (Screen.width / 2 - 200, Screen.height / 2 - 80, 400, 240), "", Menu);
				GUI.Label (new Rect (Screen.width / 2 - 135, Screen.height / 2 - 70, 100, 100), "Танк уничтожен", Text1);
				GUI.Label (new Rect (Screen.width / 2 - 170, Screen.height / 2, 100, 100), "Счет: " + YY, Text1);
				// The total shows Money before this run's YY is added.
				GUI.Label (new Rect (Screen.width / 2 - 170, Screen.height / 2 + 45, 100, 100), "Общий Счет: " + Global.Money, Text1);

				if (GUI.Button (new Rect (Screen.width / 2 - 170, Screen.height / 2 + 100, 130, 100), "Рестарт", Text1)) {
					// The banking after the reload call still runs, and Global is static, so Money
					// carries into the reloaded scene.
					Application.LoadLevel (Application.loadedLevel);
					// Прибавка денег
					Global.Money = YY + Global.Money;
					// Сохранение ключей
					PlayerPrefs.SetInt("Money", Global.Money);
					PlayerPrefs.Save();
				}

				if (GUI.Button (new Rect (Screen.width / 2 + 70, Screen.height / 2 + 100, 110, 100), "Меню", Text1)) {
					// timeScale lasts across scene loads, so it is reset to 1 before loading Menu.
					Time.timeScale = 1;
					paused = false;
					Application.LoadLevel ("Menu");
					// Прибавка денег
					Global.Money = YY + Global.Money;
					// Сохранение ключей
					PlayerPrefs.SetInt("Money", Global.Money);
					PlayerPrefs.Save();
				}
			}
			// Текст Английский
			if (Global.Lang == 2) {
				// The English death screen uses the same rectangles and banking as the Russian
				// one.
				GUI.Label (new Rect (0, 0, 1200, 1200), "", Shadow);
				GUI.Label (new Rect (Screen.width / 2 - 200, Screen.height / 2 - 80, 400, 240), "", Menu);
				GUI.Label (new Rect (Screen.width / 2 - 135, Screen.height / 2 - 70, 100, 100), "Tank destroyed", Text1);
				GUI.Label (new Rect (Screen.width / 2 - 170, Screen.height / 2, 100, 100), "Score: " + YY, Text1);
				GUI.Label (new Rect (Screen.width / 2 - 170, Screen.height / 2 + 45, 100, 100), "Total score: " + Global.Money, Text1);

				if (GUI.Button (new Rect (Screen.width / 2 - 170, Screen.height / 2 + 100, 130, 100), "Restart", Text1)) {
					Application.LoadLevel (Application.loadedLevel);
					// Прибавка денег
					Global.Money = YY + Global.Money;
					// Сохранение ключей
					PlayerPrefs.SetInt("Money", Global.Money);
					PlayerPrefs.Save();
				}

				if (GUI.Button (new Rect (Screen.width / 2 + 70, Screen.height / 2 + 100, 110, 100), "Menu", Text1)) {
					Time.timeScale = 1;
					paused = false;
					Application.LoadLevel ("Menu");
					// Прибавка денег
					Global.Money = YY + Global.Money;
					// Сохранение ключей
					PlayerPrefs.SetInt("Money", Global.Money);
					PlayerPrefs.Save();
				}
			}
		}

		// Окно Pause
		if (window == 3) {
			// The paused flag means timeScale is set to 0 once on entering the pause screen, not
			// on every OnGUI call.
			if (!paused) {
				Time.timeScale = 0;
				paused = true;
			}

			// Кнопка Продолжить
			GUI.Label (new Rect (0, 0, 2000, 2000), "", Shadow);
			GUI.Label (new Rect (Screen.width / 2 - 110, Screen.height / 2 - 20, 230, 60), "", Button);
			GUI.Label (new Rect (Screen.width / 2 - 110, Screen.height / 2 - 110, 230, 60), "", Button);

			// Продолжить Русский
			if (Global.Lang <= 1) {
				// Continue restores normal time and returns to the HUD.
				if (GUI.Button (new Rect (Screen.width / 2 - 105, Screen.height / 2-105, 220, 100), "Продолжить", Text1)) {
					Time.timeScale = 1;
					paused = false;
					window = 1;
				}

				// Кнопка Меню
				if (GUI.Button (new Rect (Screen.width / 2 - 100, Screen.height / 2-15, 220, 100), "       Выход", Text1)) {
					// Exit goes to Menu without adding YY to Money, unlike the death-screen
					// buttons.
					Time.timeScale = 1;
					paused = false;
					Application.LoadLevel ("Menu");
				}
			}
			// Продолжить Английский
			if (Global.Lang == 2) {
				if (GUI.Button (new Rect (Screen.width / 2 - 105, Screen.height / 2-105, 220, 100), "      Continue", Text1)) {
					Time.timeScale = 1;
					paused = false;
					window = 1;
				}

				// Кнопка Меню
				if (GUI.Button (new Rect (Screen.width / 2 - 100, Screen.height / 2-15, 220, 100), "           Exit", Text1)) {
					Time.timeScale = 1;
					paused = false;
					Application.LoadLevel ("Menu");
				}
			}
		}
	}

}
