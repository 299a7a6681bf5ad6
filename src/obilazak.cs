/*
 * Turns this object about y at ugao degrees per second while a ray from obi forward hits mask
 * within udalj.
 */
using UnityEngine;


public class obilazak :  MonoBehaviour {

public LayerMask mask;
public float udalj=300;
public float ugao=30;
public Transform obi;

void  Start () 
{
}	
void  Update (){
RaycastHit hit;
var ray = new Ray(obi.position, obi.forward);
if (Physics.Raycast(ray, out hit, udalj,mask.value)) this.transform.Rotate(0, ugao*Time.deltaTime,0);
}

}
