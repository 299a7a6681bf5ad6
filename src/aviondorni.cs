/*
 * Flies a bomber form of the two-mode plane. In pursuit it eases its speed toward 50 and flies
 * straight along its heading. The first time its z position drops below -100, it starts napad.
 * napad enables cam, drops four bomba copies 0.4 s apart, disables cam and sends "udar" 20 to the
 * Player. Circling banks the avion child, turns at okr and steers back toward the "zero" object
 * when far.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class aviondorni : MonoBehaviour {
	public float brz=50;
	public Transform targ;
	public int zivot=10;
	public GameObject dim;
	public Transform raspad;
	public Transform raspad1;
	public Transform player;
	public Transform avion;
	public float okr=20;
	public int a;
	public float damping = 1.2f;
	public bool samolet=true;
	public bool colider=true;
	public int dd;
	public int kk;
	public string cilj="cilj";
	private int sam;
	public float vis=25;
	public GameObject spawn;
	public Transform cam;
	public Transform bomba;
	private int ddd;
	private int pao;
	public IEnumerator Start () {                             
	spawn=GameObject.Find("spawn");
	Vector3 upos=transform.position;
	upos.y = vis;
	transform.position = upos;
	int srk=Random.Range(-15,15);
	targ=GameObject.Find(cilj).transform;
	player=GameObject.FindGameObjectWithTag("Player").transform;
	Vector3 eulerAngles=transform.localEulerAngles;
	eulerAngles.y=transform.localEulerAngles.y+srk;
	transform.localEulerAngles=eulerAngles;
	yield return new WaitForSeconds(20);
	dd=1;
	}
	public IEnumerator napad () {
	// Setting ddd before the first yield keeps Update from starting napad again during its 1.6 s
	// run.
	ddd=1;
	cam.active=true;
	Instantiate(bomba, transform.position, transform.rotation);
	yield return new WaitForSeconds(0.4f);
	Instantiate(bomba, transform.position, transform.rotation);
	yield return new WaitForSeconds(0.4f);
	Instantiate(bomba, transform.position, transform.rotation);
	yield return new WaitForSeconds(0.4f);
	Instantiate(bomba, transform.position, transform.rotation);
	yield return new WaitForSeconds(0.4f);
	cam.active=false;
	// The Player is damaged 1.6 s after the first bomb, whatever the bombs hit.
	player.SendMessage("udar", 20);
	}

	public void Update () {
	if (samolet==true)
	{
	// The target speed is fixed at 50, so brz eases back to 50 after any outside change.
	brz=Mathf.Lerp(brz,50,Time.deltaTime*2);
	transform.Translate(0, 0, brz * Time.deltaTime);
	Quaternion rotation = Quaternion.LookRotation(targ.position - transform.position);


	// Only the world z coordinate is tested; x and height do not matter.
	if ((transform.position.z<(-100)) && (ddd==0))
		StartCoroutine(napad());

	}
	else
	{
	transform.Translate(0, 0, brz * Time.deltaTime);
	float x=Mathf.Lerp(avion.localEulerAngles.z,-okr,Time.deltaTime);
	Vector3 eulerAngles=avion.localEulerAngles;
	eulerAngles.z=x;
	avion.localEulerAngles=eulerAngles;
	transform.Rotate(0, okr * Time.deltaTime, 0);	
	targ=GameObject.FindGameObjectWithTag("zero").transform;
	// Beyond 1000 units it always steers back at full damping, and the 500-unit check below adds a
	// gentler pull.
	if ((targ.position - transform.position).magnitude>(1000))
	{
	Quaternion rotation = Quaternion.LookRotation(targ.position - transform.position);
	transform.rotation = 
	Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
	}
	if ((targ.position - transform.position).magnitude>(500))
	if (kk==0)
	{
	Quaternion rotation = Quaternion.LookRotation(targ.position - transform.position);
	transform.rotation = 
	Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * (damping/2));
	}

	}
	if (a==0)
	{
	StartCoroutine(dr());
	a=1;
	StartCoroutine(gr());
	}
	// Once dd is set, coming within 200 units of targ returns the plane to pursuit. In circling
	// mode, targ is the "zero" object.
	if ((targ.position - transform.position).magnitude<(200))
	if (dd==1)
	{
	samolet=true;
	targ=GameObject.Find(cilj).transform;
	}
	}
	public IEnumerator gr () {
	kk=0;
	yield return new WaitForSeconds(3);
	kk=1;
	}
	/// <summary>
	/// Each call subtracts riba. pao keeps a repeat hit from reporting a second kill before the
	/// object is gone.
	/// </summary>
	public void udar (int riba) {
		zivot -= riba;
		if (zivot<=18) dim.active=true;
		if (zivot<=0 && pao==0)
		{
		pao=1;
		Destroy(gameObject);
		Instantiate(raspad, transform.position, transform.rotation);
		player.SendMessage("brojac", 1);
		GameObject.FindGameObjectWithTag("okret").SendMessage("ResetJoystick");
		spawn.SendMessage("pogodak", 1);
		}
	}
	/// <summary>
	/// Waits 1 to 8 s, then clears a so the next Update restarts both timers with a new okr.
	/// </summary>
	public IEnumerator dr () {
	float w=Random.Range(1f,8f);
	yield return new WaitForSeconds(w);
	a=0;
	okr=Random.Range(-40f, 40f);
	}
	/// <summary>
	/// A collision only spawns raspad1; unlike udar, it sends no brojac or pogodak.
	/// </summary>
	public void OnCollisionEnter() {
	if (colider == true && pao==0)
		{ 
			pao=1;
			Destroy(gameObject);
			Instantiate(raspad1, transform.position, transform.rotation);
		}

	}
}
