/*
 * Shells the object tagged "Player" while it is closer than udalj. On each shot it spawns pucanj
 * at itself and gran at height 300 over the player. Setting a to 1 blocks firing until granate
 * resets it after frek seconds. The first time the player comes within udaljkraj, cc makes it send
 * "udar" with 20 and spawn eksp only once.
 */
using UnityEngine;
using System.Collections;


public class neprijatelj :  MonoBehaviour {

public int a=0;	
public Transform gran;
public Transform pucanj;
public Transform eksp;
public float udalj=800;
public float preciz=50;
public Transform plejer;
public float frek=1;
public float udaljkraj=420;
public float ud=20;
public int cc=0;
void  Start () 
{
plejer =GameObject.FindGameObjectWithTag("Player").transform;
	
}	
void  Update (){
	ud = (this.transform.position-plejer.position).magnitude;
if (a==0){	
if (!((this.transform.position-plejer.position).magnitude>=udalj)){
	a=1;
	StartCoroutine(granate());
	// With preciz 50 and ud 800 the offset lies in -150..150; the same value shifts x and z, so
	// misses fall on a diagonal.
	float rand=Random.Range(-preciz-(ud/8),preciz+(ud/8));
	Instantiate(pucanj,this.transform.position,this.transform.rotation);
	Transform gra=(Transform)Instantiate(gran,plejer.position,gran.rotation);
	Vector3 pos=gra.position;
	pos.y=300;
	gra.position=pos;
	if (ud>udaljkraj){
	Vector3 pos1=gra.position;
	pos1.z=gra.position.z+rand;
	gra.position=pos1;
	Vector3 pos2=gra.position;
	pos2.x=gra.position.x+rand;
	gra.position=pos2;
	}
}
}
if (ud<udaljkraj && cc==0){
	cc=1;
	plejer.SendMessage("udar" ,20);
	Instantiate(eksp,plejer.position,gran.rotation);
}
}
IEnumerator granate()
	{
		yield return new WaitForSeconds(frek);
		a=0;
	}
	
}
