/*
 * Parents itself under slovko at start, then one second later moves under cent.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class NewBehaviourScript34 : MonoBehaviour {

	public Transform par;
	public IEnumerator Start () {
		par= GameObject.Find("slovko").transform ;
		transform.parent=par;
		yield return new WaitForSeconds(1);
		Transform cen= GameObject.Find("cent").transform ;
		transform.parent=cen;
	}
	
}
