/*
 * Flies an enemy plane that either dives at the object named by cilj or, while samolet is false,
 * circles and chases the object tagged "zero". Start sets the plane's height and heading, picks
 * its starting speed from the level and the "nivo" setting, and sets dd after 20 seconds. Update
 * moves the plane every frame and restarts dr and gr, which reroll its turn rate and allow short
 * spells of harder steering. udar and OnCollisionEnter share pao, so only one of them destroys the
 * plane.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class avionstuka : MonoBehaviour {
	public float brz= 50.0f;
	public Transform targ;
	public int zivot= 10;
	public GameObject dim;
	public Transform raspad;
	public Transform raspad1;
	public Transform player;
	public Transform avion;
	public float okr= 20.0f;
	/// <summary>
	/// a stays 1 while a dr coroutine is waiting, and Update starts a new dr and gr only when it is
	/// back at 0.
	/// </summary>
	public int a;
	public float damping= 1.2f;
	public bool samolet= true;
	public bool colider= true;
	public int dd;
	public int kk;
	public string cilj= "cilj";
	public float vis= 25.0f;
	public GameObject spawn;
	public Transform cam;
	public  IEnumerator Start (){
		if (Application.loadedLevelName == "stalingrad avion")
			vis = 1500;
		// A "nivo" value below 5, including the 0 returned when the key is missing, starts the
		// plane at 160, otherwise at 230; Update then eases the speed toward 50.
		if (PlayerPrefs.GetInt("nivo")<5)
			brz = 160;
		else
			brz = 230;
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
			// Collisions with every other Enemy-tagged object that has a collider are ignored, so
			// OnCollisionEnter fires only for other bodies.
			if ((gameObjekt[i]!=this.gameObject) && (gameObjekt[i].collider)){
				Physics.IgnoreCollision(gameObjekt[i].transform.collider, this.collider);
			}
			i++;
		}
		if (samolet==true){
			// The speed eases toward 50: at 60 frames per second the factor is about 0.033, so 160
			// drops to about 156.3 in one frame.
			brz = Mathf.Lerp(brz, 50, Time.deltaTime*2);
			transform.Translate(0, 0, brz*Time.deltaTime);
			Quaternion c = Quaternion.LookRotation(targ.position-transform.position);
			// As in avionstuka1, the dive turns toward the target at every distance.
			transform.rotation = Quaternion.Slerp(transform.rotation,c,3*Time.deltaTime*damping);
			// stu makes this strike run once: it damages the player by 20, frees cam from its
			// parent and spawns raspad1 60 units below the target, and the plane is left alive.
			if (((((targ.position-transform.position).magnitude)<30) && cilj=="cilj") && stu==0){
				player.SendMessage("udar", 20);
				cam.active = true;
				cam.parent = null;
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
			// Within 500 units, and while gr holds kk at 0, a second turn at half strength adds to
			// the first.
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
		// Once dd is set, a distance of 200 units or more from the current target sends the plane
		// back to diving at cilj.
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
	/// Example with zivot 10: three hits of 4 leave 6, then 2, then -2, and the last one destroys
	/// the plane.
	/// </summary>
	public void udar ( int riba  ){
		zivot = zivot - riba;
		if (zivot<=(18)){
			dim.active = true;
		}
		if (zivot<=0 && pao==0){
			pao = 1;
			// Destroy is deferred to the end of the frame, so transform still gives the plane's
			// position for raspad.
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
	/// pao is shared with udar, so a plane that is shot down and collides in the same frame is
	/// counted once.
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
