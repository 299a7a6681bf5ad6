/*
 * Flies an enemy plane in one of two modes chosen by samolet. In pursuit it eases its speed toward
 * sambrz, steers toward the object named cilj and, within bliz units, sends "udar" 20 to the
 * Player and removes itself. Otherwise it circles at turn rate okr, banks the ado child and steers
 * back toward the "zero"-tagged object when far away. dr and gr, restarted whenever a is 0, pick a
 * new okr after 1 to 8 s and open a 3 s window for the 500-unit steering. udar and
 * OnCollisionEnter destroy it and report the kill to the Player and spawn.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class avion : MonoBehaviour {
	public float brz=50;
	public Transform targ;
	public int zivot=10;
	public GameObject dim;
	public Transform raspad;
	public Transform raspad1;
	public Transform player;
	public Transform ado;
	public float okr=20;
	public int a;
	public float damping = 1.2f;
	public bool samolet=true;
	public bool colider=true;
	public int dd;
	public int kk;
	public string cilj="cilj";
	public float vis=25;
	public float bliz=30;
	public GameObject spawn;
	public float sambrz=50f;
	private int sam;
	private int pao;
	public IEnumerator Start () {                             
    spawn=GameObject.Find("spawn");
	Vector3 upos=transform.position;
	upos.y = vis;
	transform.position = upos;
	// Random.Range with ints excludes the upper bound, so the heading offset is -15 to 14 degrees.
	int srk=Random.Range(-15,15);
	targ=GameObject.Find(cilj).transform;
	player=GameObject.FindGameObjectWithTag("Player").transform;
	Vector3 eulerAngles=transform.localEulerAngles;
	eulerAngles.y=transform.localEulerAngles.y+srk;
	transform.localEulerAngles=eulerAngles;
	// dd stays 0 for the first 20 s.
	yield return new WaitForSeconds(20);
	dd=1;
	}

	public void Update () {
	if (samolet==true)
	{
	brz=Mathf.Lerp(brz,sambrz,Time.deltaTime*2);
	transform.Translate(0, 0, brz * Time.deltaTime);

	Quaternion rotation = Quaternion.LookRotation(targ.position - transform.position);
	transform.rotation = 
	Quaternion.Slerp(transform.rotation, rotation, (3*Time.deltaTime)*damping);
	if ((targ.position - transform.position).magnitude<(bliz))
	{
	player.SendMessage("udar", 20);
	Destroy(gameObject);
	// Only the default cilj spawns raspad1; other targets remove the plane without it.
	if (cilj=="cilj")
	Instantiate(raspad1, transform.position, transform.rotation);
	}
	}
	else
	{
	transform.Translate(0, 0, brz * Time.deltaTime);
	float x=Mathf.Lerp(ado.localEulerAngles.z,-okr,Time.deltaTime);
	Vector3 eulerAngles=ado.localEulerAngles;
	eulerAngles.z=x;
	ado.localEulerAngles=eulerAngles;
	transform.Rotate(0, okr * Time.deltaTime, 0);	
	// The lookup repeats every frame, so the circling centre follows whichever "zero"-tagged
	// object is found.
	targ=GameObject.FindGameObjectWithTag("zero").transform;
	if ((targ.position - transform.position).magnitude>(1000))
	{
	Quaternion rotation = Quaternion.LookRotation(targ.position - transform.position);
	transform.rotation = 
	Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
	}
	// Between 500 and 1000 units it steers back at half damping, and only while gr keeps kk at 0.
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
	// After the 20 s set in Start, coming within 200 units switches back to pursuit of cilj.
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
	public void udar (int riba) {
		zivot -= riba;
		// With the default zivot of 10, the first hit of any size already turns on dim.
		if (zivot<=18) dim.active=true;
		// pao marks the kill, so a second hit or a collision before the deferred Destroy reports none.
		if (zivot<=0 && pao==0)
		{
		pao=1;
		Destroy(gameObject);
		// Instantiate after Destroy can still read this transform because Destroy takes effect
		// only after the current frame's updates.
		Instantiate(raspad, transform.position, transform.rotation);
		player.SendMessage("brojac", 1);
		GameObject.FindGameObjectWithTag("okret").SendMessage("ResetJoystick");
		spawn.SendMessage("pogodak", 1);
		}
	}


	/// <summary>
	/// After 1 to 8 s this clears a, so the next Update restarts dr and gr together with a fresh
	/// okr between -40 and 40 degrees per second.
	/// </summary>
	public IEnumerator dr () {
	float w=Random.Range(1f,8f);
	yield return new WaitForSeconds(w);
	a=0;
	okr=Random.Range(-40f, 40f);
	}
	public void OnCollisionEnter() {
	if (colider == true && pao==0)
		{ 
			pao=1;
			Destroy(gameObject);
			Instantiate(raspad1, transform.position, transform.rotation);
			spawn.SendMessage("pogodak", 1);
			player.SendMessage("brojac", 1);
		}

	}
}
