/*
 * Flies an enemy plane that dives at the object named by cilj until it comes within 30 units, then
 * damages the player and removes itself. If samolet is false, it circles and chases the
 * "zero"-tagged object instead. Unlike the faster variants, Start leaves brz at its set value and
 * keeps height at vis plus a random offset. dr and gr repeat every 1 to 8 seconds to change the
 * circling rate, and dd, set after 20 seconds, lets Update return the plane to its dive.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class avionstuka1 : MonoBehaviour {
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
			// Collisions with other Enemy-tagged objects are ignored, so planes in a group do not
			// destroy each other through OnCollisionEnter.
			if ((gameObjekt[i]!=this.gameObject) && (gameObjekt[i].collider)){
				Physics.IgnoreCollision(gameObjekt[i].transform.collider, this.collider);
			}
			i++;
		}
		if (samolet==true){
			// With the default brz of 50, this Lerp keeps the speed at 50, and only a value set
			// elsewhere decays toward it.
			brz = Mathf.Lerp(brz, 50, Time.deltaTime*2);
			transform.Translate(0, 0, brz*Time.deltaTime);
			Quaternion c = Quaternion.LookRotation(targ.position-transform.position);
			transform.rotation = Quaternion.Slerp(transform.rotation,c,3*Time.deltaTime*damping);
			// The strike damages the player by 20 whatever cilj is, and raspad1 spawns only for
			// the target "cilj"; the plane is destroyed in both cases.
			if ((targ.position-transform.position).magnitude<30){
				player.SendMessage("udar", 20);
				Destroy(this.gameObject);
				if (cilj=="cilj"){
					Instantiate(raspad1, transform.position, transform.rotation);
				}
			}
		}
		else{
			transform.Translate(0, 0, brz*Time.deltaTime);
			// The model rolls toward -okr while the root yaws at okr degrees per second.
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
			// The extra half-strength turn applies only during gr's three-second window, while kk
			// is 0.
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
		// Once dd is set, 200 units or more from the current target restores the dive at cilj.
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
	public void udar ( int riba  ){
		zivot = zivot - riba;
		if (zivot<=(18)){
			dim.active = true;
		}
		// pao lets this destruction run only once, even if several hits arrive before the deferred
		// Destroy takes effect.
		if (zivot<=0 && pao==0){
			pao = 1;
			Destroy(this.gameObject);
			Instantiate(raspad,transform.position, transform.rotation);
			player.SendMessage("brojac", 1);
			GameObject.FindGameObjectWithTag("okret").SendMessage("ResetJoystick");
			spawn.SendMessage("pogodak", 1);
		}
	}
	/// <summary>
	/// Waits 1 to 8 seconds, then clears a so Update starts the next cycle with a new okr between
	/// -40 and 40.
	/// </summary>
	public  IEnumerator dr (){
		float b = Random.Range(1.0f, 8.0f);
		yield return new WaitForSeconds(b);
		a = 0;
		okr = Random.Range(-40.0f, 40.0f);
	}
	/// <summary>
	/// Only raspad1 spawns here, and no score or spawn message is sent.
	/// </summary>
	public  void OnCollisionEnter (){
		if (colider==true && pao==0){
			pao = 1;
			Destroy(this.gameObject);
			Instantiate(raspad1, transform.position, transform.rotation);
		}
	}
	private int sam = 0;
	private int pao = 0;
}
