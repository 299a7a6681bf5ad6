/*
 * Flies a fighter that hunts the "avion"-tagged object and shoots at it. Each frame it fires metak
 * when the target lies inside a 20-degree cone and closer than 900 units, with la limiting the
 * rate. It also turns off physics contact with every other "Enemy" object. In pursuit it steers at
 * targ and, within 30 units, damages the Player and removes itself. While circling it banks the
 * avion child and steers back when far. udar and collisions destroy it and report the kill.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class avionmersesmit : MonoBehaviour {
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
	public Transform metak;
	public GameObject spawn;
	public Transform ciljanje;
	public int zivoti=20;
	public Transform dimi;
	public float angle;
	private int samo;
	private int pao;
	public IEnumerator Start () {
	// In the "stalingrad avion" level the base height becomes 1500; elsewhere vis keeps its set
	// value.
	if (Application.loadedLevelName=="stalingrad avion")                          		
		vis=1500;
	spawn=GameObject.Find("spawn");
	// ho ranges from -50 to 49, so planes spawned together fly at different heights; for example,
	// 1500 plus -20 gives 1480.
	int ho=Random.Range(-50,50);
	Vector3 upos=transform.position;
	upos.y = (vis+ho);
	transform.position = upos;
	int srk=Random.Range(-15,15);
	targ=GameObject.FindGameObjectWithTag("avion").transform;
	player=GameObject.FindGameObjectWithTag("Player").transform;
	Vector3 eulerAngles=transform.localEulerAngles;
	eulerAngles.y=transform.localEulerAngles.y+srk;
	transform.localEulerAngles=eulerAngles;
	yield return new WaitForSeconds(20);
	dd=1;
	}
	public IEnumerator la () {
		yield return new WaitForSeconds(0.34f);
		samo=0;
	}

	public void Update () {
	Vector3 pav = (transform.forward);
	Vector3 dis = (targ.position-transform.position);

	// Vector3.Angle gives 0 to 180 degrees between the nose and the line to the target.
	angle = Vector3.Angle(dis, pav);
	if (angle<(20))
	if ((samo==0) && ((dis.magnitude<900)))
	{
	samo=1;
	Instantiate(metak, transform.position, ciljanje.rotation);
	StartCoroutine(la());

	// Only the Player message depends on the tighter 4-degree cone; udari goes to targ with every
	// shot.
	if (angle<(4))
	player.SendMessage("udar", 1);
	targ.SendMessage("udari", 1);
	}
	// This repeats every frame, so Enemy objects spawned later also stop colliding with this one.
	// Objects without a collider are skipped.
	GameObject[] rr = GameObject.FindGameObjectsWithTag("Enemy");
	foreach (GameObject ud in rr)
	if (ud!=gameObject)
	if (ud.collider)
	Physics.IgnoreCollision(ud.transform.collider, transform.collider);
	if (samolet==true)
	{
	brz=Mathf.Lerp(brz,50,Time.deltaTime*2);
	transform.Translate(0, 0, brz * Time.deltaTime);
	Quaternion rotation = Quaternion.LookRotation(targ.position - transform.position);
	transform.rotation = 
	Quaternion.Slerp(transform.rotation, rotation, (3*Time.deltaTime)*damping);
	if ((targ.position - transform.position).magnitude<(30))
	{
	player.SendMessage("udar", 20);
	Destroy(gameObject);
	if (cilj=="cilj")
	Instantiate(raspad1, transform.position, transform.rotation);
	}
	}
	else
	{
	transform.Translate(0, 0, brz * Time.deltaTime);
	float x=Mathf.Lerp(avion.localEulerAngles.z,-okr,Time.deltaTime);
	Vector3 eulerAngles=avion.localEulerAngles;
	eulerAngles.z=x;
	avion.localEulerAngles=eulerAngles;
	transform.Rotate(0, okr * Time.deltaTime, 0);	
	targ=GameObject.FindGameObjectWithTag("avion").transform;
	// Here the far limit is 820 units, and the 500-unit pull below uses full damping rather than
	// half.
	if ((targ.position - transform.position).magnitude>(820))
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
	Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
	}

	}
	if (a==0)
	{
	StartCoroutine(dr());
	a=1;
	StartCoroutine(gr());
	}
	}
	public IEnumerator gr () {
	kk=0;
	yield return new WaitForSeconds(3);
	kk=1;
	}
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
	/// Rolls a new okr after 1 to 8 s. Clearing a lets Update restart dr and gr together.
	/// </summary>
	public IEnumerator dr () {
	float w=Random.Range(1f,8f);
	yield return new WaitForSeconds(w);
	a=0;
	okr=Random.Range(-40f, 40f);
	}
	/// <summary>
	/// Reports the kill the same way as udar, except that no ResetJoystick is sent.
	/// </summary>
	public void OnCollisionEnter() {
	if (colider == true && pao==0)
		{ 
			pao=1;
			Destroy(gameObject);
			Instantiate(raspad1, transform.position, transform.rotation);
			player.SendMessage("brojac", 1);
			spawn.SendMessage("pogodak", 1);

		}
	}
}
