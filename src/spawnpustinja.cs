/*
 * Runs one level: Start reads the level number and a retry counter from PlayerPrefs, sets the sky
 * and emission, and starts one spawn coroutine. Levels 1 to 15 get a fixed timed script; higher
 * levels get an endless random spawner. Most spawns place an enemy prefab at pozicije[ran] and set
 * texvr, which makes OnGUI blink a warning picture through titi. Scripted spawns mostly copy the
 * slot into ran1 so that Update moves ran elsewhere. pogodak updates the hit count that OnGUI
 * shows, and Update starts uspeh once a scripted target is met; kraj shows the failure text and
 * stores endless scores.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class spawnpustinja : MonoBehaviour
{
    public int broj = 2;

    /// <summary>
    /// Enemy prefabs. The scripted levels use indexes 0 to 4. nivoran and nivoran1 draw indexes 0
    /// to 14, and nivoran1 also uses 5, so endless play needs at least fifteen entries.
    /// </summary>
    public Transform[] enemi;

    /// <summary>
    /// Spawn points, indexed by ran. Update draws ran from 0 to 8, so nine entries are needed.
    /// </summary>
    public Transform[] pozicije;

    /// <summary>
    /// Warning pictures. OnGUI reads only tex[0] to tex[2], chosen by texvr.
    /// </summary>
    public Texture[] tex;

    public GUISkin skin;

    /// <summary>
    /// Slot for the next Instantiate. Update may change it on every frame.
    /// </summary>
    public int ran;

    /// <summary>
    /// Hits counted on this level by pogodak. Update compares it with pogoci[ni - 1].
    /// </summary>
    public int pogoda;

    /// <summary>
    /// Level number. Start loads it from the nivo2 key, and uspeh reloads it after raising that
    /// key.
    /// </summary>
    public int ni;

    /// <summary>
    /// Result flag read by OnGUI: 1 after kraj shows Mission Failed, 2 after uspeh shows Mission
    /// Complete, and any other value shows neither.
    /// </summary>
    public int a;

    /// <summary>
    /// Set to 1 by the first uspeh run, so the later runs that Update keeps starting skip the level
    /// advance.
    /// </summary>
    public int c;

    /// <summary>
    /// Label font size, copied into the skin on every OnGUI call. kraj toggles it between 0 and
    /// Screen.height / 8.
    /// </summary>
    public int font = 20;

    /// <summary>
    /// Index of the warning picture to show. Only 0 to 2 draw anything, so the starting 4 shows
    /// nothing before the first spawn.
    /// </summary>
    public int texvr = 4;

    /// <summary>
    /// Blink phase driven by titi. The warning picture is drawn only while this is 0.
    /// </summary>
    public int tim;
    // True while titi runs, so each warning starts one blink.
    private bool blinking;

    public int am = 4;

    public Texture texpau;

    public Texture texpla;

    /// <summary>
    /// 0 while running and 1 while paused, toggled by the pause button in OnGUI.
    /// </summary>
    public int pauza;

    /// <summary>
    /// Skyboxes. Start uses indexes 0 to 2 for listed levels and picks 0 to 3 at random on endless
    /// levels.
    /// </summary>
    public Material[] oblacno;

    /// <summary>
    /// Material whose _Emission colour Start sets per level. Levels without their own case get 0.3
    /// grey.
    /// </summary>
    public Material obl;

    public Texture medal;

    /// <summary>
    /// Slot of the latest scripted spawn. Update only moves ran to a draw that differs from this.
    /// </summary>
    public int ran1;

    /// <summary>
    /// This frame's random slot, 0 to 8.
    /// </summary>
    private int ran2;

    /// <summary>
    /// Hit target per scripted level, filled in Start. Level n reads entry n - 1.
    /// </summary>
    private int[] pogoci;

    /// <summary>
    /// Number shown on scripted levels. It holds the hits still needed, starting at the level's
    /// target.
    /// </summary>
    private int pogodak1;

    /// <summary>
    /// Set to 1 by uspeh when a medal is earned. OnGUI then draws the medal texture.
    /// </summary>
    private int tete;

    /// <summary>
    /// Seconds before the next random spawn. The first random spawn waits 2 seconds, and each later
    /// wait is redrawn after a spawn.
    /// </summary>
    public float vreran = 2f;

    /// <summary>
    /// Spawn count for nivoran. Start sets it at random for levels above 15.
    /// </summary>
    private int brojran = 1;

    /// <summary>
    /// Endless score. nivoran1 also uses it to shorten the spawn delay.
    /// </summary>
    public int pogodaks;

    /// <summary>
    /// Retry count read from lako before Start raises it. Every scripted wait written as x + 2 *
    /// olaks grows by 2 seconds per count: with olaks 3, a 4-second gap becomes 10 seconds.
    /// </summary>
    public int olaks;

    /// <summary>
    /// Picture drawn on level 6 while vrems is still 0.
    /// </summary>
    public Texture wchange;

    /// <summary>
    /// 0 until Start has waited 3.2 seconds, then 1.
    /// </summary>
    public int vrems;

    public virtual IEnumerator Start()
    {
        // Targets for levels 1 to 15. For example, level 1 needs 6 hits and level 15 needs 15.
        pogoci = new int[15]
        {
            6, 7, 9, 12, 6,
            6, 8, 10, 11, 11,
            6, 8, 10, 10, 15
        };
        // olaks takes the count before this load's increment. The first load after a win (uspeh
        // resets lako to 0) therefore adds no delay, and the stored count stops rising once it
        // reaches 5.
        olaks = PlayerPrefs.GetInt("lako");
        if (PlayerPrefs.GetInt("lako") < 5)
        {
            PlayerPrefs.SetInt("lako", PlayerPrefs.GetInt("lako") + 1);
        }
        // A missing nivo2 key reads as 0, so a fresh save plays level 1, and pogoci[ni - 1] then
        // reads entry 0.
        if (PlayerPrefs.GetInt("nivo2") == 0)
        {
            PlayerPrefs.SetInt("nivo2", 1);
        }
        ni = PlayerPrefs.GetInt("nivo2");
        // Levels without a case here keep the scene's own skybox and only get the default emission
        // below.
        if (ni == 2)
        {
            RenderSettings.skybox = oblacno[0];
            obl.SetColor("_Emission", new Vector4(0.2f, 0.16f, 0.16f, 1f));
        }
        else if (ni == 3)
        {
            RenderSettings.skybox = oblacno[1];
            obl.SetColor("_Emission", new Vector4(0.15f, 0.07f, 0.07f, 1f));
        }
        else if (ni == 6)
        {
            RenderSettings.skybox = oblacno[1];
            obl.SetColor("_Emission", new Vector4(0.12f, 0.1f, 0.1f, 1f));
        }
        else if (ni == 9)
        {
            RenderSettings.skybox = oblacno[2];
            obl.SetColor("_Emission", new Vector4(0.5f, 0.5f, 0.5f, 1f));
        }
        else if (ni == 10)
        {
            RenderSettings.skybox = oblacno[1];
            obl.SetColor("_Emission", new Vector4(0.12f, 0.1f, 0.1f, 1f));
        }
        else if (ni == 12)
        {
            RenderSettings.skybox = oblacno[0];
            obl.SetColor("_Emission", new Vector4(0.12f, 0.1f, 0.1f, 1f));
        }
        else if (ni == 14)
        {
            RenderSettings.skybox = oblacno[2];
            obl.SetColor("_Emission", new Vector4(0.5f, 0.5f, 0.5f, 1f));
        }
        else
        {
            obl.SetColor("_Emission", new Vector4(0.3f, 0.3f, 0.3f, 1f));
        }
        // Levels 16 and up have no table entry. Their count comes from brojran below.
        if (ni < 16)
        {
            pogodak1 = pogoci[ni - 1];
        }
        // For each level value from 1 up, exactly one of the following branches starts a wave
        // coroutine, and it runs alongside this one.
        if (PlayerPrefs.GetInt("nivo2") == 1)
        {
            StartCoroutine_Auto(nivo1());
        }
        if (PlayerPrefs.GetInt("nivo2") == 2)
        {
            StartCoroutine_Auto(nivo2());
        }
        if (PlayerPrefs.GetInt("nivo2") == 3)
        {
            StartCoroutine_Auto(nivo3());
        }
        if (PlayerPrefs.GetInt("nivo2") == 4)
        {
            StartCoroutine_Auto(nivo4());
        }
        if (PlayerPrefs.GetInt("nivo2") == 5)
        {
            StartCoroutine_Auto(nivo5());
        }
        if (PlayerPrefs.GetInt("nivo2") == 6)
        {
            StartCoroutine_Auto(nivo6());
        }
        if (PlayerPrefs.GetInt("nivo2") == 7)
        {
            StartCoroutine_Auto(nivo7());
        }
        if (PlayerPrefs.GetInt("nivo2") == 8)
        {
            StartCoroutine_Auto(nivo8());
        }
        if (PlayerPrefs.GetInt("nivo2") == 9)
        {
            StartCoroutine_Auto(nivo9());
        }
        if (PlayerPrefs.GetInt("nivo2") == 10)
        {
            StartCoroutine_Auto(nivo10());
        }
        if (PlayerPrefs.GetInt("nivo2") == 11)
        {
            StartCoroutine_Auto(nivo11());
        }
        if (PlayerPrefs.GetInt("nivo2") == 12)
        {
            StartCoroutine_Auto(nivo12());
        }
        if (PlayerPrefs.GetInt("nivo2") == 13)
        {
            StartCoroutine_Auto(nivo13());
        }
        if (PlayerPrefs.GetInt("nivo2") == 14)
        {
            StartCoroutine_Auto(nivo14());
        }
        if (PlayerPrefs.GetInt("nivo2") == 15)
        {
            StartCoroutine_Auto(nivo15());
        }
        // nivoran1 never reads brojran, so setting brojran after starting it does not change the
        // spawns.
        if (PlayerPrefs.GetInt("nivo2") > 15)
        {
            StartCoroutine_Auto(nivoran1());
            // The integer Random.Range excludes its upper bound. At level 16 this gives 10, 11 or
            // 12; at level 20 it gives 14, 15 or 16.
            brojran = UnityEngine.Random.Range(ni - 6, ni - 3);
            pogodak1 = brojran;
            // Picks skybox 0 to 3, so endless play needs four entries in oblacno.
            int ob = UnityEngine.Random.Range(0, 4);
            RenderSettings.skybox = oblacno[ob];
        }
        // The wait is in scaled time. After it, vrems becomes 1 and the level 6 picture stops
        // drawing.
        yield return new WaitForSeconds(3.2f);
        vrems = 1;
    }

    /// <summary>
    /// Spawns brojran random enemies, drawing each index before its vreran wait. The next wait uses
    /// ni, capped at 40, with integer halving. At ni 20, 24 - 20 / 2 = 14, so the wait falls
    /// between 2 and 14 seconds. At the cap, 24 - 40 / 2 = 4, so it falls between 2 and 4 seconds.
    /// </summary>
    public virtual IEnumerator nivoran()
    {
        int i = 0;
        while (i < brojran)
        {
            int nep1 = UnityEngine.Random.Range(0, 15);
            yield return new WaitForSeconds(vreran);
            UnityEngine.Object.Instantiate(enemi[nep1], pozicije[ran].position, pozicije[ran].rotation);
            ran1 = ran;
            texvr = nep1;
            int bbb = ni;
            if (bbb > 40)
            {
                bbb = 40;
            }
            vreran = UnityEngine.Random.Range(2f, 24f - bbb / 2);
            i++;
        }
    }

    /// <summary>
    /// Endless spawner with up to 1000 random spawns, each after vreran seconds. The next wait uses
    /// bbb = 12 + pogodaks, capped at 40, with integer halving. At score 0 it is 2 to 18 seconds,
    /// at score 10 it is 2 to 13, and from score 28 on it is 2 to 4.
    /// </summary>
    public virtual IEnumerator nivoran1()
    {
        // dd becomes 1 after index 4 is first drawn. That first draw spawns enemi[4], and every
        // later draw of 4 spawns enemi[5] instead.
        int dd = 0;
        int i = 0;
        while (i < 1000)
        {
            int nep1 = UnityEngine.Random.Range(0, 15);
            yield return new WaitForSeconds(vreran);
            if (dd == 0 || nep1 != 4)
            {
                UnityEngine.Object.Instantiate(enemi[nep1], pozicije[ran].position, pozicije[ran].rotation);
            }
            else
            {
                UnityEngine.Object.Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
            }
            if (nep1 == 4)
            {
                dd = 1;
            }
            // texvr keeps the drawn index, so an enemi[5] spawn still sets it to 4.
            texvr = nep1;
            int bbb = 12 + pogodaks;
            if (bbb > 40)
            {
                bbb = 40;
            }
            vreran = UnityEngine.Random.Range(2f, 24f - bbb / 2);
            i++;
        }
    }

    /// <summary>
    /// Adds broj hits. On scripted levels pogodak1 becomes the hits still needed; for example,
    /// target 9 with 4 hits shows 5. On endless levels pogodaks is the running score that kraj
    /// stores as the last score.
    /// </summary>
    public virtual void pogodak(int broj)
    {
        // Both branches add to pogoda, but only endless play also adds to pogodaks, the number
        // OnGUI shows from level 16 up.
        if (ni < 16)
        {
            pogoda += broj;
            pogodak1 = pogoci[ni - 1] - pogoda;
        }
        if (ni > 15)
        {
            pogoda += broj;
            // Update checks the target only on scripted levels, so this count reaching zero starts
            // nothing in this class.
            pogodak1 = brojran - pogoda;
            pogodaks += broj;
        }
    }

    public virtual void Update()
    {
        // Random.Range(0, 9) gives 0 to 8. A draw equal to ran1 is dropped and ran keeps its
        // value, so ran leaves the last used slot on the first frame whose draw differs.
        ran2 = UnityEngine.Random.Range(0, 9);
        if (ran2 != ran1)
        {
            ran = ran2;
        }
        // pogoda > target - 1 means pogoda is at least the target. From then on uspeh is started
        // on every frame, and its c flag lets only the first run raise the saved level.
        if (ni < 16 && pogoda > pogoci[ni - 1] - 1)
        {
            StartCoroutine_Auto(uspeh());
        }
    }

    public virtual void OnGUI()
    {
        // Level 6 shows the wchange picture for the first 3.2 seconds, until Start sets vrems.
        if (ni == 6 && vrems == 0)
        {
            GUI.DrawTexture(new Rect(Screen.width / 8.1f, Screen.height / 2.5f, Screen.width / 2.5f, Screen.height / 3), wchange);
        }
        GUI.skin = skin;
        skin.label.fontSize = font;
        // The score label shares the skin's label font size, so kraj's font toggling resizes this
        // number as well.
        string text = ((ni >= 16) ? pogodaks.ToString("f0") : pogodak1.ToString("f0"));
        GUI.Label(new Rect(3 * Screen.width / 6, Screen.height / 100, Screen.width / 6, Screen.height / 8), text);
        // Both pause buttons share one rectangle, and only the one matching pauza is drawn. A
        // timeScale of 1E-06 stretches every WaitForSeconds in the coroutines: a 2-second wait
        // would take about 2 million real seconds. The AudioSource on this object stops with it.
        if (pauza == 0 && GUI.Button(new Rect(12 * Screen.width / 13, Screen.height / 53, Screen.width / 14, Screen.width / 16), string.Empty, "pauseii"))
        {
            pauza = 1;
            Time.timeScale = 1E-06f;
            audio.Stop();
        }
        // Clicking pause sets pauza to 1 before this check, so the resume button already appears
        // in the same OnGUI pass. Resuming restores timeScale 1 and the audio.
        if (pauza == 1 && GUI.Button(new Rect(12 * Screen.width / 13, Screen.height / 53, Screen.width / 14, Screen.width / 16), string.Empty, "pause<"))
        {
            pauza = 0;
            Time.timeScale = 1f;
            audio.Play();
        }
        if (pauza == 1)
        {
            GUI.Label(new Rect(Screen.width / 4, Screen.height / 3, Screen.width / 2, Screen.height / 2), "PAUSE");
        }
        // The failure text requires font > 0, so kraj's toggling makes it blink. The uspeh key is
        // written on every OnGUI call while a result shows: 2 for failure, 1 for success.
        if (a == 1 && font > 0)
        {
            GUI.Label(new Rect(Screen.width / 4, Screen.height / 3, Screen.width / 2, Screen.height / 2), "Mission Failed");
            PlayerPrefs.SetInt("uspeh", 2);
        }
        if (a == 2)
        {
            GUI.Label(new Rect(Screen.width / 4, Screen.height / 3, Screen.width / 2, Screen.height / 2), "Mission Complete");
            PlayerPrefs.SetInt("uspeh", 1);
        }
        // tete is set by uspeh only when the medal condition holds.
        if (tete == 1)
        {
            GUI.DrawTexture(new Rect(Screen.width / 2, Screen.height / 4, Screen.height / 2, Screen.height / 2), medal);
        }
        // Only enemy icons 0 to 2 have a warning picture. texvr 3, 4 and the 4 left by titi draw
        // nothing, and texvr values above 2 from nivoran1 also draw nothing. titi is started once
        // per warning.
        if (texvr == 0 && tim == 0)
        {
            GUI.DrawTexture(new Rect(Screen.width / 4, 1 * Screen.height / 80, Screen.height / 6, Screen.height / 6), tex[0]);
            if (!blinking) StartCoroutine_Auto(titi());
        }
        if (texvr == 1 && tim == 0)
        {
            GUI.DrawTexture(new Rect(Screen.width / 4, 1 * Screen.height / 80, Screen.height / 6, Screen.height / 6), tex[1]);
            if (!blinking) StartCoroutine_Auto(titi());
        }
        if (texvr == 2 && tim == 0)
        {
            GUI.DrawTexture(new Rect(Screen.width / 4, 1 * Screen.height / 80, Screen.height / 6, Screen.height / 6), tex[2]);
            if (!blinking) StartCoroutine_Auto(titi());
        }
    }

    /// <summary>
    /// With tim starting at 0, the picture is shown for 0.3 s, hidden for 0.3 s, shown, hidden, and
    /// shown again. At 1.5 s, texvr is set to 4 to end the warning. At 1.6 s, tim returns to 0 and
    /// blinking clears, so the next warning can start a new blink.
    /// </summary>
    public virtual IEnumerator titi()
    {
        blinking = true;
        yield return new WaitForSeconds(0.3f);
        tim = 1;
        yield return new WaitForSeconds(0.3f);
        tim = 0;
        yield return new WaitForSeconds(0.3f);
        tim = 1;
        yield return new WaitForSeconds(0.3f);
        tim = 0;
        yield return new WaitForSeconds(0.3f);
        tim = 1;
        // Any texvr that a spawn sets while this runs is replaced by 4 here.
        texvr = 4;
        yield return new WaitForSeconds(0.1f);
        tim = 0;
        blinking = false;
    }

    /// <summary>
    /// Win path, started by Update on every frame once the target is met. Each run sets a to 2 and
    /// resets lako, so the next level starts with olaks 0.
    /// </summary>
    public virtual IEnumerator uspeh()
    {
        PlayerPrefs.SetInt("lako", 0);
        a = 2;
        if (c == 0)
        {
            // Runs only while c is 0, so the saved level rises by one per scene even though this
            // coroutine is started repeatedly.
            PlayerPrefs.SetInt("nivo2", PlayerPrefs.GetInt("nivo2") + 1);
            c = 1;
            ni = PlayerPrefs.GetInt("nivo2");
            PlayerPrefs.SetInt("pobeda", 1);
            yield return new WaitForSeconds(0.5f);
            // A medal counts only when medalja is 1 and nivo21 equals the level just won. For
            // example, with nivo21 4, a win on level 4 makes ni 5; 4 + 1 == 5, so zlato gains one
            // and the medal shows.
            if (PlayerPrefs.GetInt("medalja") == 1 && PlayerPrefs.GetInt("nivo21") + 1 == ni)
            {
                PlayerPrefs.SetInt("zlato", PlayerPrefs.GetInt("zlato") + 1);
                tete = 1;
            }
            // 3 seconds of scaled time pass between the win and the scene load. Both branches load
            // pocetak1.
            yield return new WaitForSeconds(2.5f);
            if (ni < 16)
            {
                Application.LoadLevel("pocetak1");
            }
            if (ni > 15)
            {
                Application.LoadLevel("pocetak1");
            }
        }
    }

    /// <summary>
    /// Failure path. It sets a to 1 so OnGUI shows Mission Failed, then steps font every 0.1 s
    /// through 0, 0, size, 0, size, 0 and size. It ends at Screen.height / 8, which is 90 on a
    /// 720-pixel screen.
    /// </summary>
    public virtual IEnumerator kraj()
    {
        a = 1;
        font = 0;
        yield return new WaitForSeconds(0.1f);
        font = 0;
        yield return new WaitForSeconds(0.1f);
        font = Screen.height / 8;
        yield return new WaitForSeconds(0.1f);
        font = 0;
        yield return new WaitForSeconds(0.1f);
        font = Screen.height / 8;
        yield return new WaitForSeconds(0.1f);
        font = 0;
        yield return new WaitForSeconds(0.1f);
        font = Screen.height / 8;
        // yield break ends the coroutine, so the score writes below run only for levels 16 and up.
        if (ni < 16)
        {
            Application.LoadLevel("pocetak1");
            yield break;
        }
        // For endless play, the last score is written under a key chosen by the oruzje value, 1 to
        // 3. Any other value writes nothing. The key is overwritten with pogodaks whether or not
        // it is higher: pocetakafr16 keeps the best under that key with a 1 added. These writes
        // follow the LoadLevel call within the same coroutine step.
        Application.LoadLevel("pocetakafr16");
        if (PlayerPrefs.GetInt("oruzje") == 1)
        {
            PlayerPrefs.SetInt("hsafrm", pogodaks);
        }
        if (PlayerPrefs.GetInt("oruzje") == 2)
        {
            PlayerPrefs.SetInt("hsafra", pogodaks);
        }
        if (PlayerPrefs.GetInt("oruzje") == 3)
        {
            PlayerPrefs.SetInt("hsafrt", pogodaks);
        }
    }

    /// <summary>
    /// Six spawns of enemi[0] and enemi[1], each followed by ran1 = ran so Update moves the next
    /// spawn to another slot. With olaks 0, they land at 2, 4, 13, 17, 23 and 28 seconds. Three of
    /// the waits carry 2 * olaks, so with olaks 1 the last spawn comes at 34 seconds.
    /// </summary>
    public virtual IEnumerator nivo1()
    {
        ran1 = ran;
        yield return new WaitForSeconds(2f);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 0;
        yield return new WaitForSeconds(2f + 2f * olaks);
        UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 1;
        yield return new WaitForSeconds(9f);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 0;
        yield return new WaitForSeconds(4f + 2f * olaks);
        UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 1;
        yield return new WaitForSeconds(6f + 2f * olaks);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 0;
        yield return new WaitForSeconds(5f);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 0;
    }

    /// <summary>
    /// Seven spawns alternating enemi[0] and enemi[1]. With olaks 0, they come at 2, 9, 21, 24, 27,
    /// 36 and 41 seconds, and four of the waits grow with olaks.
    /// </summary>
    public virtual IEnumerator nivo2()
    {
        yield return new WaitForSeconds(2f);
        UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 1;
        yield return new WaitForSeconds(7f + 2f * olaks);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 0;
        yield return new WaitForSeconds(12f);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 0;
        yield return new WaitForSeconds(3f + 2f * olaks);
        UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 1;
        yield return new WaitForSeconds(3f + 2f * olaks);
        UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 1;
        yield return new WaitForSeconds(9f + 2f * olaks);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 0;
        yield return new WaitForSeconds(5f);
        UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 1;
    }

    /// <summary>
    /// Seven spawns. With olaks 0, they come at 2, 13, 27, 37, 46, 55 and 67 seconds; three of the
    /// waits grow with olaks.
    /// </summary>
    public virtual IEnumerator nivo3()
    {
        yield return new WaitForSeconds(2f);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 0;
        yield return new WaitForSeconds(11f + 2f * olaks);
        // enemi[2] is paired with texvr 1 here, so the warning shown is tex[1].
        UnityEngine.Object.Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 1;
        yield return new WaitForSeconds(14f);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 0;
        yield return new WaitForSeconds(10f + 2f * olaks);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 0;
        yield return new WaitForSeconds(9f + 2f * olaks);
        UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 1;
        yield return new WaitForSeconds(9f);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 0;
        yield return new WaitForSeconds(12f);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 0;
    }

    /// <summary>
    /// Six spawns mixing enemi[2], with warning tex[2], and enemi[0]. With olaks 0, they come at 2,
    /// 17, 27, 42, 52 and 59 seconds.
    /// </summary>
    public virtual IEnumerator nivo4()
    {
        yield return new WaitForSeconds(2f);
        UnityEngine.Object.Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 2;
        yield return new WaitForSeconds(15f);
        UnityEngine.Object.Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 2;
        yield return new WaitForSeconds(10f + 2f * olaks);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 0;
        yield return new WaitForSeconds(15f);
        UnityEngine.Object.Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 2;
        yield return new WaitForSeconds(10f + 2f * olaks);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 0;
        yield return new WaitForSeconds(7f);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 0;
    }

    /// <summary>
    /// Six spawns, mostly enemi[1]. With olaks 0, they come at 2, 8, 15, 19, 24 and 28 seconds;
    /// three of the waits grow with olaks.
    /// </summary>
    public virtual IEnumerator nivo5()
    {
        yield return new WaitForSeconds(2f);
        UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 1;
        yield return new WaitForSeconds(6f + 2f * olaks);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 0;
        yield return new WaitForSeconds(7f);
        UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 1;
        yield return new WaitForSeconds(4f + 2f * olaks);
        UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 1;
        yield return new WaitForSeconds(5f + 2f * olaks);
        UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 1;
        yield return new WaitForSeconds(4f);
        UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
        // This last spawn leaves ran1 unchanged.
        texvr = 1;
    }

    /// <summary>
    /// Six spawns. With olaks 0, they come at 2, 6, 16, 21, 26 and 29 seconds. The first spawn
    /// falls inside the 3.2 seconds while OnGUI still draws the level 6 picture.
    /// </summary>
    public virtual IEnumerator nivo6()
    {
        yield return new WaitForSeconds(2f);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 0;
        yield return new WaitForSeconds(4f + 2f * olaks);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 0;
        yield return new WaitForSeconds(10f);
        UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 1;
        yield return new WaitForSeconds(5f + 2f * olaks);
        UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 1;
        yield return new WaitForSeconds(5f + 2f * olaks);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        texvr = 0;
        ran1 = ran;
        yield return new WaitForSeconds(3f);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        texvr = 0;
        ran1 = ran;
    }

    /// <summary>
    /// Eight spawns. With olaks 0, they come at 2, 11, 16, 31, 34, 37, 49 and 57 seconds, and four
    /// of the waits grow with olaks.
    /// </summary>
    public virtual IEnumerator nivo7()
    {
        yield return new WaitForSeconds(2f);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 0;
        yield return new WaitForSeconds(9f + 2f * olaks);
        UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 1;
        yield return new WaitForSeconds(5f);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 0;
        yield return new WaitForSeconds(15f);
        UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 1;
        yield return new WaitForSeconds(3f + 2f * olaks);
        UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 1;
        yield return new WaitForSeconds(3f);
        UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 1;
        yield return new WaitForSeconds(12f + 2f * olaks);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 0;
        yield return new WaitForSeconds(8f);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        texvr = 0;
    }

    /// <summary>
    /// Six spawns. With olaks 0, they come at 2, 7, 15, 24, 31 and 41 seconds. Both enemi[2] spawns
    /// set texvr 1, so they show tex[1].
    /// </summary>
    public virtual IEnumerator nivo8()
    {
        yield return new WaitForSeconds(2f);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 0;
        yield return new WaitForSeconds(5f + 2f * olaks);
        UnityEngine.Object.Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 1;
        yield return new WaitForSeconds(8f);
        UnityEngine.Object.Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 1;
        yield return new WaitForSeconds(9f + 2f * olaks);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 0;
        yield return new WaitForSeconds(7f);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 0;
        yield return new WaitForSeconds(10f);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        texvr = 0;
    }

    /// <summary>
    /// Eleven spawns alternating enemi[1] and enemi[0]. With olaks 0, they come at 2, 7, 14, 24,
    /// 32, 38, 46, 52, 60, 66 and 71 seconds. Five of the waits grow with olaks, so each count adds
    /// 10 seconds to the last spawn.
    /// </summary>
    public virtual IEnumerator nivo9()
    {
        yield return new WaitForSeconds(2f);
        UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 1;
        yield return new WaitForSeconds(5f);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 0;
        yield return new WaitForSeconds(7f + 2f * olaks);
        UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 1;
        yield return new WaitForSeconds(10f);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 0;
        yield return new WaitForSeconds(8f + 2f * olaks);
        UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 1;
        yield return new WaitForSeconds(6f);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 0;
        yield return new WaitForSeconds(8f + 2f * olaks);
        UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 1;
        yield return new WaitForSeconds(6f + 2f * olaks);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 0;
        yield return new WaitForSeconds(8f);
        UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 1;
        yield return new WaitForSeconds(6f + 2f * olaks);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 0;
        yield return new WaitForSeconds(5f);
        UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 1;
    }

    /// <summary>
    /// Eleven spawns, including three enemi[3] with texvr 3, which draws no warning. With olaks 0,
    /// they come at 2, 9, 14, 24, 27, 37, 40, 49, 54, 64 and 69 seconds.
    /// </summary>
    public virtual IEnumerator nivo10()
    {
        yield return new WaitForSeconds(2f);
        UnityEngine.Object.Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 3;
        yield return new WaitForSeconds(7f);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 0;
        yield return new WaitForSeconds(5f + 2f * olaks);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 0;
        yield return new WaitForSeconds(10f);
        UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 1;
        yield return new WaitForSeconds(3f + 2f * olaks);
        UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 1;
        yield return new WaitForSeconds(10f);
        UnityEngine.Object.Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 3;
        yield return new WaitForSeconds(3f + 2f * olaks);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 0;
        yield return new WaitForSeconds(9f + 2f * olaks);
        UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 1;
        yield return new WaitForSeconds(5f);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        texvr = 0;
        ran1 = ran;
        yield return new WaitForSeconds(10f + 2f * olaks);
        UnityEngine.Object.Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 3;
        yield return new WaitForSeconds(5f);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        texvr = 0;
        ran1 = ran;
    }

    /// <summary>
    /// Scripted wave for level 11.
    /// </summary>
    public virtual IEnumerator nivo11()
    {
        // Six spawns. With olaks 0, they come at 2, 10, 17, 21, 30 and 40 seconds.
        yield return new WaitForSeconds(2f);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 0;
        yield return new WaitForSeconds(8f);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 0;
        yield return new WaitForSeconds(7f + 2f * olaks);
        UnityEngine.Object.Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 2;
        yield return new WaitForSeconds(4f + 2f * olaks);
        UnityEngine.Object.Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 2;
        yield return new WaitForSeconds(9f);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        ran1 = ran;
        texvr = 0;
        yield return new WaitForSeconds(10f + 2f * olaks);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        texvr = 0;
    }

    /// <summary>
    /// Eight spawns alternating enemi[2] and enemi[0]. With olaks 0, they come at 2, 7, 12, 19, 29,
    /// 34, 44 and 49 seconds; four of the waits grow with olaks.
    /// </summary>
    public virtual IEnumerator nivo12()
    {
        yield return new WaitForSeconds(2f);
        UnityEngine.Object.Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
        texvr = 2;
        ran1 = ran;
        yield return new WaitForSeconds(5f);
        UnityEngine.Object.Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
        texvr = 2;
        ran1 = ran;
        yield return new WaitForSeconds(5f + 2f * olaks);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        texvr = 0;
        ran1 = ran;
        yield return new WaitForSeconds(7f + 2f * olaks);
        UnityEngine.Object.Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
        texvr = 2;
        ran1 = ran;
        yield return new WaitForSeconds(10f + 2f * olaks);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        texvr = 0;
        ran1 = ran;
        yield return new WaitForSeconds(5f);
        UnityEngine.Object.Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
        texvr = 2;
        ran1 = ran;
        yield return new WaitForSeconds(10f + 2f * olaks);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        texvr = 0;
        ran1 = ran;
        yield return new WaitForSeconds(5f);
        UnityEngine.Object.Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
        texvr = 2;
        ran1 = ran;
    }

    /// <summary>
    /// Ten spawns. The three enemi[4] spawns set texvr 4, which draws no warning. With olaks 0,
    /// they come at 2, 7, 17, 23, 33, 38, 43, 49, 59 and 64 seconds.
    /// </summary>
    public virtual IEnumerator nivo13()
    {
        yield return new WaitForSeconds(2f);
        UnityEngine.Object.Instantiate(enemi[4], pozicije[ran].position, pozicije[ran].rotation);
        texvr = 4;
        ran1 = ran;
        yield return new WaitForSeconds(5f + 2f * olaks);
        UnityEngine.Object.Instantiate(enemi[4], pozicije[ran].position, pozicije[ran].rotation);
        texvr = 4;
        ran1 = ran;
        yield return new WaitForSeconds(10f);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        texvr = 0;
        ran1 = ran;
        yield return new WaitForSeconds(6f + 2f * olaks);
        UnityEngine.Object.Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
        texvr = 2;
        ran1 = ran;
        yield return new WaitForSeconds(10f);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        texvr = 0;
        ran1 = ran;
        yield return new WaitForSeconds(5f);
        UnityEngine.Object.Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
        texvr = 2;
        ran1 = ran;
        yield return new WaitForSeconds(5f + 2f * olaks);
        UnityEngine.Object.Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
        texvr = 2;
        ran1 = ran;
        yield return new WaitForSeconds(6f);
        UnityEngine.Object.Instantiate(enemi[4], pozicije[ran].position, pozicije[ran].rotation);
        texvr = 4;
        ran1 = ran;
        yield return new WaitForSeconds(10f + 2f * olaks);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        texvr = 0;
        ran1 = ran;
        yield return new WaitForSeconds(5f);
        UnityEngine.Object.Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
        texvr = 2;
        ran1 = ran;
    }

    /// <summary>
    /// Ten spawns, seven of them enemi[4] with no warning picture. With olaks 0, they come at 2, 7,
    /// 17, 24, 34, 38, 46, 49, 59 and 66 seconds.
    /// </summary>
    public virtual IEnumerator nivo14()
    {
        yield return new WaitForSeconds(2f);
        UnityEngine.Object.Instantiate(enemi[4], pozicije[ran].position, pozicije[ran].rotation);
        texvr = 4;
        ran1 = ran;
        yield return new WaitForSeconds(5f);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        texvr = 0;
        ran1 = ran;
        yield return new WaitForSeconds(10f);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        texvr = 0;
        ran1 = ran;
        yield return new WaitForSeconds(7f + 2f * olaks);
        UnityEngine.Object.Instantiate(enemi[4], pozicije[ran].position, pozicije[ran].rotation);
        texvr = 4;
        ran1 = ran;
        yield return new WaitForSeconds(10f);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        texvr = 0;
        ran1 = ran;
        yield return new WaitForSeconds(4f + 2f * olaks);
        UnityEngine.Object.Instantiate(enemi[4], pozicije[ran].position, pozicije[ran].rotation);
        texvr = 4;
        ran1 = ran;
        yield return new WaitForSeconds(8f + 2f * olaks);
        UnityEngine.Object.Instantiate(enemi[4], pozicije[ran].position, pozicije[ran].rotation);
        texvr = 4;
        ran1 = ran;
        yield return new WaitForSeconds(3f + 2f * olaks);
        UnityEngine.Object.Instantiate(enemi[4], pozicije[ran].position, pozicije[ran].rotation);
        texvr = 4;
        ran1 = ran;
        yield return new WaitForSeconds(10f);
        UnityEngine.Object.Instantiate(enemi[4], pozicije[ran].position, pozicije[ran].rotation);
        texvr = 4;
        ran1 = ran;
        yield return new WaitForSeconds(7f);
        UnityEngine.Object.Instantiate(enemi[4], pozicije[ran].position, pozicije[ran].rotation);
        texvr = 4;
        ran1 = ran;
    }

    /// <summary>
    /// Thirteen spawns. With olaks 0, they come at 2, 9, 14, 29, 33, 43, 49, 59, 65, 75, 81, 89 and
    /// 92 seconds; four of the waits grow with olaks.
    /// </summary>
    public virtual IEnumerator nivo15()
    {
        yield return new WaitForSeconds(2f);
        UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
        texvr = 1;
        ran1 = ran;
        yield return new WaitForSeconds(7f + 2f * olaks);
        // This spawn uses the prefab's own stored position and rotation instead of a pozicije
        // slot, so ran plays no part in where it appears.
        UnityEngine.Object.Instantiate(enemi[4], enemi[4].position, enemi[4].rotation);
        texvr = 4;
        ran1 = ran;
        yield return new WaitForSeconds(5f);
        UnityEngine.Object.Instantiate(enemi[4], pozicije[ran].position, pozicije[ran].rotation);
        texvr = 4;
        ran1 = ran;
        yield return new WaitForSeconds(15f);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        texvr = 0;
        ran1 = ran;
        yield return new WaitForSeconds(4f + 2f * olaks);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        texvr = 0;
        ran1 = ran;
        yield return new WaitForSeconds(10f);
        UnityEngine.Object.Instantiate(enemi[4], pozicije[ran].position, pozicije[ran].rotation);
        texvr = 4;
        ran1 = ran;
        yield return new WaitForSeconds(6f + 2f * olaks);
        UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
        texvr = 0;
        ran1 = ran;
        yield return new WaitForSeconds(10f);
        UnityEngine.Object.Instantiate(enemi[4], pozicije[ran].position, pozicije[ran].rotation);
        texvr = 4;
        ran1 = ran;
        yield return new WaitForSeconds(6f);
        UnityEngine.Object.Instantiate(enemi[4], pozicije[ran].position, pozicije[ran].rotation);
        texvr = 4;
        ran1 = ran;
        yield return new WaitForSeconds(10f);
        UnityEngine.Object.Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
        texvr = 2;
        ran1 = ran;
        yield return new WaitForSeconds(6f + 2f * olaks);
        UnityEngine.Object.Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
        texvr = 2;
        ran1 = ran;
        yield return new WaitForSeconds(8f);
        UnityEngine.Object.Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
        texvr = 2;
        ran1 = ran;
        yield return new WaitForSeconds(3f);
        UnityEngine.Object.Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
        texvr = 2;
        ran1 = ran;
    }
}
