/*
 * Flies an enemy plane that dives at cilj, and strikes only when cilj is "ciljvisoki" and the
 * plane is within 60 units. If samolet is false, it flies a gentle circle toward the object named
 * "ciljvisoki". Start sets the height and the speed from the level and the "nivo" setting, and
 * after 20 seconds sets dd. udar sends the remaining zivot to broz on every hit, and pao stops a
 * second destruction.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class avionwulf : MonoBehaviour {
	public float brz= 50.0f;
	public Transform targ;
	public int zivot= 10;
	public GameObject dim;
	public Transform raspad;
	public Transform raspad1;
	public Transform player;
	public Transform avion;
	public float okr= 20.0f;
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
	public Transform broz;
	public  IEnumerator Start (){
		if (Application.loadedLevelName == "stalingrad avion")
			vis = 1500;
		// A missing "nivo" key reads as 0 and gives 160; values of 5 or more give 230, which then
		// eases toward 50.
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
			// Collisions with other Enemy-tagged colliders are ignored so that OnCollisionEnter
			// reacts only to other bodies.
			if ((gameObjekt[i]!=this.gameObject) && (gameObjekt[i].collider)){
				Physics.IgnoreCollision(gameObjekt[i].transform.collider, this.collider);
			}
			i++;
		}
		if (samolet==true){
			// At 60 frames per second the factor is about 0.033, so a speed of 230 drops to about
			// 224 in one frame.
			brz = Mathf.Lerp(brz, 50, Time.deltaTime*2);
			transform.Translate(0, 0, brz*Time.deltaTime);
			Quaternion c = Quaternion.LookRotation(targ.position-transform.position);
			// As in avionstuka, the dive turns toward the target at every distance; the strike below
			// triggers at 60 units instead of 30, so this plane strikes from farther away.
			transform.rotation = Quaternion.Slerp(transform.rotation,c,3*Time.deltaTime*damping);
			// With the default cilj of "cilj" this never fires, so the strike needs cilj set to
			// "ciljvisoki".
			if (((((targ.position-transform.position).magnitude)<60) && cilj=="ciljvisoki") && stu==0){
				player.SendMessage("udar", 20);
				cam.active = true;
				cam.parent = null;
				Instantiate(raspad1, targ.position-new Vector3(0,60,0),transform.rotation);
				stu = 1;
			}
		}
		else{
			// The model does not roll here; only the root yaws at okr degrees per second.
			transform.Translate(0, 0, brz*Time.deltaTime);
			transform.Rotate(0, okr*Time.deltaTime, 0);
			// The target is looked up by name each frame, so an object named "ciljvisoki" must
			// exist while the plane circles.
			targ = GameObject.Find("ciljvisoki").transform;
			if ((targ.position-transform.position).magnitude<=1000){
				Quaternion d = Quaternion.LookRotation(targ.position-transform.position);
				transform.rotation = Quaternion.Slerp(transform.rotation, d, Time.deltaTime*damping);
			}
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
		// After dd is set, 200 units or more from the target sends the plane back to diving at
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
	public void udar ( int riba  ){
		zivot = zivot - riba;
		// broz receives the remaining zivot after every hit, including negative values.
		broz.SendMessage("zivo", zivot);
		// dim switches on once zivot is 180 or less, so a plane set to 200 shows it after 20
		// damage.
		if (zivot<=(180)){
			dim.active = true;
		}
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
		// The range is narrower than in the other planes, so the yaw rate stays between -15 and 15
		// degrees per second.
		okr = Random.Range(-15.0f, 15.0f);
	}
	/// <summary>
	/// pao is shared with udar, so a collision after a kill spawns nothing more and sends no
	/// further score messages.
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
