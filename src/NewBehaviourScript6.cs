/*
 * Flies forward at brz, steering toward the object named cilj. Within 1700 units it stops homing
 * and drops one torped from torp's position, and 0.6 seconds later it climbs and turns away from
 * the target. Start sets its height to vis and adds a random yaw offset. udar subtracts damage,
 * shows smoke, and on death spawns raspad and notifies the player, the okret object and spawn.
 */
using UnityEngine;
using System.Collections;

public class NewBehaviourScript6 : MonoBehaviour {

	public float brz=50.0f;
	public Transform targ;
	public int zivot=10;
	public GameObject dim;
	public Transform raspad;
	public Transform player;
	public Transform avion;
	public float okr=20.0f;
	public int a=0;
	public float damping=1.2f;
	
	public bool samolet=true;
	public int dd=0;
	public int kk=0;
	public string cilj="cilj";
	public float vis=25.0f;
public GameObject spawn;
	
	public GameObject torp;
	public Transform torped;
	
	public int bb=0;
	public int cc=0;
	private int pao=0;
	
	
	public IEnumerator Start () {
	
		spawn=GameObject.Find("spawn");
		Vector3 c=transform.position;
		c.y=vis;
		transform.position=c;
		
		// The integer Range gives a yaw offset from -15 to 14 degrees.
		int srk=Random.Range(-15,15);
		
		
	
		targ=GameObject.Find(cilj).transform;
			
		player=GameObject.FindGameObjectWithTag("Player").transform;
		
		float d=transform.localEulerAngles.y+srk;
		Vector3 e=transform.localEulerAngles;
		e.y=d;
		transform.localEulerAngles=e;
		
		
		yield return new WaitForSeconds(4);dd=1;
	
	}
	
	public void Update () {
		
		transform.Translate(0,0,brz*Time.deltaTime);
		
		
		
		if(samolet==true)
		{
		
	
		Quaternion rotation1=Quaternion.LookRotation(targ.position-transform.position);
		
		// The slerp factor is 3*deltaTime*damping, about 0.06 at 60 fps with damping 1.2, so the
		// turn eases toward the target.
		transform.rotation =Quaternion.Slerp(transform.rotation, rotation1, 3* Time.deltaTime*damping);
		
		// Coming within 30 units while still homing sends udar to the player and removes this
		// object.
		if((targ.position-transform.position).magnitude<30)
		{
		
		player.SendMessage("udar");
			
		Destroy(this.gameObject);
		
		}
		
		}
		
		// This branch runs every frame while in range, so samolet stays false and torp stays
		// hidden. bb limits the retag and the torped spawn to the first such frame.
		if((targ.position-transform.position).magnitude<1700)
		{
		StartCoroutine(dm());
		
		samolet=false;
		// Once dm sets cc, the nose pitches up at 30 degrees per second.
		if(cc==1)transform.Rotate(-30*Time.deltaTime,0,0);
		torp.active=false;
		
		if(bb==0)
		{
		gameObject.tag="zero";
		
		Instantiate(torped,torp.transform.position,transform.rotation);
		
		
		bb=1;
		
		}
		
		}
		
		if(cc==1)
		{
		// Looking along the vector from the target to this object turns the nose away from the
		// target, at half the homing damping.
		Quaternion rotation1=Quaternion.LookRotation(-targ.position+transform.position);
		
		transform.rotation =Quaternion.Slerp(transform.rotation, rotation1, Time.deltaTime*damping/2);
		}
	
	}
	
	public IEnumerator dm() {
		
		yield return new WaitForSeconds(0.6f);cc=1;
		
	}
	
	/// <summary>
	/// Smoke shows from 18 health down; on first reaching 0 or less the wreck spawns and score,
	/// joystick reset and spawn count messages are sent.
	/// </summary>
	public void udar (int riba) {
		
		zivot=zivot-riba;
		
		if(zivot<=18)
		{
		
		dim.active=true;
		
		}
		
		// pao stops a second lethal hit from spawning another raspad or repeating the messages.
		if(zivot<=0 && pao==0)
		{
		pao=1;
		Destroy(this.gameObject);
		
		// Destroy is deferred to the end of the frame, so transform is still valid for this spawn.
		Instantiate(raspad,transform.position,transform.rotation);
		
		player.SendMessage("brojac",1);
		GameObject.FindGameObjectWithTag("okret").SendMessage("ResetJoystick");
		this.spawn.SendMessage("pogodak",1);
		
		}
	
	}
	
}
