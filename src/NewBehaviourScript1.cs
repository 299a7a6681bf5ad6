/*
 * Flies forward at brz units per second and removes itself two seconds after starting.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class NewBehaviourScript1 : MonoBehaviour {
  public float brz=200;
       public IEnumerator Start () {
         yield return new WaitForSeconds(2);
         // Destroy takes effect after the frame, so the 150-unit local z shift below still runs.
         Destroy(gameObject);    
         Vector3 pos = transform.localPosition;
         pos.z = transform.localPosition.z + 150;
         transform.localPosition = pos;
    }
 
    // Update is called once per frame
    public void Update () {
      transform.Translate(0, 0,brz*Time.deltaTime);
    }
}
