/*
 * Runs the main menu: Start restores saved settings and purchases into Global and the UI, and
 * Update keeps the credit labels and audio mute in step every frame. The public methods are UI
 * event handlers. Each toggle exists in an English and a Russian copy, and the handlers keep the
 * copies exclusive or mirrored and write each choice to PlayerPrefs at once. Purchases spend
 * Global.Money and set a saved flag that BattleMenuLoad uses to show owned items. LoadGame picks
 * the scene from Global.Tank, and menu panels open and close by flipping Animator bools.
 */
using UnityEngine;
using UnityEngine.UI; 

using UnityEngine.SocialPlatforms;
public class TestUI : MonoBehaviour {
public string G;
public int suc;


public int m;
public int elcc;
public int luchsc;
/// <summary>
/// 1 once the sand map is bought, otherwise 0; stored under the PlayerPrefs key of the same name,
/// as is PriceLuchCheck for the other purchase.
/// </summary>
public int PriceSandCheck;
public int PriceLuchCheck; 
/// <summary>
/// One Animator drives all menu panels through bools, and each handler enables it before changing
/// one.
/// </summary>
public Animator _animator;
//Выбор танка
public Toggle ElcT;
public Toggle LuchsT;
public Toggle GreenM;
public Toggle SandM;
public Toggle ElcTRU;
public Toggle LuchsTRU;
public Toggle GreenMRU;
public Toggle SandMRU;
/// <summary>
/// The volume toggles exist once per language and are kept equal to each other and to
/// Global.Volume.
/// </summary>
public Toggle VolumeEN;
public Toggle VolumeRU;

public Text MaxScore;
public Text MaxScoreRU;
public Text CreditENG;
public Text CreditRU;

public AudioSource audio;


	public int incrementalCount = 5;
	string leaderboard = "YOUR_LEADERBOARD_ID";
	// Use this for initialization
	void Start ()
	{
	
	Global.MaxScore = PlayerPrefs.GetInt("MaxScore");
	Global.Volume = PlayerPrefs.GetInt("Volume");
	Global.Money = PlayerPrefs.GetInt("Money");
	Global.Lang = PlayerPrefs.GetInt("Lang");
	
	// A saved Volume of 0 unchecks both toggles; any other value checks them.
	if(Global.Volume == 0)
	{
	VolumeRU.isOn = false;
	VolumeEN.isOn = false;
	}
	else
	{
	VolumeRU.isOn = true;
	VolumeEN.isOn = true;
	}
	
	
		
	// Lang 1 flips RuLang from the animator's starting value; other values leave it alone.
	if(Global.Lang == 1)
	{
	_animator.enabled = true;
	bool IsOpenState = _animator.GetBool("RuLang");
	_animator.SetBool ("RuLang", !IsOpenState);
	}
	
	
	
	
	PriceSandCheck = PlayerPrefs.GetInt("PriceSandCheck");
	PriceLuchCheck = PlayerPrefs.GetInt("PriceLuchCheck");
	
	
		MaxScore.GetComponent<Text>();
		MaxScore.text = "Max Score :" + Global.MaxScore;
		
		MaxScoreRU.GetComponent<Text>();
		MaxScoreRU.text =  "Лучший результат:" + Global.MaxScore;
	}
	public void Update()
	{
	m = Global.Money;
	
	CreditRU.text = "Кредиты:" + Global.Money;
	CreditENG.text = "Credits:" + Global.Money;
	
	// Audio is unmuted only at 1 and muted only at 0; any other value leaves mute as it was.
	if(Global.Volume == 1)
	{
	audio.mute = false;
	}
	
	if(Global.Volume == 0)
	{
	audio.mute = true;
	}
	}
	
	public void BattleMenuLoad()
	{
	_animator.enabled = true;
	bool IsOpenState = _animator.GetBool("IsOpen");
	// IsOpen is toggled, not set, so each call flips the menu and two calls cancel out.
	_animator.SetBool ("IsOpen", !IsOpenState);
	// Owned items are set, not flipped, to their bought state each time this handler runs.
	if(PriceLuchCheck == 1)
	{
	_animator.enabled = true;
	_animator.SetBool ("BuyLuchs", true);
	}
	if(PriceSandCheck == 1)
	{
	_animator.enabled = true;
	_animator.SetBool ("BuySand", true);
	}
	}
	
	/// <summary>
	/// Checking one tank toggle unchecks the other and saves Tank 1 here or 2 in the Luchs handler.
	/// Unchecking does nothing, so Global.Tank keeps its last value. The RU handlers do the same
	/// for the Russian toggles.
	/// </summary>
	public void SelectTankelc()
	{
	if (ElcT.isOn == true)
	{
		if (LuchsT.isOn == true) {
				LuchsT.isOn = false;
		}
		 Global.Tank = 1;
		 
		  PlayerPrefs.SetInt("Tank", Global.Tank);
	    PlayerPrefs.Save();
	}
	
	}
	public void SelectTankluchs()
	{
	if (LuchsT.isOn == true)
	{
		if (ElcT.isOn == true) {
				ElcT.isOn = false;
		}
		 Global.Tank = 2;
		 
		  PlayerPrefs.SetInt("Tank", Global.Tank);
	    PlayerPrefs.Save();
	}
	
	}
	
	//RUSSIAN TANKS
	public void SelectTankelcRU()
	{
	if (ElcTRU.isOn == true)
	{
		if (LuchsTRU.isOn == true) {
				LuchsTRU.isOn = false;
		}
		 Global.Tank = 1;
		 
		  PlayerPrefs.SetInt("Tank", Global.Tank);
	    PlayerPrefs.Save();
	}
	
	}
	public void SelectTankluchsRU()
	{
	if (LuchsTRU.isOn == true)
	{
		if (ElcTRU.isOn == true) {
				ElcTRU.isOn = false;
		}
		 Global.Tank = 2;
		 
		  PlayerPrefs.SetInt("Tank", Global.Tank);
	    PlayerPrefs.Save();
	}
	
	}
	
	//RUSSIAN TANKS
	
	public void BuyLuchs()
	{
	
	// Buys only once. With less than 750 the flag stays 0 and nothing is deducted, but the
	// unchanged values are still saved. Example: 1000 credits become 250, and BuyLuchs flips.
	if(PriceLuchCheck < 1)
	{
	if(Global.Money < 750) 
	{
	Debug.Log("Hello Bitch");
	}
	else
	{
	PriceLuchCheck = 1;
	}
	if(PriceLuchCheck == 1)
	{
	Global.Money -= 750;
	_animator.enabled = true;
	bool IsBuyState = _animator.GetBool("BuyLuchs");
	_animator.SetBool ("BuyLuchs", !IsBuyState);
	}
	
	PlayerPrefs.SetInt("PriceLuchCheck", PriceLuchCheck);
	PlayerPrefs.SetInt("Money",Global.Money);
	PlayerPrefs.Save();
	}
	
	else
	{
	Debug.Log("Hello");
	}
	
	}
	
	
	/// <summary>
	/// Same exclusive-pair pattern as the tank toggles, saving Map 1 for green and 2 for sand.
	/// </summary>
	public void SelectMapGreen()
	{
	if (GreenM.isOn == true)
	{
		if (SandM.isOn == true) {
				SandM.isOn = false;
		}
		 Global.Map = 1;
		 
		  PlayerPrefs.SetInt("Map", Global.Map);
	    PlayerPrefs.Save();
	}
	
	}
	public void SelectMapSand()
	{
	if (SandM.isOn == true)
	{
		if (GreenM.isOn == true) {
				GreenM.isOn = false;
		}
		 Global.Map = 2;
		 
		  PlayerPrefs.SetInt("Map", Global.Map);
	    PlayerPrefs.Save();
	}
	
	}
	
	//RUSSIAN MAPS
	public void SelectMapGreenRU()
	{
	if (GreenMRU.isOn == true)
	{
		if (SandMRU.isOn == true) {
				SandMRU.isOn = false;
		}
		 Global.Map = 1;
		 
		  PlayerPrefs.SetInt("Map", Global.Map);
	    PlayerPrefs.Save();
	}
	
	}
	public void SelectMapSandRU()
	{
	if (SandMRU.isOn == true)
	{
		if (GreenMRU.isOn == true) {
				GreenMRU.isOn = false;
		}
		 Global.Map = 2;
		 
		  PlayerPrefs.SetInt("Map", Global.Map);
	    PlayerPrefs.Save();
	}
	
	}
	//RUSSIAN MAPS

	
	public void SandBuy()
	{
	// Buys only once, for 500; with less, nothing changes or is saved. Example: 600 credits become
	// 100.
	if(PriceSandCheck < 1)
	{
	if(Global.Money < 500)
	{
	Debug.Log("!");
	}
	else
	{
	PriceSandCheck = 1;
	if(PriceSandCheck == 1)
	{
	Global.Money -= 500;
	}
	_animator.enabled = true;
	bool IsBuyState = _animator.GetBool("BuySand");
	_animator.SetBool ("BuySand", !IsBuyState);
	
	PlayerPrefs.SetInt("Money",Global.Money);
	PlayerPrefs.SetInt("PriceSandCheck", PriceSandCheck); 
	
	PlayerPrefs.Save();
	}
	}
	}
	
	/// <summary>
	/// Any Global.Tank other than 1 or 2 loads no scene.
	/// </summary>
	public void LoadGame()
	{
	if(Global.Tank == 1)
	{
	Application.LoadLevel("test");
	}
	if(Global.Tank == 2)
	{
	Application.LoadLevel("test rot");
	}
	}
	
	public void AchieveMenu()
	{
	_animator.enabled = true;
	
	bool AchieveState = _animator.GetBool("AchieveOpen");
	_animator.SetBool ("AchieveOpen", !AchieveState);
	
	}
	
	public void GoogleLoginNO()
	{
	_animator.enabled = true;
	
	bool GoogleState = _animator.GetBool("GoogleLoginAnim");
	_animator.SetBool ("GoogleLoginAnim", !GoogleState);
	
	}
	
	
	
	
	
	/// <summary>
	/// Both language handlers flip RuLang rather than set it, so two calls in a row leave it where
	/// it started. Lang is saved as 1 here and as 0 in the English handler.
	/// </summary>
	public void LanguageSelectRUS()
	{
	_animator.enabled = true;
	
	bool LangRus = _animator.GetBool("RuLang");
	_animator.SetBool ("RuLang", !LangRus);
	
	Global.Lang = 1;
	
	PlayerPrefs.SetInt("Lang", Global.Lang);
	
	    PlayerPrefs.Save();
	}
	
	public void LanguageSelectENG()
	{
	_animator.enabled = true;
	
	bool LangRus = _animator.GetBool("RuLang");
	_animator.SetBool ("RuLang", !LangRus);
	
	Global.Lang = 0;
	PlayerPrefs.SetInt("Lang", Global.Lang);
	
	    PlayerPrefs.Save();
	}
	/// <summary>
	/// Copies the English toggle's state onto the Russian copy and saves 1 for on and 0 for off;
	/// VolumeRUS does the mirror image.
	/// </summary>
	public void VolumeENG()
	{
	if(VolumeEN.isOn)
	{
	
	 VolumeRU.isOn = true;
	
	 Global.Volume = 1;
		 
		  PlayerPrefs.SetInt("Volume", Global.Volume);
	    PlayerPrefs.Save();
	}
	else
	{
	 VolumeRU.isOn = false;
	Global.Volume = 0;
		 
		  PlayerPrefs.SetInt("Volume", Global.Volume);
	    PlayerPrefs.Save();
	}
	
	}
	public void VolumeRUS()
	{
	if(VolumeRU.isOn)
	{
	
	 VolumeEN.isOn = true;
	
	 Global.Volume = 1;
		 
		  PlayerPrefs.SetInt("Volume", Global.Volume);
	    PlayerPrefs.Save();
	}
	else
	{ 
	 VolumeEN.isOn = false;
	Global.Volume = 0;
		 
		  PlayerPrefs.SetInt("Volume", Global.Volume);
	    PlayerPrefs.Save();
	}
	
	}
	
	
	
	
	
	/// <summary>
	/// Opens a store search through the platform's URL handler.
	/// </summary>
	public void MyApp()
	{
	Application.OpenURL("market://search?q=pub:TORTERIA Interactive");
	}
	
	
	/// <summary>
	/// Saves Lang once more before quitting.
	/// </summary>
	public void ExitGame()
	{
	PlayerPrefs.SetInt("Lang", Global.Lang);
	    PlayerPrefs.Save();
	Application.Quit();
	}
	
}
