/*
 * While getUserInput is true, scales every object tagged avion or raspad each frame to distance to
 * this object raised to 0.36, but never below 1. An object 100 units away gets about 5.25.
 */
using UnityEngine;

public class povecanje2 : MonoBehaviour {
public float b=500;
public int and=1400;
public string avion;
public string raspad;
public bool getUserInput = true;

public void SetEnableUserInput(bool enableInput) {
    getUserInput = enableInput;
}
public void Start () {

}

public void Update () {
if(getUserInput == true)
{
GameObject[] gos = GameObject.FindGameObjectsWithTag(avion);
for (int p = 0; p < gos.Length; p++) {
    float distance1 = (transform.position - gos[p].transform.position).magnitude; // for 3d
// b holds the last computed avion scale.
b=Mathf.Pow(distance1,0.36f);
	float scale=b;
	if(scale<1)scale=1;
	gos[p].transform.localScale=new Vector3(scale, scale, scale);
}
GameObject[] gos1 = GameObject.FindGameObjectsWithTag(raspad);
for (int p1 = 0; p1 < gos1.Length; p1++) {
    float distance1m = (transform.position - gos1[p1].transform.position).magnitude; 
	float scalem=Mathf.Pow(distance1m,0.36f);
	if(scalem<1)scalem=1;
	gos1[p1].transform.localScale=new Vector3(scalem, scalem, scalem);
}
}
}
}
