/*
 * Keeps this object alive across scene loads and drives Google Mobile Ads: a bottom banner is
 * requested one second after Start, while an interstitial is loaded and later shown according to
 * the counter G, which Luchsrotate raises on each death and Update polls every frame.
 */
using System.Security.Cryptography;
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using UnityEngine.SocialPlatforms;


public class ADS : MonoBehaviour
{

	
public InterstitialAd interstitial;
public BannerView smartbanner;
		
public int G;
public int adsmeter;
public string adUnitId = "ca-app-pub-0000000000000000/0000000000";
private string bannerId = "ca-app-pub-0000000000000000/1111111111";

 void Awake() {

   
	}



// Use this for initialization
	void Start ()
	{
		
		DontDestroyOnLoad(gameObject);
		
       InvokeRepeating("LoadBanner", 1f, 0f);
    
	}

	// Update is called once per frame
	void Update ()
	{	
		Interstitial();
		
	}
	
	
	public void LoadBanner() {
		smartbanner = new BannerView(bannerId, AdSize.Banner, AdPosition.Bottom);
        
        // Create an empty ad request.
        var request = new AdRequest.Builder().Build();
        smartbanner.LoadAd(request);
      
	}
	public void LoadIntBanner(){
		if (interstitial != null) {
			interstitial.Destroy();
		}
		interstitial = new InterstitialAd(adUnitId);
		 // Create an empty ad request.
        var request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);
	}
	public void ShowIBanner() {
	  if (interstitial.IsLoaded()) {
            interstitial.Show();
            

        }
	}
	/// <summary>
	/// There are two stages, tracked by adsmeter: the 8th death loads the interstitial and the 11th
	/// shows it if it is ready. Then both counters reset, so ShowIBanner only runs after a load.
	/// </summary>
	public void Interstitial() {
		 if (G == 8 && adsmeter == 0) { LoadIntBanner();  adsmeter = adsmeter+1; }
		if (G > 10 && adsmeter == 1) { ShowIBanner(); G = 0; adsmeter = 0;}
	}
		
	
	}
