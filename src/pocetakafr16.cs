/*
 * Shows a mode-select screen with last and best scores per mode. Start copies each last score
 * ("hsafrm", "hsafra", "hsafrt") into its best-score key when it is higher, and raises gaga so
 * OnGUI overlays ts for two seconds. Each of the three buttons stores a mode number in "oruzje"
 * before loading that mode's scene. When a is nonzero, the screen shows sourceTex and loads scena
 * after four seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class pocetakafr16 : MonoBehaviour {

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
	// If more than one score is beaten, the overlay still shows once.
	int topm=	PlayerPrefs.GetInt("hsafrm");
	if(topm>PlayerPrefs.GetInt("hsafrm1")){
		PlayerPrefs.SetInt("hsafrm1",topm);
			gaga=1;
		}
		int topa=	PlayerPrefs.GetInt("hsafra");
	if(topa>PlayerPrefs.GetInt("hsafra1")){
		PlayerPrefs.SetInt("hsafra1",topa);
			gaga=1;
		}
		int topt=	PlayerPrefs.GetInt("hsafrt");
	if(topt>PlayerPrefs.GetInt("hsafrt1")){
		PlayerPrefs.SetInt("hsafrt1",topt);
			gaga=1;
		}
// The overlay from a new best lasts 2 s, then gaga returns to 0.
yield return new WaitForSeconds(2);
gaga=0;
	
	
	

}
public void Update () {

}





//gui stvari su ..
public void OnGUI(){

	GUI.skin=skin;
	// The font is one fourteenth of the screen height, so six label rows fit; at 700 px it is 50.
	skin.label.fontSize=Screen.height/14;
	
	GUI.DrawTexture (new Rect (0,0, Screen.width ,Screen.height), tex);

for(int p=0;p<gg;++p)
GUI.DrawTexture (new Rect (Screen.width/62+p*Screen.width/60,Screen.height/33, Screen.height/15 ,Screen.height/15), zlato);
	
	if(sourceTex)if(a!=0){	GUI.DrawTexture (new Rect (0,0, Screen.width ,Screen.height), sourceTex);}
	// ts is drawn over everything else but under the buttons, which are drawn later.
	if(gaga==1)GUI.DrawTexture (new Rect (0,0, Screen.width ,Screen.height), ts);

	if(a==0){
	if(GUI.Button (new Rect (7*Screen.width/9,6*Screen.height/9, Screen.width/6 ,Screen.width/6), "Gun")){
       
	      
		
		// med is not changed in this class, so pobeda is cleared unless med was set nonzero on the
		// component.
		if(med==0)PlayerPrefs.SetInt("pobeda",0);
		// The "oruzje" values are 1 for gun, 2 for plane and 3 for tank.
		PlayerPrefs.SetInt("oruzje",1);
		Application.LoadLevel ("pustinja1");
		
		}
		if(GUI.Button (new Rect (5*Screen.width/9,6*Screen.height/9, Screen.width/6 ,Screen.width/6), "Plane")){
       
	      
		
		if(med==0)PlayerPrefs.SetInt("pobeda",0);
		PlayerPrefs.SetInt("oruzje",2);
		Application.LoadLevel ("pustinja avion");
		
		}
		if(GUI.Button (new Rect (3*Screen.width/9,6*Screen.height/9, Screen.width/6 ,Screen.width/6), "Tank")){
       
	      
		
		if(med==0)PlayerPrefs.SetInt("pobeda",0);
		PlayerPrefs.SetInt("oruzje",3);
		Application.LoadLevel ("pustinjatenk");
		
		}
		if(GUI.Button (new Rect (10,7*Screen.height/9,  Screen.width/6,Screen.height/6), "back"))Application.LoadLevel("mapa");
			
	
		
		// The left column shows best scores and the right column, at width/1.7, shows the last
		// scores, with rows one eighth of the height apart.
		GUI.Label(new Rect (Screen.width/14,Screen.height/8, Screen.width ,Screen.height/2), "Top score gun "+PlayerPrefs.GetInt("hsafrm1").ToString("f0"));
		GUI.Label(new Rect (Screen.width/14,2*Screen.height/8, Screen.width ,Screen.height/2), "Top score plane "+PlayerPrefs.GetInt("hsafra1").ToString("f0"));
		GUI.Label(new Rect (Screen.width/14,3*Screen.height/8, Screen.width ,Screen.height/2), "Top score tank "+PlayerPrefs.GetInt("hsafrt1").ToString("f0"));
		GUI.Label(new Rect (Screen.width/1.7f,Screen.height/8, Screen.width ,Screen.height/2), "score gun "+PlayerPrefs.GetInt("hsafrm").ToString("f0"));
		GUI.Label(new Rect (Screen.width/1.7f,2*Screen.height/8, Screen.width ,Screen.height/2), "score plane "+PlayerPrefs.GetInt("hsafra").ToString("f0"));
		GUI.Label(new Rect (Screen.width/1.7f,3*Screen.height/8, Screen.width ,Screen.height/2), "score tank "+PlayerPrefs.GetInt("hsafrt").ToString("f0"));
	
	}
}
}
