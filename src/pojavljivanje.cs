/*
 * Fades the attached renderer in after a delay. It waits vrem seconds, eases alpha toward 1 for
 * one second, then switches to an opaque shader. At 50 fps alpha climbs from 0 to about 0.64
 * before the switch.
 */
using UnityEngine;
using System.Collections;

public class pojavljivanje : MonoBehaviour {

public int a;
public int vrem;

/// <summary>
/// a sequences the phases: 0 waiting, 1 fading, 2 opaque.
/// </summary>
public IEnumerator Start () {
renderer.material.shader = Shader.Find("Transparent/Diffuse");
yield return new WaitForSeconds(vrem);
a=1;
yield return new WaitForSeconds(1);
a=2;
}

public void Update () {

if(a==1)
{
renderer.material.shader = Shader.Find("Transparent/Diffuse");
Color boja = renderer.material.color;
boja.a = Mathf.Lerp(renderer.material.color.a, 1, Time.deltaTime );
renderer.material.color = boja;
}
if(a==2)
renderer.material.shader = Shader.Find("Diffuse");
}
}
