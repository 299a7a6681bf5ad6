/*
 * Lets the player draw dots by holding the left mouse button over a sveska-tagged object, then
 * grades the drawing when the green button is pressed. Update fits centar to the dots' mean and
 * bounding box, fafa sends kraj to dots near slovo1 objects, and fala counts the dots left. Update
 * then starts kra on success or dr on retry. Integer flags set by OnGUI and coroutines pass
 * control to Update on a later frame.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

[Serializable]
public class arapcist : MonoBehaviour {
	
	public Texture tex,dij;
	public GameObject z;
	public Transform linija;
	public int br;
	public Transform zpoz;
	public GUISkin skin;
	public AudioClip bravo,ponovo,zsam;
	public float linbr, linbr1;
	public int lili;
	public float haha=3.5f,uspeh;
	
	
	
	public Transform centar;
	
	
	public GameObject sveskacista;
	
	int zel,did,pogodak,dugme;
	float pozx,pozy;
	int zsa,zsa1;
	float xmin,xmax,ymin,ymax;
	
	public float yyy;
	int rez;
	
	IEnumerator Start () {
		animation.Stop();
		audio.Stop();
		yield return new WaitForSeconds (0.2f);
		animation.Play("zsam");
		audio.PlayOneShot(zsam, 1);
		zsa1=1;
		
	}
	
	void Update () {
		
		// One dot is spawned per frame while the left button is held over a sveska-tagged collider
		// within 100 units.
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit = new RaycastHit() ;
	if (Physics.Raycast (ray, out hit, 100 ) &&  (Input.GetMouseButton(0)) &&  (hit.transform.tag == "sveska" )) {
			Instantiate(linija,hit.point,linija.rotation);
			
			
		}	
		if (zsa==1)
			{
			zsa=0;
			// Each measurement starts from empty sums and inverted bounds (min 3, max -3), so the
			// first dot sets both.
			pozx=0;
			pozy=0;
			xmin=3;
			xmax=-3;
			ymin=3;
			ymax=-3;
			GameObject[] lin = GameObject.FindGameObjectsWithTag("linija");
			foreach(GameObject i in lin)
				{
				pozx=pozx + i.transform.position.x;
				pozy=pozy + i.transform.position.y;
				}
			// Dots at x = 0, 1 and 2 sum to 3, so centar moves to x = 1.
			Vector3 cpoz=centar.position;
			cpoz.x=pozx/lin.Length;
			centar.position=cpoz;
			cpoz=centar.position;
			cpoz.y=pozy/lin.Length;
			centar.position=cpoz;
			foreach(GameObject i in lin)
				{
				if (i.transform.position.x<xmin) xmin=i.transform.position.x;
				if (i.transform.position.x>xmax) xmax=i.transform.position.x;
				// The scale is rewritten on every pass, so only the value after the last dot
				// matters.
				Vector3 scale=centar.localScale;
				// yyy keeps the raw height, which fafa uses for its hit radius.
				scale.x=(xmax-xmin)*0.068f;
				centar.localScale=scale;
				if (i.transform.position.y<ymin) ymin=i.transform.position.y;
				if (i.transform.position.y>ymax) ymax=i.transform.position.y;
				scale=centar.localScale;
				scale.y=(ymax-ymin)*0.07f;
				centar.localScale=scale;
				yyy=ymax-ymin;
				}
			
			
			
			
			
			StartCoroutine(fafa());
		
			}
		
		
    // Passing needs under 4% of the first count left and over 45 dots: 100 dots with 3 left
    // passes, and 5 left retries.
    if (rez==1)
		{
		haha=linbr1/linbr;
		if ((linbr1/linbr<0.04f) && linbr>45)
			{
			animation.Play("bravo");
			audio.PlayOneShot(bravo, 1);
			StartCoroutine(kra());
			pogodak=1;
			}
		else
			{
			 z.active=false;
			StartCoroutine(dr());
			
			}
		rez=0;
		}
  }
  
  IEnumerator kra()
	{
	zel=0;
	yield return new WaitForSeconds(3.3f);
	animation.CrossFade("idle");
	yield return new WaitForSeconds(3.3f);
	did=0;
	animation.Play("zsam");
	audio.PlayOneShot(zsam, 1);
	yield return new WaitForSeconds(3.3f);
	zsa1=1;
	sveskacista.active=true;
	
	} 
 /// <summary>
 /// Clearing lili makes the next fafa record a fresh linbr.
 /// </summary>
 IEnumerator dr()
	{	
	
	yield return new WaitForSeconds(2);
	animation.Play("ponovo");
	audio.PlayOneShot(ponovo, 1);
	yield return new WaitForSeconds(8);
	z.active=true;
	lili=0;
	dugme=0;
	}
 
 /// <summary>
 /// dij is shown and z hidden only if Update has set pogodak in the 3.2 s meanwhile.
 /// </summary>
 IEnumerator gogo()
	{
	yield return new WaitForSeconds(0.1f);
	GameObject[] lin1 = GameObject.FindGameObjectsWithTag("linija");
	foreach ( GameObject i in lin1 )
		if (i) i.SendMessage( "kraj1" );
	yield return new WaitForSeconds(3.1f);
	if (pogodak==1)
		{
		did=1;
		z.active=false;
		}
	
	}
 
  /// <summary>
  /// The radius scales with drawing height: yyy = 1 gives 0.062 × 2.1 = 0.1302. linbr is kept from
  /// the first pass until dr clears lili.
  /// </summary>
  IEnumerator fafa()
	{
		yield return new WaitForSeconds(0.1f);
		GameObject[] lin = GameObject.FindGameObjectsWithTag("linija");
		GameObject[] slo = GameObject.FindGameObjectsWithTag("slovo1");
		if (lili==0)
			{
			linbr=lin.Length;
			lili=1;
			}
		foreach(GameObject i in lin)
			{
			foreach(GameObject j in slo)
				{
				if ((i.transform.position-j.transform.position).magnitude<0.062f*(yyy*2.1f))
					i.SendMessage("kraj");
				}
			}
	
	}
  /// <summary>
  /// Counting 0.2 s after the button lets fafa's 0.1 s pass send kraj first. Raising zsa again
  /// makes Update measure once more.
  /// </summary>
  IEnumerator fala()
	{
		yield return new WaitForSeconds(0.2f);
		GameObject[] lin = GameObject.FindGameObjectsWithTag("linija");
		linbr1=lin.Length;
		yield return new WaitForSeconds(0.1f);
		haha=linbr1/linbr;
		rez=1;
		StartCoroutine(gogo());
		zsa=1;	
	}
 
 
  void OnGUI () {
  GUI.skin=skin;
  GUI.DrawTexture(new Rect (0,0,Screen.width,Screen.height), tex);
  
  if (did==1) GUI.DrawTexture(new Rect (Screen.width/3,Screen.height/3,Screen.width/3,Screen.height/3), dij);
  
 if (zsa1==1)
  if (GUI.Button(new Rect (Screen.width/20,2.6f*Screen.height/4,Screen.height/4,Screen.height/4), "","zeleno" ))
    {
    zsa=1;
	StartCoroutine(fala());
    
    }
  
  }
    
}
