/*
 * Moves an enemy plane straight ahead along a randomly adjusted heading and turns it toward cilj
 * only when it is within 28 units. At under 30 units, one strike damages the player, frees cam,
 * hides the avion model and spawns raspad1. If samolet is false, it circles and chases the
 * "zero"-tagged object. dr and gr reroll the turn rate every 1 to 8 seconds, and after 20 seconds
 * dd lets Update return to the dive.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class avionv1 : MonoBehaviour {
	public float brz= 50;
	public Transform targ;
	public int zivot= 10;
	public GameObject dim;
	public Transform raspad;
	public Transform raspad1;
	public Transform player;
	public Transform avion;
	public float okr= 20;
	public int a;
	public float damping= 1.2f;
	public bool samolet= true;
	public bool colider= true;
	public int dd;
	public int kk;
	public string cilj= "cilj";
	public float vis= 25;
	public GameObject spawn;
	public Transform cam;
	public  IEnumerator Start (){
		spawn = GameObject.Find("spawn");
		// Integer Random.Range excludes its upper bound, so the height offset is -50 to 49 and the
		// yaw offset below is -15 to 14 degrees.
		int ho = Random.Range(-50, 50);
		Vector3 position = transform.position;
		position.y = vis + ho;
		transform.position = position;
		int srk = Random.Range(-15, 15);
		targ = GameObject.Find(cilj).transform;
		player = GameObject.FindGameObjectWithTag("Player").transform;
		Vector3 eulerAngles = transform.localEulerAngles;
		eulerAngles.y += srk;
		transform.localEulerAngles = eulerAngles;
		yield return new WaitForSeconds(20);
		dd = 1;
	}
	public  void Update (){
		var gameObjekt = GameObject.FindGameObjectsWithTag("Enemy");
		var i = 0;
		var count = gameObjekt.Length;
		while (i<count){
			// Collisions between this plane and other Enemy-tagged colliders are ignored every
			// frame.
			if ((gameObjekt[i]!=this.gameObject) && (gameObjekt[i].collider)){
				Physics.IgnoreCollision(gameObjekt[i].transform.collider, this.collider);
			}
			i++;
		}
		if (samolet==true){
			transform.Translate(0, 0, brz*Time.deltaTime);
			Quaternion c = Quaternion.LookRotation(targ.position-transform.position);
			// Beyond 28 units no turn is made, so the plane keeps the heading from Start; for
			// example, one 40 units off course never steers toward the target.
			if ((targ.position-transform.position).magnitude<=28){
				transform.rotation = Quaternion.Slerp(transform.rotation,c,3*Time.deltaTime*damping);
			}
			// stu limits this to one strike; the plane stays in the scene with its model hidden
			// and keeps running Update.
			if ((((targ.position-transform.position).magnitude)<30) && cilj=="cilj" && stu==0){
				player.SendMessage("udar", 20);
				cam.active = true;
				cam.parent = null;
				avion.active = false;
				Instantiate(raspad1, targ.position-new Vector3(0,60,0),transform.rotation);
				stu = 1;
			}
		}
		else{
			transform.Translate(0, 0, brz*Time.deltaTime);
			// The model's roll eases toward -okr while the root yaws at okr degrees per second.
			float o = Mathf.Lerp(this.avion.localEulerAngles.z, -okr, Time.deltaTime);
			Vector3 r = this.avion.localEulerAngles;
			r.z = o;
			this.avion.localEulerAngles = r;
			transform.Rotate(0, okr*Time.deltaTime, 0);
			targ = GameObject.FindGameObjectWithTag("zero").transform;
			if ((targ.position-transform.position).magnitude<=1000){
				Quaternion d = Quaternion.LookRotation(targ.position-transform.position);
				transform.rotation = Quaternion.Slerp(transform.rotation, d, Time.deltaTime*damping);
			}
			// Within 500 units, while kk is 0, a second turn at half strength adds to the first.
			if ((targ.position-transform.position).magnitude<=500){
				if (kk==0){
					Quaternion e = Quaternion.LookRotation(targ.position-transform.position);
					transform.rotation = Quaternion.Slerp(transform.rotation, e, Time.deltaTime*damping/2);
				}
			}
		}
		if ((a==0)){
			StartCoroutine(dr());
			a = 1;
			StartCoroutine(gr());
		}
		// After dd is set, being 200 units or more away restores samolet and resets the target to
		// cilj.
		if ((targ.position-transform.position).magnitude>=200){
			if ((dd==1)){
				samolet = true;
				targ = GameObject.Find(cilj).transform;
			}
		}
	}
	public  IEnumerator gr (){
		kk = 0;
		yield return new WaitForSeconds(3);
		kk = 1;
	}
	/// <summary>
	/// Example with zivot 10: three hits of 4 leave 6, then 2, then -2, and the plane is destroyed.
	/// </summary>
	public void udar ( int riba  ){
		zivot = zivot - riba;
		if (zivot<=(18)){
			dim.active = true;
		}
		// pao is shared with OnCollisionEnter, so only the first destruction path runs.
		if (zivot<=0 && pao==0){
			pao = 1;
			Destroy(this.gameObject);
			Instantiate(raspad,transform.position, transform.rotation);
			player.SendMessage("brojac", 1);
			GameObject.FindGameObjectWithTag("okret").SendMessage("ResetJoystick");
			spawn.SendMessage("pogodak", 1);
		}
	}
	public  IEnumerator dr (){
		float b = Random.Range(1.0f, 8.0f);
		yield return new WaitForSeconds(b);
		a = 0;
		okr = Random.Range(-40.0f, 40.0f);
	}
	/// <summary>
	/// Spawns raspad1 and sends the same score messages as udar, but does not reset the joystick.
	/// </summary>
	public  void OnCollisionEnter (){
		if (colider==true && pao==0){
			pao = 1;
			Destroy(this.gameObject);
			Instantiate(raspad1, transform.position, transform.rotation);
			spawn.SendMessage("pogodak", 1);
			player.SendMessage("brojac", 1);
		}
	}
	private int sam = 0;
	private int pao = 0;
	private int stu = 0;
}
