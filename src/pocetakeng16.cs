/*
 * Shows a two-mode select screen with last and best scores. Start raises the best keys "hsengm1"
 * and "hsenga1" from the last scores and flashes ts for two seconds when either is beaten. Each
 * button stores its mode in "oruzje" and loads its scene. When a is nonzero, the screen shows
 * sourceTex and loads scena after four seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class pocetakeng16 : MonoBehaviour {

public GUISkin skin;
public Texture  tex;
public string scena="avioni";
public int a;
public Texture tex1;
public Texture tex2;
public Texture2D sourceTex;
public Texture zlato;
public int gg;
public int niv;
public int niv1;
public int med;

public Texture ts;
public int gaga;
public IEnumerator Start () {
	if(PlayerPrefs.GetInt("zlato")==0)PlayerPrefs.SetInt("zlato",0);

 gg=PlayerPrefs.GetInt("zlato");

Time.timeScale = 1.0f;
		if(a!=0){
		yield return new WaitForSeconds(4);
		Application.LoadLevel (scena);
		}
	// Each best only rises: for example, last 40 against best 35 stores 40, while last 30 leaves
	// 35.
	int topm=	PlayerPrefs.GetInt("hsengm");
	if(topm>PlayerPrefs.GetInt("hsengm1")){
		PlayerPrefs.SetInt("hsengm1",topm);
			gaga=1;
		}
		int topa=	PlayerPrefs.GetInt("hsenga");
	if(topa>PlayerPrefs.GetInt("hsenga1")){
		PlayerPrefs.SetInt("hsenga1",topa);
			gaga=1;
		}
// gaga clears after 2 s, ending the overlay.
yield return new WaitForSeconds(2);
gaga=0;
	
	
	

}
public void Update () {

}





//gui stvari su ..
public void OnGUI(){

	GUI.skin=skin;
	skin.label.fontSize=Screen.height/14;
	
	GUI.DrawTexture (new Rect (0,0, Screen.width ,Screen.height), tex);

for(int p=0;p<gg;++p)
GUI.DrawTexture (new Rect (Screen.width/62+p*Screen.width/60,Screen.height/33, Screen.height/15 ,Screen.height/15), zlato);
	
	if(sourceTex)if(a!=0){	GUI.DrawTexture (new Rect (0,0, Screen.width ,Screen.height), sourceTex);}
	if(gaga==1)GUI.DrawTexture (new Rect (0,0, Screen.width ,Screen.height), ts);

	if(a==0){
	if(GUI.Button (new Rect (7*Screen.width/9,6*Screen.height/9, Screen.width/6 ,Screen.width/6), "Gun")){
       
	      
		
		// med is only set from the component, so by default pobeda is reset here.
		if(med==0)PlayerPrefs.SetInt("pobeda",0);
		// Gun stores 1 and plane stores 2 in "oruzje".
		PlayerPrefs.SetInt("oruzje",1);
		Application.LoadLevel ("mitraljez");
		
		}
		if(GUI.Button (new Rect (4*Screen.width/9,6*Screen.height/9, Screen.width/6 ,Screen.width/6), "Plane")){
       
	      
		
		if(med==0)PlayerPrefs.SetInt("pobeda",0);
		PlayerPrefs.SetInt("oruzje",2);
		Application.LoadLevel ("engleskaavion");
		
		}
		if(GUI.Button (new Rect (10,7*Screen.height/9,  Screen.width/6,Screen.height/6), "back"))Application.LoadLevel("mapa");
			
	
		
		// The rows are spaced height/8 apart; best scores are on the left and last scores on the
		// right at width/1.7.
		GUI.Label(new Rect (Screen.width/14,Screen.height/8, Screen.width ,Screen.height/2), "Top score gun "+PlayerPrefs.GetInt("hsengm1").ToString("f0"));
		GUI.Label(new Rect (Screen.width/14,2*Screen.height/8, Screen.width ,Screen.height/2), "Top score plane "+PlayerPrefs.GetInt("hsenga1").ToString("f0"));
		GUI.Label(new Rect (Screen.width/1.7f,Screen.height/8, Screen.width ,Screen.height/2), "score gun "+PlayerPrefs.GetInt("hsengm").ToString("f0"));
		GUI.Label(new Rect (Screen.width/1.7f,2*Screen.height/8, Screen.width ,Screen.height/2), "score plane "+PlayerPrefs.GetInt("hsenga").ToString("f0"));
	
	}
}
}
