/*
 * Runs a tracing exercise. Start replays the intro animation and audio, enables z after 12 s, then
 * 12 s later tags it "sveska" and shows the green button. Holding the mouse over that surface
 * spawns linija strokes. Pressing the button makes Update match strokes against "slovo" objects
 * and start fa, which counts the strokes that remain and sets rez. Update then grades the result,
 * leading either to kra, which loads "arappocetak", or to dr, which replays "ponovo" and
 * re-enables z.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class arapski1 : MonoBehaviour {
	public Texture tex;
	public Texture dij;
	public GameObject z;
	public Transform linija;
	public int br;
	public GUISkin skin;
	public AudioClip bravo;
	public AudioClip ponovo;
	public float linbr;
	public float linbr1;
	public int lili;
	public float haha=3.5f;
	public float uspeh;
	private int zel;
	private int did;
	private int pogodak;
	private int dugme;
	private int rez;
	public IEnumerator Start () {
	animation.Stop();
	audio.Stop();
	yield return new WaitForSeconds(0.2f);
	animation.Play();
	audio.Play();
	yield return new WaitForSeconds(12);
	z.active=true;
	yield return new WaitForSeconds(12);
	z.tag="sveska";
	zel=1;
	animation.CrossFade("idle");
	}
	public void Update () {
	Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
	RaycastHit hit;
	// While the left button is held over a "sveska"-tagged collider, this places one linija copy
	// per frame at the ray's hit point, so a drag leaves a trail.
	if (Physics.Raycast(ray, out hit, 100f) && Input.GetMouseButton(0) && hit.transform.tag=="sveska")
	Object.Instantiate(linija, hit.point, linija.rotation);
	// br is set only by the green button in OnGUI; clearing it first makes this block run once per
	// press.
	if (br==1)
	{
	br=0;
	StartCoroutine(fa());
	GameObject[] lin = GameObject.FindGameObjectsWithTag("linija");
	GameObject[] lin1=GameObject.FindGameObjectsWithTag("slovo");
	// lili is cleared only in dr, so after each retry linbr holds the stroke count from the first
	// press.
	if (lili==0)
	{
	linbr=lin.Length;
	lili=1;
	}
	foreach (GameObject u in lin)
	{
	
	foreach (GameObject r in lin1)
	{
	// A stroke counts when it lies within 0.055 units of any "slovo" object. A stroke near two
	// letters adds 2 to uspeh and gets kraj twice.
	if ( ((u.transform.position-r.transform.position).magnitude)<(0.055f))
	{
		uspeh=uspeh+1;
	u.SendMessage("kraj");
	}
	}
	}


	}
	if (rez==1)
	{

		haha=linbr1/linbr;

	// This passes only when under 4% of the strokes remain and more than 45 were drawn. For 100
	// drawn, 3 left gives 0.03 and succeeds, while 4 left gives 0.04 and retries. With no strokes,
	// linbr>45 fails, so it retries.
	if ((((linbr1/linbr)<0.04f)) && (linbr>45))
	{

	animation.Play("bravo");
	audio.PlayOneShot(bravo);
	pogodak=1;
	StartCoroutine(kra());
	}
	else
	{
	z.active=false;
	StartCoroutine(dr());
	}
	rez=0;
	}



	}
	public IEnumerator kra () {
	yield return new WaitForSeconds (3.3f);
	animation.CrossFade("idle");
	yield return new WaitForSeconds (3.3f);
	Application.LoadLevel("arappocetak");
	
	}


	public IEnumerator dr () {
	yield return new WaitForSeconds (2);
	animation.Play("ponovo");
	audio.PlayOneShot(ponovo);
	yield return new WaitForSeconds (8);
	z.active=true;
	lili=0;
	dugme=0;
	
	}
	public IEnumerator gogo () {
	yield return new WaitForSeconds (0.1f);
	GameObject[] lin1=GameObject.FindGameObjectsWithTag("linija");
	foreach (GameObject lin in lin1)
	{if (lin)
	{lin.SendMessage("kraj1");}
	}
	yield return new WaitForSeconds (3.1f);
	if (pogodak==1)
	{did=1;
	z.active=false;
	}

	}
	/// <summary>
	/// The 0.2 s wait means linbr1 counts the "linija" objects still found after the kraj messages.
	/// rez=1 hands the grading to the next Update.
	/// </summary>
	public IEnumerator fa () {
	yield return new WaitForSeconds(0.2f);
	GameObject[] lin = GameObject.FindGameObjectsWithTag("linija");
	linbr1=lin.Length;
	yield return new WaitForSeconds(0.1f);
	haha=linbr1/linbr;
	rez=1;
	StartCoroutine(gogo());

	}
	public void OnGUI () {
	GUI.skin = skin;
	GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), tex);
	if (did==1)
	GUI.DrawTexture(new Rect(Screen.width/3, Screen.height/3, Screen.width/3, Screen.height/3), dij);
	if (zel==1)
	if (GUI.Button(new Rect(Screen.width/20, 2.6f*Screen.height/4, Screen.height/4,Screen.height/4), "", "zeleno") && dugme==0)
	{ 
	br=1;
	dugme=1;
	StartCoroutine(zo());
	}

	
	}
	public IEnumerator zo () {
	yield return new WaitForSeconds(3);
	dugme=0;
	
	}
}
