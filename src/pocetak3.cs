/*
 * Runs a level-select screen backed by PlayerPrefs. Start reads the current level "nivo4" and the
 * highest level reached "nivo41" into niv and niv1, and OnGUI uses both to decide which buttons to
 * show and which scene to load. The minus and plus buttons write the new level back to
 * PlayerPrefs, then read it again. When a is nonzero, the screen shows sourceTex and loads scena
 * after four seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class pocetak3 : MonoBehaviour {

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
public int ro;
public GameObject kupovina;
public int regija;

public IEnumerator Start () {
	// A missing key reads as 0, so the first visit starts at level 1.
	if(PlayerPrefs.GetInt("nivo4")==0)PlayerPrefs.SetInt("nivo4",1);
	PlayerPrefs.SetInt("oruzje",2);
	if(PlayerPrefs.GetInt("zlato")==0)PlayerPrefs.SetInt("zlato",0);

 gg=PlayerPrefs.GetInt("zlato");
regija=PlayerPrefs.GetInt("regija");

Time.timeScale = 1.0f;
		if(a!=0){
		// With a set, only the timed load to scena happens here; the menu in OnGUI is skipped.
		yield return new WaitForSeconds(4);
		Application.LoadLevel (scena);
		}
	niv=	PlayerPrefs.GetInt("nivo4");
		// A level above the stored highest raises it and sets med; for example, nivo4=6 and
		// nivo41=5 give nivo41=6 and med=1.
		if(PlayerPrefs.GetInt("nivo41")<niv){
		med=1;
		PlayerPrefs.SetInt("nivo41",niv);
		}
	niv1=	PlayerPrefs.GetInt("nivo41");
	Screen.lockCursor=false;

if(PlayerPrefs.GetInt("pobeda")==0)PlayerPrefs.SetInt("pobeda",0);
if(PlayerPrefs.GetInt("medalja")==0)PlayerPrefs.SetInt("medalja",1);
	// When pobeda is 1, it is cleared and medalja is set to 1.
	if(PlayerPrefs.GetInt("pobeda")==1){
		PlayerPrefs.SetInt("pobeda",0);
		PlayerPrefs.SetInt("medalja",1);
	}
	
	
	// The background becomes tex1 after 5 s and tex2 after 20 s in total; an unassigned texture is
	// skipped.
	yield return new WaitForSeconds(5);
	if(tex1)tex=tex1;
	yield return new WaitForSeconds(15);
	if(tex2)tex=tex2;
}
public IEnumerator kupi(){

yield return new WaitForSeconds(0.5f);
kupovina.active=true;
}


public void Update () {
// ro latches at 1, so kupi starts once per scene load and kupovina appears half a second later.
if(niv>15&&ro==0&&regija<5){
ro=1;
StartCoroutine(kupi());
}

}





//gui stvari su ..
public void OnGUI(){

	GUI.skin=skin;
	skin.label.fontSize=Screen.height/10;
	skin.button.fontSize=Screen.height/10;
	
	GUI.DrawTexture (new Rect (0,0, Screen.width ,Screen.height), tex);
GUI.DrawTexture (new Rect (0,0, Screen.width ,Screen.height), slika);
	
// Icons sit Screen.width/60 apart using integer division; at 1200 px wide, x = 19 + 20*p.
for(int p=0;p<gg;++p)
GUI.DrawTexture (new Rect (Screen.width/62+p*Screen.width/60,Screen.height/33, Screen.height/15 ,Screen.height/15), zlato);
	
	if(sourceTex)if(a!=0){	GUI.DrawTexture (new Rect (0,0, Screen.width ,Screen.height), sourceTex);}

	if(a==0){
	if(GUI.Button (new Rect (7*Screen.width/9,6*Screen.height/9, Screen.width/6 ,Screen.width/6), "play")){
       
	      
		
		// Playing a level below the highest reached, where med is 0, clears pobeda.
		if(med==0)PlayerPrefs.SetInt("pobeda",0);
		
		// The scene depends on the level: levels 1–4 load normandi, 5–10 load normandytenk, and 11
		// and up load normandy avion.
		if(niv<5)		Application.LoadLevel ("normandi");
		if(niv>4&&niv<11)		Application.LoadLevel ("normandytenk");
		if(niv>10&&niv<16)		Application.LoadLevel ("normandy avion");
		if(niv>15)		Application.LoadLevel ("normandy avion");
		
		}
		
		if(GUI.Button (new Rect (10,7*Screen.height/9,  Screen.width/6,Screen.height/6), "back"))Application.LoadLevel("mapa");
			if(niv>1){
	
		if(GUI.Button (new Rect (4*Screen.width/19,7*Screen.height/9, Screen.width/6 ,Screen.height/6), "-")){
		// Stepping down always leaves niv below niv1, so med is cleared.
		PlayerPrefs.SetInt("nivo4",PlayerPrefs.GetInt("nivo4")-1);
		niv=	PlayerPrefs.GetInt("nivo4");
		med=0;
		}}
		
	
		// The plus button only appears below the highest level reached, so niv never passes niv1.
		if(niv<niv1){
		if(GUI.Button (new Rect (8*Screen.width/19,7*Screen.height/9,  Screen.width/6,Screen.height/6), "+")){
		PlayerPrefs.SetInt("nivo4",PlayerPrefs.GetInt("nivo4")+1);
			niv=	PlayerPrefs.GetInt("nivo4");
			// med is set again only when the raised level is the highest reached.
			if(niv==niv1)	med=1;
				else		med=0;
		}}
		
		if(niv<16)GUI.Label(new Rect (Screen.width/4,Screen.height/8, Screen.width/2 ,Screen.height/2), "Level "+PlayerPrefs.GetInt("nivo4").ToString("f0"));
	
	
	}
}
}
