/*
 * Builds a grid of balls from a letter image picked by the saved slovo index. The full image is
 * shown on this renderer, and a 40x40 copy is scanned. For each near-black cell, it instantiates
 * lopta and then moves lopta itself to that cell's column and row. Afterwards the objects named
 * slovko and cent receive Star. prazno swaps the material to the prazna texture.
 */
using UnityEngine;

public class slovo : MonoBehaviour {
    public Texture2D prazna; 
        private Texture2D destTex; 
    public Texture2D[] destTex1; 
    public Transform lopta;   
    void Start() {
        int index = PlayerPrefs.GetInt ("slovo");
       TextureScale.Bilinear(destTex1[index], 512, 512, 0); 
        Color [] pix = destTex1[index].GetPixels (0, 0, 512, 512); 
        destTex =   new Texture2D(512,512);
        destTex.SetPixels (pix);
        destTex.Apply ();
        GameObject noGO = GameObject.Find ("slovko");
        // Shrinking the copy to 40x40 makes each grid cell one pixel, so at most 40 by 40 balls
        // can be placed.
        TextureScale.Bilinear(destTex, 40, 40, 0);
        destTex.Apply ();
       renderer.material.mainTexture =destTex1[index];       
        
        if (destTex) {
            for (int i = 0; i < destTex.width; i++) {          
                for (int j = 0; j < destTex.height; j++) { 
                    // A cell counts as ink when its grayscale is below 0.03, so pure black at 0.0
                    // qualifies and mid grey at 0.5 does not.
                    if (destTex.GetPixel (i, j).grayscale < 0.03f) {
                        Instantiate(lopta);
                            Vector3 g = lopta.position;
                            g.x = i;
                            lopta.position = g;
                            Vector3 g1 = lopta.position;
                            g1.y = j;
                            lopta.position = g1;
                        }
                    } 
                }      
        }
        GameObject.Find("slovko").SendMessage ("Star");
        GameObject.Find("cent").SendMessage("Star"); 

    }    void Update() {
       
    }

    void prazno()
    {
                renderer.material.mainTexture = prazna;       

    }
}
