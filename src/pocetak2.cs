/*
 * A Unity menu screen that reads saved progress from PlayerPrefs, draws a background, gold icons
 * and a level label, and loads a scene based on the selected level. Start sets default values,
 * records the highest level reached in "nivo31", and later swaps the background texture. Update
 * opens the purchase object a single time once the level passes 15 in an early region. OnGUI lets
 * the player step the selected level between 1 and the highest reached, then press play. When a is
 * nonzero, Start waits four seconds and loads scena, and OnGUI hides the controls.
 */
using System;
using UnityEngine;

[Serializable]
public class pocetak2 : MonoBehaviour
{
    public GUISkin skin;

    public Texture tex;

    public Texture tex1;

    public Texture tex2;

    public Texture2D sourceTex;

    public Texture zlato;

    public string scena = "avioni";

    public int a;

    public int niv;

    public int niv1;

    public int gg;

    public int med;

    public Texture slika;

    public int ro;

    public GameObject kupovina;

    public int regija;

    public virtual System.Collections.IEnumerator Start()
    {
        if (PlayerPrefs.GetInt("nivo3") == 0)
            PlayerPrefs.SetInt("nivo3", 1);
        PlayerPrefs.SetInt("oruzje", 2);
        if (PlayerPrefs.GetInt("zlato") == 0)
            PlayerPrefs.SetInt("zlato", 0);
        gg = PlayerPrefs.GetInt("zlato");
        regija = PlayerPrefs.GetInt("regija");
        Time.timeScale = 1.0f;
        if (a != 0)
        {
            yield return new WaitForSeconds(4);
            Application.LoadLevel(scena);
        }
        niv = PlayerPrefs.GetInt("nivo3");
        {
            // Raises the stored maximum when the current level exceeds it and sets med. For
            // example, nivo3 = 5 and nivo31 = 4 gives nivo31 = 5 and med = 1.
            if (PlayerPrefs.GetInt("nivo31") < niv)
            {
                med = 1;
                PlayerPrefs.SetInt("nivo31", niv);
            }
        }
        niv1 = PlayerPrefs.GetInt("nivo31");
        Screen.lockCursor = false;
        if (PlayerPrefs.GetInt("pobeda") == 0)
            PlayerPrefs.SetInt("pobeda", 0);
        if (PlayerPrefs.GetInt("medalja") == 0)
            PlayerPrefs.SetInt("medalja", 1);
        // A pending "pobeda" value of 1 is used up here: it is reset to 0 and "medalja" is set to
        // 1.
        if (PlayerPrefs.GetInt("pobeda") == 1)
        {
            PlayerPrefs.SetInt("pobeda", 0);
            PlayerPrefs.SetInt("medalja", 1);
        }
        // The background changes after 5 seconds to tex1, then 15 seconds later to tex2, and each
        // swap happens only if that texture is assigned.
        yield return new WaitForSeconds(5);
        if (tex1)
            tex = tex1;
        yield return new WaitForSeconds(15);
        if (tex2)
            tex = tex2;
    }

    public virtual System.Collections.IEnumerator kupi()
    {
        yield return new WaitForSeconds(0.5f);
        kupovina.active = true;
    }

    public virtual void Update()
    {
        // Setting ro to 1 stops Update from starting kupi again on later frames.
        if (niv > 15 && ro == 0 && regija < 4)
        {
            ro = 1;
            StartCoroutine(kupi());
        }
    }

    public virtual void OnGUI()
    {
        GUI.skin = skin;
        skin.label.fontSize = Screen.height / 10;
        skin.button.fontSize = Screen.height / 10;
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), tex);
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), slika);
        // Draws one icon per gold unit, stepped by width/60. With a width of 1200, the icons sit
        // at x = 19, 39, 59 and so on.
        for (int i = 0; i < gg; i++)
            GUI.DrawTexture(new Rect(Screen.width / 62 + i * Screen.width / 60, Screen.height / 33, Screen.height / 15, Screen.height / 15), zlato);
        if (sourceTex && a != 0)
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), sourceTex);
        if (a == 0)
        {
            if (GUI.Button(new Rect(7 * Screen.width / 9, 6 * Screen.height / 9, Screen.width / 6, Screen.width / 6), "play"))
            {
                if (med == 0)
                    PlayerPrefs.SetInt("pobeda", 0);
                // Levels below 4 load "stalingrad1", levels 4 to 10 load "stalingradtenk", and
                // levels 11 and up load "stalingrad avion".
                if (niv < 4)
                    Application.LoadLevel("stalingrad1");
                if (niv > 3 && niv < 11)
                    Application.LoadLevel("stalingradtenk");
                if (niv > 10 && niv < 16)
                    Application.LoadLevel("stalingrad avion");
                if (niv > 15)
                    Application.LoadLevel("stalingrad avion");
            }

            if (GUI.Button(new Rect(10, 7 * Screen.height / 9, Screen.width / 6, Screen.height / 6), "back"))
                Application.LoadLevel("mapa");
            // The level check runs before GUI.Button, so the button is not drawn at level 1. The
            // same holds for "+" at niv1, which keeps the selection within 1 to niv1.
            if (niv > 1 && GUI.Button(new Rect(4 * Screen.width / 19, 7 * Screen.height / 9, Screen.width / 6, Screen.height / 6), "-"))
            {
                PlayerPrefs.SetInt("nivo3", PlayerPrefs.GetInt("nivo3") - 1);
                niv = PlayerPrefs.GetInt("nivo3");
                med = 0;
            }

            if (niv < niv1 && GUI.Button(new Rect(8 * Screen.width / 19, 7 * Screen.height / 9, Screen.width / 6, Screen.height / 6), "+"))
            {
                PlayerPrefs.SetInt("nivo3", PlayerPrefs.GetInt("nivo3") + 1);
                niv = PlayerPrefs.GetInt("nivo3");
                // med is set to 1 only when the selected level is niv1, the highest reached;
                // otherwise stepping clears it.
                if (niv == niv1)
                    med = 1;
                else
                    med = 0;
            }

            // Only levels below 16 get a label. The "f0" format prints the integer with no
            // decimals.
            if (niv < 16)
                GUI.Label(new Rect(Screen.width / 4, Screen.height / 8, Screen.width / 2, Screen.height / 2), "Level " + PlayerPrefs.GetInt("nivo3").ToString("f0"));
        }
    }

    public pocetak2()
    {
        scena = "avioni";
    }
}
