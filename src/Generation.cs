/*
 * Builds the whole level once in Start and does nothing afterwards. One loop stacks everything
 * upward along y: decorations, side terrain for the chosen map, a random obstacle with a cibe at
 * the same spot on every pass, and smoke on both sides.
 */
using UnityEngine;


public class Generation : MonoBehaviour
{
	public Transform prefab1;
	public Transform prefab2;
	public Transform prefab3;
	public Transform prefab4;
	
	public Transform cibe;
	
	public Transform terr;
	public Transform dec;
	public Transform terrs;
	
	public Transform SmokeTiger;
	public Transform SmokeKV2;
	public GameObject Greensrart;
	public GameObject Sandmap;
	
	public float minX;
	public float maxX;
	public float maxY;
	public float minY;
	public float minZ;
	public float maxZ;
	public float minp;
	public float maxp;
	
	public float x ;
	public float y ;
	public float z ;
	public float p;
	
	public float dy;
	public float dx;
	   public float mindx;
    public float maxdx;
    public float mindy;
    public float maxdy;
    
    public float smxRight;
	public float smyRight;
	
	public float smx;
	public float smy;
	
	
	public GameObject elc;
	public GameObject luch;

	
	public GameObject mt;
	
	// Use this for initialization
	
	void Start ()
	{
		Global.Map = PlayerPrefs.GetInt ("Map"); 
		Global.Tank = PlayerPrefs.GetInt ("Tank"); 
		// i advances by 2 per pass, so it takes the even values 0 to 546, which is 274 passes. The
		// i < N limits below therefore halve their counts: i < 150 gives 75 decorations.
		for (int i = 0; i < 547; i++, i++) {
			
			x = Random.Range(minX, maxX);
			y = Random.Range(minY, maxY);
			z = Random.Range(minZ, maxZ);
			
            dx = Random.Range(mindx, maxdx);
            dy = Random.Range(mindy, maxdy);
            
            // The int overload excludes the max, so smx runs from -25 to 4 and smxRight from 54 to
            // 69, while Range(1, 1) always gives 1.
            smx = Random.Range(-25, 5);
            smy = Random.Range(1, 1);
            
             smxRight = Random.Range(54, 70);
            smyRight = Random.Range(1, 1);
			// These are reset on every pass, so p is always drawn from 0 to 4 whatever the
			// inspector holds.
			minp = 0;
			maxp = 4;
			p = Random.Range(minp, maxp);
			
			 if (i < 150)
            {
                Instantiate(dec, new Vector3(dy, i * 35 + dx, 1), Quaternion.identity);
            }
			
			// Map 1 and Map 2 each enable their own background and destroy the other; any other
			// value places no side terrain. The 155 tiles per side run from y 20 to y 6180.
			if (Global.Map == 1)
            {
                Greensrart.SetActive(true);
                Destroy(Sandmap);
                if (i < 310)
                {
                    Instantiate(terr, new Vector3(-10, i * 20 + 20, 2), Quaternion.identity);
                }
                
                  if (i < 310)
                {
                    Instantiate(terr, new Vector3(45, i * 20 + 20, 2), Quaternion.identity);
                }
            }

            if (Global.Map == 2)
            {
                Sandmap.SetActive(true);
                Destroy(Greensrart);
                if (i < 310)
                {
                    Instantiate(terrs, new Vector3(-10, i * 20 +20, 2), Quaternion.identity);
                }
                
                if (i < 310)
                {
                    Instantiate(terrs, new Vector3(45, i * 20 +20, 2), Quaternion.identity);
                }
            }
		
		
			
			// y is used as the horizontal coordinate and x as jitter on the 11-unit vertical step.
			// p picks one of four prefabs in equal quarter ranges, so p 2.7 gives prefab3.
			if (p >= 0 && p < 1) {
				Instantiate(prefab1, new Vector3(y, i * 11 + x, 0), Quaternion.Euler(0, 0, z));
			}
			if (p >= 1 && p < 2) {
				Instantiate(prefab2, new Vector3(y, i * 11 + x, 0), Quaternion.Euler(0, 0, z));
			}
			if (p >= 2 && p < 3) {
				Instantiate(prefab3, new Vector3(y, i * 11 + x, 0), Quaternion.Euler(0, 0, z));
			}
			if (p >= 3 ) {
				Instantiate(prefab4, new Vector3(y, i * 11 + x, 0), Quaternion.Euler(0, 0, z));
			}
		
			Instantiate(cibe, new Vector3(y, i * 11 + x, 0), Quaternion.identity);



		// Smoke is chosen by p > 1 rather than by the prefab bands, so p 1.5 places prefab2 but
		// KV2 smoke. This gives 45 smoke pieces per side.
		if (i < 90) {
		if (p > 1)
			{
			
            Instantiate(SmokeKV2, new Vector3(smx, i * 80 + smy, 1), Quaternion.Euler(0, 0, z));
			} else
			{
			
            Instantiate(SmokeTiger, new Vector3(smx, i * 80 + smy, 1), Quaternion.Euler(0, 0, z));
			}

		}
		if (i < 90) {
		if (p > 1)
			{
			
            Instantiate(SmokeKV2, new Vector3(smxRight, i * 120 + smyRight, 1), Quaternion.Euler(0, 0, z));
    
			} else
			{
			
            Instantiate(SmokeTiger, new Vector3(smxRight, i * 120 + smyRight, 1), Quaternion.Euler(0, 0, z));
       	
			}

		}
		
		
		}

	}

	
	
	// Update is called once per frame
	void Update ()
	{
		
		
	}
	
	
}
