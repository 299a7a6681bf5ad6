/*
 * Launches the object with a delay. For vrem seconds it climbs pos units per second along local y
 * while spinning rot degrees per second, then it only spins for vrem1 seconds, then it stops.
 */
using UnityEngine;
using System.Collections;

public class poskok : MonoBehaviour {
public float pos=12;
public float rot=23;
public int a;
public float vrem=1;
public float vrem1=2;
public IEnumerator Start () {
yield return new WaitForSeconds(vrem);
a=1;
yield return new WaitForSeconds(vrem1);
a=2;
}
public void Update () {
if(a==0)
{
transform.Translate(0, pos*Time.deltaTime, 0);
transform.Rotate(0, 0, rot*Time.deltaTime);
}
if(a==1)
transform.Rotate(0, 0, rot*Time.deltaTime);
}
}
