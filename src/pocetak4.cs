/*
 * Provides the same level-select screen for keys "nivo5" and "nivo51". Start reads the level and
 * the highest level reached, and OnGUI draws gold icons and the play, back, minus and plus buttons
 * from those values. Playing a level below the highest clears pobeda. When a is nonzero, the
 * screen shows sourceTex and loads scena after four seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class pocetak4 : MonoBehaviour {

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
public Texture slika;


public IEnumerator Start () {
	// An unset level reads as 0 and is seeded to 1; "oruzje" is overwritten with 2 on every load.
	if(PlayerPrefs.GetInt("nivo5")==0)PlayerPrefs.SetInt("nivo5",1);
	PlayerPrefs.SetInt("oruzje",2);
	if(PlayerPrefs.GetInt("zlato")==0)PlayerPrefs.SetInt("zlato",0);

 gg=PlayerPrefs.GetInt("zlato");

Time.timeScale = 1.0f;
		if(a!=0){
		yield return new WaitForSeconds(4);
		Application.LoadLevel (scena);
		}
	niv=	PlayerPrefs.GetInt("nivo5");
		// The stored highest level only rises; med marks that this visit reached a new level.
		if(PlayerPrefs.GetInt("nivo51")<niv){
		med=1;
		PlayerPrefs.SetInt("nivo51",niv);
		}
	niv1=	PlayerPrefs.GetInt("nivo51");
	Screen.lockCursor=false;

if(PlayerPrefs.GetInt("pobeda")==0)PlayerPrefs.SetInt("pobeda",0);
if(PlayerPrefs.GetInt("medalja")==0)PlayerPrefs.SetInt("medalja",1);
	// A pobeda of 1 is turned into medalja 1 and then cleared.
	if(PlayerPrefs.GetInt("pobeda")==1){
		PlayerPrefs.SetInt("pobeda",0);
		PlayerPrefs.SetInt("medalja",1);
	}
	
	
	// The background changes twice, after 5 s and again 15 s later, if the textures are assigned.
	yield return new WaitForSeconds(5);
	if(tex1)tex=tex1;
	yield return new WaitForSeconds(15);
	if(tex2)tex=tex2;
}
public void Update () {


}





//gui stvari su ..
public void OnGUI(){

	GUI.skin=skin;
	skin.label.fontSize=Screen.height/10;
	skin.button.fontSize=Screen.height/10;

	GUI.DrawTexture (new Rect (0,0, Screen.width ,Screen.height), tex);
	GUI.DrawTexture (new Rect (0,0, Screen.width ,Screen.height), slika);
	// There is one icon per stored gold unit; zero gold draws none.
	for(int p=0;p<gg;++p)
	GUI.DrawTexture (new Rect (Screen.width/62+p*Screen.width/60,Screen.height/33, Screen.height/15 ,Screen.height/15), zlato);
	
	if(sourceTex)if(a!=0){	GUI.DrawTexture (new Rect (0,0, Screen.width ,Screen.height), sourceTex);}

	if(a==0){
	if(GUI.Button (new Rect (7*Screen.width/9,6*Screen.height/9, Screen.width/6 ,Screen.width/6), "play")){
       
	      
		
		// With med at 0, meaning the chosen level is below the highest reached, pobeda is reset
		// before loading.
		if(med==0)PlayerPrefs.SetInt("pobeda",0);
		
		// Levels 1–7 load pacikic, and 8 and up load pacificavion.
		if(niv<8)		Application.LoadLevel ("pacikic");
		if(niv>7&&niv<16)		Application.LoadLevel ("pacificavion");
		if(niv>15)		Application.LoadLevel ("pacificavion");
		
		}
		
		if(GUI.Button (new Rect (10,7*Screen.height/9,  Screen.width/6,Screen.height/6), "back"))Application.LoadLevel("mapa");
			if(niv>1){
	
		if(GUI.Button (new Rect (4*Screen.width/19,7*Screen.height/9, Screen.width/6 ,Screen.height/6), "-")){
		// The minus button is offered only above level 1, so the level stays at least 1.
		PlayerPrefs.SetInt("nivo5",PlayerPrefs.GetInt("nivo5")-1);
		niv=	PlayerPrefs.GetInt("nivo5");
		med=0;
		}}
		
	
		if(niv<niv1){
		if(GUI.Button (new Rect (8*Screen.width/19,7*Screen.height/9,  Screen.width/6,Screen.height/6), "+")){
		PlayerPrefs.SetInt("nivo5",PlayerPrefs.GetInt("nivo5")+1);
			niv=	PlayerPrefs.GetInt("nivo5");
			// med becomes 1 only when stepping up lands on the highest level reached.
			if(niv==niv1)	med=1;
				else		med=0;
		}}
		// The level label is hidden from level 16 on.
		if(niv<16)GUI.Label(new Rect (Screen.width/4,Screen.height/8, Screen.width/2 ,Screen.height/2), "Level "+PlayerPrefs.GetInt("nivo5").ToString("f0"));
	
	
	}
}
}
