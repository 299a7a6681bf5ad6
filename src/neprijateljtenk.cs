/*
 * Same shelling loop without the close-range hit. The gran spawn height is udaljkraj, so that
 * field sets both the drop height and the distance beyond which shots scatter. Unlike the other
 * enemy script, ud is refreshed only when a shot fires, so between shots it holds the last firing
 * distance.
 */
using UnityEngine;
using System.Collections;


public class neprijateljtenk :  MonoBehaviour {

public int a=0;	
public Transform gran;
public Transform pucanj;
public float udalj=800;
public float preciz=50;
public Transform plejer;
public float frek=1;
public float udaljkraj=420;
public float ud=20;
void  Start () 
{
plejer =GameObject.FindGameObjectWithTag("Player").transform;
	
}	
void  Update (){
if (a==0){	
if (!((this.transform.position-plejer.position).magnitude>=udalj)){
	a=1;
	ud = (this.transform.position-plejer.position).magnitude;
	StartCoroutine(granate());
	float rand=Random.Range(-preciz-(ud/8),preciz+(ud/8));
	Instantiate(pucanj,this.transform.position,this.transform.rotation);
	Transform gra=(Transform)Instantiate(gran,plejer.position,gran.rotation);
	Vector3 pos=gra.position;
	pos.y=udaljkraj;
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

}
IEnumerator granate()
	{
		yield return new WaitForSeconds(frek);
		a=0;
	}
	
}
