/*
 * Runs one level of a wave shooter. Awake tops up the stored ammo for each weapon, and Start
 * begins a timed opening spawn chain. dusmanoldu, called once per kill, counts the kill, flashes a
 * kill-number indicator and calls Win once the target is reached. Win and Fail share the oyunaktif
 * guard, so only the first outcome counts; each pays coins into PlayerPrefs and opens the final
 * panel after a delay. PlayerPrefs keys such as bolum, level, para, sahnesec and the per-level
 * scene names hold progress, and BUTON_nextlevel reads them to choose and configure the next
 * scene. Timed steps use Invoke with method names as strings, so renaming those methods silently
 * breaks the timers.
 */
using UnityEngine;
using UnityEngine.UI;

public class oyunkontrol : MonoBehaviour {
 
    /// <summary>
    /// Set in Awake so other scripts can reach this controller; if a scene holds more than one, the
    /// last one to wake is kept.
    /// </summary>
    public static oyunkontrol Instance;
    public AudioClip goodjob;
    public Sprite winsprite;
    public Sprite failsprite;
    public Image finalimg;
    /// <summary>
    /// Spawn points; cik and cikolunce pick one at random for each enemy, so both this array and
    /// dusman must be non-empty.
    /// </summary>
    public Transform[] cikmayeri;
    public GameObject[] dusman;
    public GameObject final;
    public GameObject pausemenu;
    public GameObject kontrolmenu;
    /// <summary>
    /// Number of kills that triggers Win; it also caps the total number of spawns made through
    /// cikolunce.
    /// </summary>
    public int hedefsayi;
    /// <summary>
    /// Number of enemies spawned so far this level; Start resets it.
    /// </summary>
    int cikansayi;
    /// <summary>
    /// Seconds before the first spawn and between each of the opening spawns made by cik.
    /// </summary>
    public float cikmazamani;
    /// <summary>
    /// Static, so it outlives scene reloads until Start zeroes it. It selects the kill indicators
    /// for kills 1 to 5 and unlocks all rewards once it is above 5.
    /// </summary>
    public static int olensayi;
    /// <summary>
    /// True while the level is in play; Win and Fail clear it so only the first of them takes
    /// effect.
    /// </summary>
    public bool oyunaktif;
    public Text finalbasliktext;
    public Text odultext;
    public Text winfail;
    public AudioSource ses;
    public AudioClip[] olumsesleri;
    public AudioClip[] zombicik;
    public AudioClip winses;
    public AudioClip failses;
    public AudioClip go;
    public AudioClip completedses;
    /// <summary>
    /// bir through bes are the indicators for the first five kills; SesKontrolOlum shows them and
    /// the gorselkapat methods hide them two seconds later.
    /// </summary>
    public GameObject bir;
    public GameObject iki;
    public GameObject uc;
    public GameObject dort;
    public GameObject bes;
    public GameObject nextlevelbuton;
    public GameObject cross;
    public PlayerWeapons weapon;
    /// <summary>
    /// Coins paid out at the end of the level and shown by Win2.
    /// </summary>
    int kazandigipara;
    /// <summary>
    /// Scene names used in rotation by BUTON_nextlevel; it indexes up to sahne[15], so 16 entries
    /// are needed.
    /// </summary>
    public string[] sahne;
    /// <summary>
    /// PlayerPrefs keys holding the ammo for each weapon, paired by index with sarsorsayisi; Awake
    /// reads the first five pairs.
    /// </summary>
    public string[] silahmermi;
    public int[] sarsorsayisi;
    public GameObject player;
    public GameObject player2;
    public PlayerWeapons playermermi;
    /// <summary>
    /// Coins collected from Para rewards during the level; both Win and Fail add them to the
    /// payout.
    /// </summary>
    int extrapara;
    public GameObject odulbulletprefab;
    public GameObject odulcanprefab;
    public GameObject odulparaprefab;
    public AudioClip[] sesler;
    /// <summary>
    /// Raises each weapon's stored ammo to a floor of five times its sarsorsayisi value and never
    /// lowers it; for example, a value of 12 sets a floor of 60.
    /// </summary>
    void Awake()
    {
        Instance = this;
        bir.SetActive(false);
        iki.SetActive(false);
        uc.SetActive(false);
        dort.SetActive(false);
        bes.SetActive(false);
        if (PlayerPrefs.GetInt(silahmermi[0]) < sarsorsayisi[0] * 5)  
        {
            PlayerPrefs.SetInt(silahmermi[0], sarsorsayisi[0] * 5);
        }
        if (PlayerPrefs.GetInt(silahmermi[1]) < sarsorsayisi[1] * 5)  
        {
            PlayerPrefs.SetInt(silahmermi[1], sarsorsayisi[1] * 5);
        }
        if (PlayerPrefs.GetInt(silahmermi[2]) < sarsorsayisi[2] * 5)  
        {
            PlayerPrefs.SetInt(silahmermi[2], sarsorsayisi[2] * 5);
        }

        if (PlayerPrefs.GetInt(silahmermi[3]) < sarsorsayisi[3] * 5)  
        {
            PlayerPrefs.SetInt(silahmermi[3], sarsorsayisi[3] * 5);
        }

        if (PlayerPrefs.GetInt(silahmermi[4]) < sarsorsayisi[4] * 5)  
        {
            PlayerPrefs.SetInt(silahmermi[4], sarsorsayisi[4] * 5);
        }

        // Copies the ammo of the weapon chosen by testsilah into mermi, so testsilah must be a
        // valid index into silahmermi.
        PlayerPrefs.SetInt("mermi", PlayerPrefs.GetInt(silahmermi[PlayerPrefs.GetInt("testsilah")]));
    }
    void gorselkapat1()
    {
        bir.SetActive(false);
    }
    void gorselkapat2()
    {
        iki.SetActive(false);
    }
    void gorselkapat3()
    {
        uc.SetActive(false);
    }
    void gorselkapat4()
    {
        dort.SetActive(false);
    }
    void gorselkapat5()
    {
        bes.SetActive(false);
    }
    /// <summary>
    /// Resets the per-level counters and money, shows the controls, hides the pause and final
    /// panels, then starts the opening spawn chain after cikmazamani seconds.
    /// </summary>
    void Start () {
        AdmobVNTIS_Interstitial._isAdLoaded();
        extrapara = 0;
        nextlevelbuton.SetActive(false);
        kazandigipara = 0;
        ses = GetComponent<AudioSource>();
        kontrolmenu.SetActive(true);
        pausemenu.SetActive(false);
        final.SetActive(false);
        oyunaktif = true;
        // Needed because olensayi is static and would otherwise carry the previous level's kills
        // across a reload.
        olensayi = 0;
        cikansayi = 0;
        Invoke("cik", cikmazamani); 
        
    }
    void gocal()
    {
        ses.PlayOneShot(go);
    }
    /// <summary>
    /// Spawns one random enemy at a random point and reschedules itself, stopping after three
    /// spawns. With cikmazamani 2, enemies appear at 2, 4 and 6 seconds. These spawns also count
    /// toward the hedefsayi cap used by cikolunce.
    /// </summary>
    void cik()
    {
        if (cikansayi<3)
        {
            // Integer Random.Range excludes its upper bound, so every index it returns is valid.
            int randomizdus = Random.Range(0, dusman.Length);
            int randomizpos = Random.Range(0, cikmayeri.Length);
            Instantiate(dusman[randomizdus], cikmayeri[randomizpos].position, Quaternion.identity);
            cikansayi++;
            Invoke("cik", cikmazamani);
            zombicikmasesi();
        }
        
    }
    /// <summary>
    /// Spawns one more enemy immediately while the total spawned is below hedefsayi; once the cap
    /// is reached, calls do nothing. For hedefsayi 10, after the three opening spawns, the next
    /// seven calls spawn enemies.
    /// </summary>
    public void cikolunce()
    {
        if (cikansayi < hedefsayi)
        {
            int randomizdus = Random.Range(0, dusman.Length);
            int randomizpos = Random.Range(0, cikmayeri.Length);
            Instantiate(dusman[randomizdus], cikmayeri[randomizpos].position, Quaternion.identity);
            cikansayi++;
            zombicikmasesi();
        }
    }
    /// <summary>
    /// Counts the kill and checks for Win before playing the kill feedback, so a winning kill that
    /// is among the first five still gets its sound and indicator. Because the check uses &gt;=,
    /// kills past the target call Win again, and the oyunaktif guard ignores those calls.
    /// </summary>
    public void dusmanoldu()
    {
        olensayi += 1;
        if (olensayi>=hedefsayi)
        {
            Win();
        }
        SesKontrolOlum();
    }
    /// <summary>
    /// Acts only for kills one to five, playing olumsesleri[kill-1] and showing the matching
    /// indicator; from the sixth kill on it does nothing. olumsesleri needs at least five clips.
    /// </summary>
    public void SesKontrolOlum() { 
        if (olensayi==1)
        {
            ses.PlayOneShot(olumsesleri[0]);
            bir.SetActive(true);
            // Invoke runs on scaled time, so during a pause the indicator stays visible until play
            // resumes.
            Invoke("gorselkapat1", 2f);
        } else if (olensayi==2)
        {
            ses.PlayOneShot(olumsesleri[1]);
            iki.SetActive(true);
            Invoke("gorselkapat2", 2f);
        }
        else if (olensayi == 3)
        {
            ses.PlayOneShot(olumsesleri[2]);
            uc.SetActive(true);
            Invoke("gorselkapat3", 2f);
        }
        else if (olensayi == 4)
        {
            ses.PlayOneShot(olumsesleri[3]);
            dort.SetActive(true);
            Invoke("gorselkapat4", 2f);
        }
        else if (olensayi == 5)
        {
            ses.PlayOneShot(olumsesleri[4]);
            bes.SetActive(true);
            Invoke("gorselkapat5", 2f);
        }
    }
    
    /// <summary>
    /// Takes effect only once per level. It hides cross and the control menu, shows the next-level
    /// button, unlocks the next level when needed, pays coins, then schedules the win sound at 1.5
    /// s and the final panel at 3 s.
    /// </summary>
    public void Win()
    {
        if (oyunaktif==true)
        {
            cross.SetActive(false);
            oyunaktif = false;
            nextlevelbuton.SetActive(true); 
            kontrolmenu.SetActive(false);
            // Only winning the highest unlocked level raises level; replaying an earlier level
            // leaves it unchanged. Setting yenisahne to 0 tells BUTON_nextlevel to pick a fresh
            // scene for the newly unlocked level.
            if (PlayerPrefs.GetInt("bolum")==PlayerPrefs.GetInt("level"))
            {
                PlayerPrefs.SetInt("level", PlayerPrefs.GetInt("level") + 1);
                Debug.Log("bolum geçti");
                PlayerPrefs.SetInt("yenisahne", 0); 
            }
            // The payout grows with the level: bolum 3 with 20 extra gives 300 + 20 = 320, which
            // is added to the stored para total.
            kazandigipara = (PlayerPrefs.GetInt("bolum")*100) + extrapara;
            PlayerPrefs.SetInt("para", PlayerPrefs.GetInt("para") + kazandigipara);
            Debug.Log("Bölüm tamamlandı");
            Invoke("Win2",3);
            Invoke("win1sescal", 1.5f);
            winfail.text = "You Win";
            finalimg.sprite = winsprite;
            weapon.mermiset();
        }
        
    }
    void win1sescal()
    {
        ses.PlayOneShot(winses);
    }
    void fail1sescal()
    {
        ses.PlayOneShot(failses);
    }
    /// <summary>
    /// Mirrors Win under the same oyunaktif guard, but keeps the next-level button hidden, opens
    /// the panel after 2 s instead of 3, and pays only extrapara.
    /// </summary>
    public void Fail()
    {
        if (oyunaktif==true)
        {
            cross.SetActive(false);
            oyunaktif = false;
            nextlevelbuton.SetActive(false);
            kontrolmenu.SetActive(false);
            finalimg.sprite = failsprite;
            winfail.text = "You're dead";
            Invoke("Fail2", 2);
            Invoke("fail1sescal", 1.5f);
            weapon.mermiset();
            // No level bonus on a fail; coins from rewards are still banked.
            kazandigipara = extrapara;
            PlayerPrefs.SetInt("para", PlayerPrefs.GetInt("para") + kazandigipara);
        }
        
        
    }
    /// <summary>
    /// Runs 3 s after Win: plays the completed clip, fills in the title and payout text, opens the
    /// final panel and requests an interstitial ad.
    /// </summary>
    void Win2()
    {
        ses.PlayOneShot(completedses);
        finalbasliktext.text = "LEVEL CLEAR";
        odultext.text = "" + kazandigipara;
        final.SetActive(true);
        AdmobVNTIS_Interstitial._showInterstitial();
    }
    void Fail2()
    {
        finalbasliktext.text = "LEVEL FAILED";
        odultext.text = "0";
        final.SetActive(true);
        AdmobVNTIS_Interstitial._showInterstitial();
    }

    public void BUTON_anamenu()
    {
        Application.LoadLevel("Menu");
    }
    /// <summary>
    /// Advances bolum and decides which scene to load. A newly unlocked level, meaning bolum now
    /// equals level while yenisahne is 0, takes the next name in the sahne rotation and records it
    /// under its level number. Any other level reloads the name recorded earlier under that key.
    /// The chosen name then selects the mod and speed settings before the load.
    /// </summary>
    public void BUTON_nextlevel()
    {
        PlayerPrefs.SetInt("bolum", PlayerPrefs.GetInt("bolum") + 1);
        if (PlayerPrefs.GetInt("bolum") == PlayerPrefs.GetInt("level"))
        {
            // yenisahne is set to 1 straight away, so pressing again for the same level reuses its
            // recorded scene instead of advancing the rotation.
            if (PlayerPrefs.GetInt("yenisahne") == 0) {
                PlayerPrefs.SetInt("yenisahne", 1);
                // sahnesec is the rotation position from 0 to 15; each branch takes
                // sahne[sahnesec] and moves one step on. For example, if bolum becomes 5 with
                // sahnesec 2, yukle becomes sahne[2], sahnesec becomes 3 and key "5" stores
                // sahne[2]. A value outside 0 to 15 matches no branch and leaves yukle as it was.
                if (PlayerPrefs.GetInt("sahnesec") == 0)
                {
                    PlayerPrefs.SetString("yukle", "" + sahne[0]);
                    PlayerPrefs.SetInt("sahnesec", 1);
                    // The key is the level number as a string, so later visits to this level load
                    // the same scene.
                    PlayerPrefs.SetString("" + PlayerPrefs.GetInt("bolum"), PlayerPrefs.GetString("yukle"));
                }
                else if (PlayerPrefs.GetInt("sahnesec") == 1)
                {
                    PlayerPrefs.SetString("yukle", "" + sahne[1]);
                    PlayerPrefs.SetInt("sahnesec", 2);
                    PlayerPrefs.SetString("" + PlayerPrefs.GetInt("bolum"), PlayerPrefs.GetString("yukle"));
                }
                else if (PlayerPrefs.GetInt("sahnesec") == 2)
                {
                    PlayerPrefs.SetString("yukle", "" + sahne[2]);
                    PlayerPrefs.SetInt("sahnesec", 3);
                    PlayerPrefs.SetString("" + PlayerPrefs.GetInt("bolum"), PlayerPrefs.GetString("yukle"));
                }
                else if (PlayerPrefs.GetInt("sahnesec") == 3)
                {
                    PlayerPrefs.SetString("yukle", "" + sahne[3]);
                    PlayerPrefs.SetInt("sahnesec", 4);
                    PlayerPrefs.SetString("" + PlayerPrefs.GetInt("bolum"), PlayerPrefs.GetString("yukle"));
                }
                else if (PlayerPrefs.GetInt("sahnesec") == 4)
                {
                    PlayerPrefs.SetString("yukle", "" + sahne[4]);
                    PlayerPrefs.SetInt("sahnesec", 5);
                    PlayerPrefs.SetString("" + PlayerPrefs.GetInt("bolum"), PlayerPrefs.GetString("yukle"));
                }
                else if (PlayerPrefs.GetInt("sahnesec") == 5)
                {
                    PlayerPrefs.SetString("yukle", "" + sahne[5]);
                    PlayerPrefs.SetInt("sahnesec", 6);
                    PlayerPrefs.SetString("" + PlayerPrefs.GetInt("bolum"), PlayerPrefs.GetString("yukle"));
                }
                else if (PlayerPrefs.GetInt("sahnesec") == 6)
                {
                    PlayerPrefs.SetString("yukle", "" + sahne[6]);
                    PlayerPrefs.SetInt("sahnesec", 7);
                    PlayerPrefs.SetString("" + PlayerPrefs.GetInt("bolum"), PlayerPrefs.GetString("yukle"));
                }
                else if (PlayerPrefs.GetInt("sahnesec") == 7)
                {
                    PlayerPrefs.SetString("yukle", "" + sahne[7]);
                    PlayerPrefs.SetInt("sahnesec", 8);
                    PlayerPrefs.SetString("" + PlayerPrefs.GetInt("bolum"), PlayerPrefs.GetString("yukle"));
                }
                else if (PlayerPrefs.GetInt("sahnesec") == 8)
                {
                    PlayerPrefs.SetString("yukle", "" + sahne[8]);
                    PlayerPrefs.SetInt("sahnesec", 9);
                    PlayerPrefs.SetString("" + PlayerPrefs.GetInt("bolum"), PlayerPrefs.GetString("yukle"));
                }
                else if (PlayerPrefs.GetInt("sahnesec") == 9)
                {
                    PlayerPrefs.SetString("yukle", "" + sahne[9]);
                    PlayerPrefs.SetInt("sahnesec", 10);
                    PlayerPrefs.SetString("" + PlayerPrefs.GetInt("bolum"), PlayerPrefs.GetString("yukle"));
                }
                else if (PlayerPrefs.GetInt("sahnesec") == 10)
                {
                    PlayerPrefs.SetString("yukle", "" + sahne[10]);
                    PlayerPrefs.SetInt("sahnesec", 11);
                    PlayerPrefs.SetString("" + PlayerPrefs.GetInt("bolum"), PlayerPrefs.GetString("yukle"));
                }
                else if (PlayerPrefs.GetInt("sahnesec") == 11)
                {
                    PlayerPrefs.SetString("yukle", "" + sahne[11]);
                    PlayerPrefs.SetInt("sahnesec", 12);
                    PlayerPrefs.SetString("" + PlayerPrefs.GetInt("bolum"), PlayerPrefs.GetString("yukle"));
                }
                else if (PlayerPrefs.GetInt("sahnesec") == 12)
                {
                    PlayerPrefs.SetString("yukle", "" + sahne[12]);
                    PlayerPrefs.SetInt("sahnesec", 13);
                    PlayerPrefs.SetString("" + PlayerPrefs.GetInt("bolum"), PlayerPrefs.GetString("yukle"));
                }
                else if (PlayerPrefs.GetInt("sahnesec") == 13)
                {
                    PlayerPrefs.SetString("yukle", "" + sahne[13]);
                    PlayerPrefs.SetInt("sahnesec", 14);
                    PlayerPrefs.SetString("" + PlayerPrefs.GetInt("bolum"), PlayerPrefs.GetString("yukle"));
                }
                else if (PlayerPrefs.GetInt("sahnesec") == 14)
                {
                    PlayerPrefs.SetString("yukle", "" + sahne[14]);
                    PlayerPrefs.SetInt("sahnesec", 15);
                    PlayerPrefs.SetString("" + PlayerPrefs.GetInt("bolum"), PlayerPrefs.GetString("yukle"));
                }
                else if (PlayerPrefs.GetInt("sahnesec") == 15)
                {
                    PlayerPrefs.SetString("yukle", "" + sahne[15]);
                    // The last entry wraps the rotation back to position 0.
                    PlayerPrefs.SetInt("sahnesec", 0);
                    PlayerPrefs.SetString("" + PlayerPrefs.GetInt("bolum"), PlayerPrefs.GetString("yukle"));
                }
            }           
            else
            {
                // The same new level is opened again after its scene was already chosen, so the
                // recorded name is reused.
                PlayerPrefs.SetString("yukle", PlayerPrefs.GetString("" + PlayerPrefs.GetInt("bolum")));
            }
        }
        else
        {
            // An earlier level is being replayed, so the scene recorded when it was first unlocked
            // is loaded.
            PlayerPrefs.SetString("yukle", PlayerPrefs.GetString("" + PlayerPrefs.GetInt("bolum")));
        }
        
        // Scene names q1 to q16 select one of two profiles: shootrange 7, otospeed 2 and
        // manuelspeed 1, or shootrange 2, otospeed 1 and manuelspeed 0.5, each paired with mod 0
        // or 1. Any other name leaves the previously stored values in place. All are written
        // before the load call.
        if (PlayerPrefs.GetString("yukle")=="q1")
        {
            PlayerPrefs.SetInt("mod", 1);
            PlayerPrefs.SetFloat("shootrange", 7f);
            PlayerPrefs.SetFloat("otospeed", 2f);
            PlayerPrefs.SetFloat("manuelspeed", 1f);
        }
        if (PlayerPrefs.GetString("yukle") == "q2")
        {
            PlayerPrefs.SetInt("mod", 0);
            PlayerPrefs.SetFloat("shootrange", 7f);
            PlayerPrefs.SetFloat("otospeed", 2f);
            PlayerPrefs.SetFloat("manuelspeed", 1f);
        }
        if (PlayerPrefs.GetString("yukle") == "q3")
        {
            PlayerPrefs.SetInt("mod", 0);
            PlayerPrefs.SetFloat("shootrange", 7f);
            PlayerPrefs.SetFloat("otospeed", 2f);
            PlayerPrefs.SetFloat("manuelspeed", 1f);
        }
        if (PlayerPrefs.GetString("yukle") == "q4")
        {
            PlayerPrefs.SetInt("mod", 1);
            PlayerPrefs.SetFloat("shootrange", 7f);
            PlayerPrefs.SetFloat("otospeed", 2f);
            PlayerPrefs.SetFloat("manuelspeed", 1f);
        }
        if (PlayerPrefs.GetString("yukle") == "q5")
        {
            PlayerPrefs.SetInt("mod", 1);
            PlayerPrefs.SetFloat("shootrange", 2f);
            PlayerPrefs.SetFloat("otospeed", 1f);
            PlayerPrefs.SetFloat("manuelspeed", 0.5f);
        }
        if (PlayerPrefs.GetString("yukle") == "q6")
        {
            PlayerPrefs.SetInt("mod", 0);
            PlayerPrefs.SetFloat("shootrange", 2f);
            PlayerPrefs.SetFloat("otospeed", 1f);
            PlayerPrefs.SetFloat("manuelspeed", 0.5f);
        }
        if (PlayerPrefs.GetString("yukle") == "q7")
        {
            PlayerPrefs.SetInt("mod", 0);
            PlayerPrefs.SetFloat("shootrange", 2f);
            PlayerPrefs.SetFloat("otospeed", 1f);
            PlayerPrefs.SetFloat("manuelspeed", 0.5f);
        }
        if (PlayerPrefs.GetString("yukle") == "q8")
        {
            PlayerPrefs.SetInt("mod", 1);
            PlayerPrefs.SetFloat("shootrange", 7f);
            PlayerPrefs.SetFloat("otospeed", 2f);
            PlayerPrefs.SetFloat("manuelspeed", 1f);
        }
        if (PlayerPrefs.GetString("yukle") == "q9")
        {
            PlayerPrefs.SetInt("mod", 1);
            PlayerPrefs.SetFloat("shootrange", 2f);
            PlayerPrefs.SetFloat("otospeed", 1f);
            PlayerPrefs.SetFloat("manuelspeed", 0.5f);
        }
        if (PlayerPrefs.GetString("yukle") == "q10")
        {
            PlayerPrefs.SetInt("mod", 0);
            PlayerPrefs.SetFloat("shootrange", 2f);
            PlayerPrefs.SetFloat("otospeed", 1f);
            PlayerPrefs.SetFloat("manuelspeed", 0.5f);
        }
        if (PlayerPrefs.GetString("yukle") == "q11")
        {
            PlayerPrefs.SetInt("mod", 0);
            PlayerPrefs.SetFloat("shootrange", 2f);
            PlayerPrefs.SetFloat("otospeed", 1f);
            PlayerPrefs.SetFloat("manuelspeed", 0.5f);
        }
        if (PlayerPrefs.GetString("yukle") == "q12")
        {
            PlayerPrefs.SetInt("mod", 1);
            PlayerPrefs.SetFloat("shootrange", 2f);
            PlayerPrefs.SetFloat("otospeed", 1f);
            PlayerPrefs.SetFloat("manuelspeed", 0.5f);
        }
        if (PlayerPrefs.GetString("yukle") == "q13")
        {
            PlayerPrefs.SetInt("mod", 1);
            PlayerPrefs.SetFloat("shootrange", 7f);
            PlayerPrefs.SetFloat("otospeed", 2f);
            PlayerPrefs.SetFloat("manuelspeed", 1f);
        }
        if (PlayerPrefs.GetString("yukle") == "q14")
        {
            PlayerPrefs.SetInt("mod", 0);
            PlayerPrefs.SetFloat("shootrange", 7f);
            PlayerPrefs.SetFloat("otospeed", 2f);
            PlayerPrefs.SetFloat("manuelspeed", 1f);
        }
        if (PlayerPrefs.GetString("yukle") == "q15")
        {
            PlayerPrefs.SetInt("mod", 0);
            PlayerPrefs.SetFloat("shootrange", 2f);
            PlayerPrefs.SetFloat("otospeed", 1f);
            PlayerPrefs.SetFloat("manuelspeed", 0.5f);
        }
        if (PlayerPrefs.GetString("yukle") == "q16")
        {
            PlayerPrefs.SetInt("mod", 1);
            PlayerPrefs.SetFloat("shootrange", 2f);
            PlayerPrefs.SetFloat("otospeed", 1f);
            PlayerPrefs.SetFloat("manuelspeed", 0.5f);
        }

        // Loads by scene name, so every sahne entry and every recorded name must be a scene
        // included in the build.
        Application.LoadLevel(PlayerPrefs.GetString("yukle"));
    }
    public void BUTON_yenidenoyna()
    {
        // Reloads the current scene; its Start then resets the counters, including the static
        // olensayi.
        Application.LoadLevel(Application.loadedLevel);
    }
    /// <summary>
    /// Setting timeScale to 0 also halts pending Invoke timers, such as spawns and indicator
    /// hiding, until BUTON_pauseKapat restores it to 1.
    /// </summary>
    public void BUTON_pause()
    {
        Debug.Log("bas");
        pausemenu.SetActive(true);
        kontrolmenu.SetActive(false);
        Time.timeScale = 0f;
        
    }
    public void BUTON_pauseKapat()
    {
        pausemenu.SetActive(false);
        kontrolmenu.SetActive(true);
        Time.timeScale = 1f; 
    }
    /// <summary>
    /// Rewards only from the sixth kill on: heals player by 50 through FPSPlayer, spawns the health
    /// pickup prefab at pos and plays the goodjob sound.
    /// </summary>
    public void Player_Odul_Can(Vector3 pos)
    {
        if (olensayi>5)
        {
            player.GetComponent<FPSPlayer>().odulcanekle(50f);
            Instantiate(odulcanprefab, pos, Quaternion.identity);
            sesyukleOdul();
        }
       
    } 
    /// <summary>
    /// Same kill gate; grants 10 ammo through playermermi.
    /// </summary>
    public void Player_Odul_Bullet(Vector3 pos)
    {
        if (olensayi>5)
        {
            playermermi.Odul_mermiset(10);
            Instantiate(odulbulletprefab, pos, Quaternion.identity);
            sesyukleOdul();
        }
        
    }
    /// <summary>
    /// Adds 10 to extrapara, which both Win and Fail pay out; for example, three such rewards add
    /// 30 coins.
    /// </summary>
    public void Player_Odul_Para(Vector3 pos)
    {
        if (olensayi > 5)
        {
            extrapara += 10;
            Instantiate(odulparaprefab, pos, Quaternion.identity);
            sesyukleOdul();
        }
       
    }
    /// <summary>
    /// Player-two version of the heal reward, adding 10 through Player2 instead of 50.
    /// </summary>
    public void Player_2_Odul_Can(Vector3 pos)
    {
        if (olensayi > 5)
        {
            player2.GetComponent<Player2>().odulcan(10f);
            Instantiate(odulcanprefab, pos, Quaternion.identity);
            sesyukleOdul();
        }
        
    }
    /// <summary>
    /// Also goes through playermermi, the same PlayerWeapons used by player one's bullet reward.
    /// </summary>
    public void Player_2_Odul_Bullet(Vector3 pos)
    {
        if (olensayi > 5)
        {
            playermermi.Odul_mermiset(10);
            Instantiate(odulbulletprefab, pos, Quaternion.identity);
            sesyukleOdul();
        }
      
    }
    public void Player_2_Odul_Para(Vector3 pos)
    {
        if (olensayi > 5)
        {
            extrapara += 10;
            Instantiate(odulparaprefab, pos, Quaternion.identity);
            sesyukleOdul();
        }
       
    }
    
    /// <summary>
    /// From the sixth kill on, plays a random clip from sesler on a temporary object destroyed
    /// after 3 s, so any longer clip is cut off.
    /// </summary>
    public void sesyukle()
    {
        if (olensayi > 5) {
            int randomizses = Random.Range(0, sesler.Length);
            GameObject sestut = new GameObject();
            sestut.AddComponent<AudioSource>();
            sestut.GetComponent<AudioSource>().clip = sesler[randomizses];
            sestut.GetComponent<AudioSource>().Play();
            Destroy(sestut, 3);
        }
    }
    /// <summary>
    /// Uses the same temporary-source pattern with the goodjob clip but applies no kill gate; the
    /// reward methods check the kill count before calling it.
    /// </summary>
    public void sesyukleOdul()
    {
        GameObject sestut = new GameObject();
        sestut.AddComponent<AudioSource>();
        sestut.GetComponent<AudioSource>().clip = goodjob;
        sestut.GetComponent<AudioSource>().Play();
        Destroy(sestut, 3);
    }
    /// <summary>
    /// Plays a random spawn clip on a temporary source that lives 7 s, so longer clips are cut off.
    /// </summary>
    void zombicikmasesi()
    {
        int zombicikint = Random.Range(0, zombicik.Length);
        GameObject sestut = new GameObject();
        sestut.AddComponent<AudioSource>();
        sestut.GetComponent<AudioSource>().clip = zombicik[zombicikint];
        sestut.GetComponent<AudioSource>().Play();
        Destroy(sestut, 7);
    }
}
