using UnityEngine;
using System.Collections;
[System.Serializable]
public class NewBehaviourScript12 : MonoBehaviour {
	public Transform meci;
	public int rojsk=0;
	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
		// rojsk acts as a latch: one shot, then none until gk clears it 0.2 to 1 seconds later.
		if(rojsk==0)
		{
			rojsk=1;
			StartCoroutine(gk());
			 Instantiate(meci, transform.position, transform.rotation);
		}
	}
	
	public IEnumerator gk(){
		float wek=Random.Range(0.2f, 1f);
		yield return new WaitForSeconds(wek);
		rojsk=0;
		
	}
}
