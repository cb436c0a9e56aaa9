/*
 * Drives an object that moves forward, latches onto the nearest "Respawn"-tagged target while a
 * touch is held, and orbits by spinning that target. Start reads the tutorial flag, language and
 * money from PlayerPrefs and sets flags on the CanAnim animator. Update turns elc's greatest
 * height into the score, refreshes the score texts, aims at the nearest target and runs the touch
 * latch. The trigger callbacks set bang and the static Global.Death, which Update turns into the
 * death menu. RestartButton and MenuButton then add the score to Global.Money and save it to
 * PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class rotate : MonoBehaviour {

	public Rigidbody2D rb;
	public bool paused = false;
	public GameObject elc;
	public GameObject elcch;

	public GameObject aim;
	public GameObject aimRed;
	public GameObject closest;
	public GameObject closest2; 

	/// <summary>
	/// Score: the whole part of elc's greatest height divided by 20, kept below 301.
	/// </summary>
	public int YY;
	public int window;
	/// <summary>
	/// Saved tutorial flag: 0 runs the tutorial and holds forward speed at zero, and
	/// TutorialComplete stores 1.
	/// </summary>
	public  int SCH;
	public float distance;
	public float distance2;
	/// <summary>
	/// Orbit direction picked at latch time: 1 spins the target about Vector3.back, 2 about
	/// Vector3.forward, and any other value leaves it still.
	/// </summary>
	public float Rot;
	/// <summary>
	/// Smallest distance to the latched target seen so far; it also sets the spin rate.
	/// </summary>
	public float mindist;
	public float maxdist;
	public float MaxY;
	public float Y;
	/// <summary>
	/// Frames counted since bang; the Bang animation flag is cleared once this passes 2.
	/// </summary>
	public float i;
	/// <summary>
	/// 1 until the first latched frame has turned this object toward the target, then 0.
	/// </summary>
	public float d;

	public float speed;
	/// <summary>
	/// True from a new touch until the first direction rule sets Rot, so only that first match
	/// counts.
	/// </summary>
	public bool acces;
	public bool bang;
	private Animator anim;

	public int incrementalCount = 5;

	public Animator CanAnim;

	public GameObject ADS;

	public Text ScoreENG1;
	public Text ScoreRU1;
	public Text ScoreENG;
	public Text ScoreRU;
	public Text CreditENG;
	public Text CreditRU;

	// Use this for initialization
	void Start () {
		
		// Found by name, so an object called "ADS" must exist; the kill triggers add to its ADS
		// component's G.
		ADS = GameObject.Find ("ADS");

		rb = GetComponent<Rigidbody2D> ();
		// Считываем значение ключа SCH
		SCH = PlayerPrefs.GetInt("SCH");
		// Считываем значение ключа Lang
		Global.Lang = PlayerPrefs.GetInt("Lang");
		// Считываем значение ключа Money
		Global.Money = PlayerPrefs.GetInt("Money");
		// Активируем 1-ый окно Игры
		window = 1;
		anim = GetComponent<Animator> ();
		bang = false;

		// Если ключ SCH будет равен 0 тогда будет активироватся Обучения
		if (SCH == 0) {
			CanAnim.SetBool ("Tutor", true);
		}

		// Если Global.Lang будет равен 1 тогда Меняем Язык
		if (Global.Lang == 1) {
			// RusLang is flipped rather than set, so it ends true only if the animator had it
			// false.
			CanAnim.enabled = true;
			var flag = CanAnim.GetBool ("RusLang");
			CanAnim.SetBool ("RusLang", !flag);
		}
	}



	// Update is called once per frame
	void Update () {

		// The height score only rises: elc at y 2000 gives Y 100 and YY 100, and falling back does
		// not lower it.
		Y = elc.transform.position.y / 20;
		if (Y > MaxY) {
			MaxY = Y;
			// From MaxY 301 on, for example y 6020, YY keeps its last value and the Win flag is
			// set instead.
			if (MaxY < 301) {
				YY = (int)MaxY;
			} else {
				CanAnim.SetBool ("Win", true);
			}
		}

		// Текст счета
		ScoreENG1.text = "Score: " + YY;
		ScoreRU1.text = "Счет: " + YY;

		ScoreENG.text = "" + YY;
		ScoreRU.text = "" + YY;

		// Текст кредита
		CreditENG.text = "Credits:" + Global.Money + "+" + YY;
		CreditRU.text ="Кредиты:" + Global.Money + "+" + YY;

		if (bang) {
			speed = 0.0f;
		} else {
			speed = 45.0f;
		}

		// i counts 1, 2, 3; from the third frame on, Bang is cleared every frame and i is pinned
		// at 3.
		if (bang) {
			i++;
			if (i > 2) {
				anim.SetBool ("Bang", false);
				i = 3.0f;
			}
		} 

		// Если ключ SCH будет равен 0 тогда Отключаем Runner
		if (SCH == 0) {
			// This comes after the bang check, so the tutorial overrides the speed of 45.
			speed = 0.0f;
		}

		// Наведение огня игрока
		GameObject[] gos2 = GameObject.FindGameObjectsWithTag ("Respawn");
		closest2 = null;
		distance2 = Mathf.Infinity;
		Vector3 position2 = transform.position;
		foreach (GameObject go in gos2) 
		{
			Vector3 diff2 = go.transform.position - position2;
			float curDistance2 = diff2.sqrMagnitude;
			if (curDistance2 < distance2) 
			{
				closest2 = go;
				distance2 = curDistance2;
			}
		}



		aim.transform.position = closest2.transform.position; 


		// Velocity is set every frame from speed along transform.up, replacing whatever physics
		// left there.
		rb.velocity = transform.up * speed;

		if (Input.touchCount > 0) {


			if (Input.GetTouch (0).phase == TouchPhase.Ended) {
				aimRed.SetActive (false);
			}

			// A new touch, or any touch frame after bang, re-arms d and acces, re-picks the
			// nearest target, and seeds mindist with its squared distance.
			if (Input.GetTouch (0).phase == TouchPhase.Began || bang) {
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
						// Прицепление
						aimRed.SetActive (true);
						aimRed.transform.position = closest.transform.position;
					} 
				} 
			}

			if (Input.GetTouch (0).phase == TouchPhase.Moved || Input.GetTouch (0).phase == TouchPhase.Stationary || bang) {
				float elcX = elc.transform.position.x;
				float elcY = elc.transform.position.y; 
				float cibX = closest.transform.position.x; 
				float cibY = closest.transform.position.y; 
				// mindist follows the closest approach. A seeded squared value of 25 is first
				// replaced by the real distance 5. The latch engages only once the distance grows
				// past the minimum, for example 4 then 4.2.
				maxdist = Vector3.Distance(transform.position, closest.transform.position); 
				if (maxdist <= mindist) 
				{ 
					mindist = maxdist; 
				}else{
					// The rules run in order, and acces lets only the first match set Rot.
					// Above-left of the target, z up to 45 or from 225 gives 1, and z from 46 to
					// 224 gives 2: z 30 gives 1, z 100 gives 2.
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
					// Below-right mirrors above-left with Rot reversed. If elcX equals cibX, or z
					// lies between thresholds such as 45.5, no rule matches and Rot keeps its
					// earlier value.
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

					// As elc's parent is rotated below, elc swings around with it.
					elc.transform.parent = closest.transform;

					speed = 0.0f;
					rb.velocity = transform.up * speed;


					if (Rot == 1) {
						if (d == 1) {
							// On the first latched frame only, this turns toward the target;
							// keeping only the z and w parts makes the turn about the z axis.
							Quaternion targetRotation = Quaternion.LookRotation (closest.transform.position - transform.position, transform.TransformDirection (Vector3.right));
							transform.rotation = new Quaternion (0, 0, targetRotation.z, targetRotation.w);
						}
						// Spins at 2500/mindist degrees per second, so a tighter orbit spins
						// faster: mindist 5 gives 500, mindist 10 gives 250.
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

		// При смерте самолету Включается меню с анимации 
		if (Global.Death == 1) {
			CanAnim.enabled = true;
			CanAnim.SetBool ("Death", true);
		}
	}

	// Взаимодействие Игрока и танка
	void OnTriggerEnter2D(Collider2D col){
		// Touching any of these spawned clones kills at any speed, and each entry adds one to G.
		if (col.gameObject.name == "Cibe1(Clone)" || col.gameObject.name == "Cibe2(Clone)" || col.gameObject.name == "germany-PzVI_s_d(Clone)" || col.gameObject.name == "ussr-KV2_s_d(Clone)" || col.gameObject.name == "germany-PzVI_s_d 1(Clone)" || col.gameObject.name == "ussr-KV2_s_d 1(Clone)") {
			Debug.Log ("You Died");
			anim.SetBool ("Bang", true);
			bang = true;
			ADS.GetComponent<ADS>().G += 1; // Вывод объявления
			Global.Death = 1;
		}
		// Box Test kills only above speed 1, so it is harmless during the tutorial, after bang, or
		// while latched.
		if (col.gameObject.name == "Box Test" && speed > 1) {
			anim.SetBool ("Bang", true);
			bang = true;
			ADS.GetComponent<ADS>().G += 1; // Вывод объявления
			Global.Death = 1;
		}
	}

	/// <summary>
	/// Staying inside Box Test kills once speed rises, but does not add to G.
	/// </summary>
	void OnTriggerStay2D(Collider2D col){
		if (col.gameObject.name == "Box Test" && speed > 1) {
			anim.SetBool ("Bang", true);
			bang = true;
			Global.Death = 1;
		}
	}

	// Функция завершения обучения
	public void TutorialComplete(){
		// Saving SCH 1 makes later Start calls skip the tutorial and lets speed return to 45 at
		// once.
		CanAnim.SetBool ("Tutor", false);
		SCH = 1;
		PlayerPrefs.SetInt("SCH", SCH);
		PlayerPrefs.Save();
	}

	public void RestartButton ()
	{
		// The rest of the method still runs after this call, and Global is static, so the added
		// Money and the cleared Death carry into the reloaded scene.
		Application.LoadLevel (Application.loadedLevel);
		// Прибавка денег
		Global.Money = YY + Global.Money;
		// Money gains the run's YY, for example 120 + 35 = 155, and MaxScore only ever rises.
		if (Global.MaxScore < YY) {
			Global.MaxScore = YY;
		}
		// Отключение Death
		Global.Death = 0;
		// Сохранение ключей
		PlayerPrefs.SetInt("MaxScore", Global.MaxScore);
		PlayerPrefs.SetInt("Money", Global.Money);
		PlayerPrefs.Save();
	}

	public void MenuButton ()
	{
		// timeScale lasts across scene loads, so it is reset before loading; the score is then
		// added as in RestartButton.
		Time.timeScale = 1;
		paused = false;
		Application.LoadLevel ("TestUI");
		// Прибавка денег
		Global.Money = YY + Global.Money;
		if (Global.MaxScore < YY) {
			Global.MaxScore = YY;
		}
		// Отключение Death
		Global.Death = 0;
		// Сохранение ключей
		PlayerPrefs.SetInt("MaxScore", Global.MaxScore);
		PlayerPrefs.SetInt("Money", Global.Money);
		PlayerPrefs.Save();
	}
}
