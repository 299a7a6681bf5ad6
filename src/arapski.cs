/*
 * Runs a two-phase letter exercise on the same dot drawing as arapcist. After an intro, the first
 * green button turns slovo2 objects into slovo and raises br, so Update sends kraj to dots within
 * a fixed 0.055 of them and fa counts the rest. On success kra starts phase two, where the second
 * button turns slovo into visible slovo1, Update fits centar to the dots and fafa tests them with
 * a height-scaled radius. That measurement sets prazno, so the next success in kra bumps the saved
 * slovo counter and loads arappocetak.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

[Serializable]
public class arapski : MonoBehaviour {
	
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
	float xmin=3,xmax=-3,ymin=3,ymax=-3;
	int prazno;
	public float yyy;
	int rez;
	/// <summary>
	/// z is shown after 12 s but can only be drawn on 12 s later, when it is tagged sveska and zel
	/// enables the first button.
	/// </summary>
	IEnumerator Start () {
		animation.Stop();
		audio.Stop();
		yield return new WaitForSeconds (0.2f);
		animation.Play();
		audio.Play();
		yield return new WaitForSeconds (12);
		z.active=true;
		yield return new WaitForSeconds (12);
		z.tag="sveska";
		zel=1;
		animation.CrossFade("idle");
	}
	
	void Update () {
		
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit = new RaycastHit() ;
	if (Physics.Raycast (ray, out hit, 100 ) &&  (Input.GetMouseButton(0)) &&  (hit.transform.tag == "sveska" )) {
			Instantiate(linija,hit.point,linija.rotation);
			
		}	
		// Bounds and sums are not reset here; the phase-two button resets them just before raising
		// zsa.
		if (zsa==1)
			{
			zsa=0;
			prazno=1;
			GameObject[] lin = GameObject.FindGameObjectsWithTag("linija");
			foreach(GameObject i in lin)
				{
				pozx=pozx + i.transform.position.x;
				pozy=pozy + i.transform.position.y;
				}
			foreach(GameObject i in lin)
				{
				if (i.transform.position.x<xmin) xmin=i.transform.position.x;
				if (i.transform.position.x>xmax) xmax=i.transform.position.x;
				Vector3 scale=centar.localScale;
				scale.x=xmax-xmin;
				centar.localScale=scale;
				if (i.transform.position.y<ymin) ymin=i.transform.position.y;
				if (i.transform.position.y>ymax) ymax=i.transform.position.y;
				scale=centar.localScale;
				scale.y=ymax-ymin;
				centar.localScale=scale;
				yyy=ymax-ymin; 
				// centar sits at the bottom-left corner (xmin, ymin) with the unscaled span as its
				// scale: dots from x = -1 to 1 give x = -1 and scale 2.
				Vector3 cpoz=centar.position;
				cpoz.x=xmin;
				centar.position=cpoz;
				cpoz=centar.position;
				cpoz.y=ymin;
				centar.position=cpoz;
				
				}
			
			
			StartCoroutine(fafa());
		
			}
		  
		  
		  
		  
		  
		  
		  
		  
		  // br is raised by the first button. The 0.055 radius is fixed, and each match also adds
		  // to uspeh.
		  if (br==1)
			{
			br=0;
			StartCoroutine(fa());
			GameObject[] lin = GameObject.FindGameObjectsWithTag("linija");
			GameObject[] slo = GameObject.FindGameObjectsWithTag("slovo");
			if (lili==0)
				{
				linbr=lin.Length;
				lili=1;
				}
			foreach(GameObject i in lin)
				{
				foreach(GameObject j in slo)
					{
					if (((i.transform.position-j.transform.position).magnitude<0.055f))
						{
						
						uspeh+=1;
						i.SendMessage("kraj");
						
						}	
					}
					
				}
			}
			
			
			
			
			
			if (rez==1)
			{
			haha=linbr1/linbr;
			// The dot threshold here is 23: 30 dots with 1 left gives 0.033 and passes.
			if ((linbr1/linbr<0.04f) && linbr>23)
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
					{
					uspeh+=1;
					i.SendMessage("kraj");
					}
				}
			}
		yield return new WaitForSeconds(0.1f);
		StartCoroutine(gr());	
	}
  
   
  IEnumerator kra()
	{
	zel=0;
	yield return new WaitForSeconds(3.3f);
	animation.CrossFade("idle");
	// prazno is 0 only before the first measurement, so phase-one success leads to phase two and
	// any later success moves to the next level.
	if (prazno==0)
		{
		yield return new WaitForSeconds(3.3f);
		did=0;
		animation.Play("zsam");
		audio.PlayOneShot(zsam, 1);
		yield return new WaitForSeconds(3.3f);
		zsa1=1;
		z.active=true;
		z.SendMessage("prazno");
		
		}
	else
		{
		PlayerPrefs.SetInt ("slovo",PlayerPrefs.GetInt("slovo")+1);
		Application.LoadLevel("arappocetak");
		}
	
	}
	 
	 	 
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
 /// Sends kraj1 to all dots 0.1 s after fafa's pass, without the result check that gogo does.
 /// </summary>
 IEnumerator gr()
	{
	yield return new WaitForSeconds(0.1f);
	GameObject[] lin1 = GameObject.FindGameObjectsWithTag("linija");
	foreach ( GameObject i in lin1 )
		if (i) i.SendMessage( "kraj1" );
	}
 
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
  IEnumerator fa()
	{
		yield return new WaitForSeconds(0.2f);
		GameObject[] lin = GameObject.FindGameObjectsWithTag("linija");
		linbr1=lin.Length;
		yield return new WaitForSeconds(0.1f);
		haha=linbr1/linbr;
		rez=1;
		StartCoroutine(gogo());
	
	}
  
   /// <summary>
   /// Besides counting like fa, it hides both buttons and after a further 0.2 s parks centar at x =
   /// 15 with unit x and y scale.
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
		zel=0;
		zsa1=0;
		yield return new WaitForSeconds(0.2f);
		zel=0;
		Vector3 cpoz=centar.position;
		cpoz.x=15;
		centar.position=cpoz;
		Vector3 scale=centar.localScale;
		scale.x=1;
		centar.localScale=scale;
		scale=centar.localScale;
		scale.y=1;
		centar.localScale=scale;
	}
 
 
  
  
  void OnGUI () {
  GUI.skin=skin;
  GUI.DrawTexture(new Rect (0,0,Screen.width,Screen.height), tex);
  
  if (did==1) GUI.DrawTexture(new Rect (Screen.width/3,Screen.height/3,Screen.width/3,Screen.height/3), dij);
  
  
  
  
  
  
  

  
	 
	if (zel==1)
  if (GUI.Button(new Rect (Screen.width/20,2.6f*Screen.height/4,Screen.height/4,Screen.height/4), "","zeleno" )&& dugme==0)
    {

		GameObject[] dod = GameObject.FindGameObjectsWithTag("slovo2");
		foreach(GameObject dodd in dod)
			dodd.tag="slovo";
		  br=1;
		  dugme=1;
		  StartCoroutine(zo()); 
    
    }
    
    
    
    
    
    
   
   

  
  // Both buttons share one rectangle; after this click mo keeps it hidden for 7.4 s.
  if (zsa1==1)
  if (GUI.Button(new Rect (Screen.width/20,2.6f*Screen.height/4,Screen.height/4,Screen.height/4), "","zeleno" ))
    
    { 
		GameObject[] sl = GameObject.FindGameObjectsWithTag("slovo");
		foreach(GameObject slo in sl)
			{
			slo.tag="slovo1";
			slo.renderer.enabled=true;
			}
		 
		zsa1=0;
		
    zsa=1;
    StartCoroutine(fala());
    // Resetting to empty sums and inverted bounds here, before Update sees zsa on the next frame,
    // lets the first dot set both bounds.
    pozx=0;
    pozy=0;
    xmin=3;
    xmax=-3;
    ymin=3;
    ymax=-3;
 
    
    pogodak=0;
    StartCoroutine(mo());
    
    }
    
  
  
  }
  
  
   IEnumerator zo()
	{
	yield return new WaitForSeconds(4);
	dugme=0; 
	
	
	}
  IEnumerator mo()
	{
	
	zsa1=0;
	yield return new WaitForSeconds(0.2f);
	zsa1=0;
	yield return new WaitForSeconds(7.2f);
	zsa1=1;
	
	}
    
}
