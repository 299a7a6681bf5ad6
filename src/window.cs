using UnityEngine;

[System.Serializable]
public class window : MonoBehaviour {
	public Rect windowRect=new Rect (20, 20, 120, 50);
	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
		public  virtual void Update () {
	
	}
	
	public virtual void OnGUI () {
 
    // GUI.Window returns the moved rect; storing it keeps a drag in place, and ID 0 must be
    // unique.
    windowRect = GUI.Window (0, windowRect, DoMyWindow, "My Window");
}


	public virtual void DoMyWindow(int windowID) {
    if (GUI.Button (new Rect (10,20,100,20), "Hello World"))
        print ("Got a click");
}
}
