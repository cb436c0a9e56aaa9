using UnityEngine;

/// <summary>
/// Static state shared across scenes, loaded from and saved to PlayerPrefs by the scripts that use
/// it.
/// </summary>
public class Global : MonoBehaviour
{
     public static int Money;
      public static int Tank;
     public static int Map;
     public static int Music;
      public static int Volume;
      public static int Lang;
      public static int MaxScore;
	public static int Death;
	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	
	
	
}
