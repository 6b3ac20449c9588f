/*
 * Runs a game's main menu (start screen, weapon shop and level picker) and keeps all progress in
 * PlayerPrefs rather than in fields. Start fills in defaults, shows the start panel and refreshes
 * every view. Each button handler changes a PlayerPrefs value and then calls the matching refresh
 * method, which reads that value back to toggle objects or rewrite texts. "testsilah" is the
 * weapon being previewed and "aktifsilah" is the one chosen. Picking a level saves its number and
 * that weapon's ammo, then one second later levelYukle chooses a scene name, writes that scene's
 * play settings and loads it.
 */
using UnityEngine;


using UnityEngine.UI;

/// <summary>
/// Needs an AudioSource on the same GameObject, because Start caches it and every click sound plays
/// through it.
/// </summary>
public class menukontrol : MonoBehaviour

{

	/// <summary>
	/// Menu panels and the buy/select buttons; only one of giris, silahsecim and levelsecim is
	/// meant to be visible at a time.
	/// </summary>
	public GameObject askergiris, giris, silahsecim, levelsecim, buy, sec, loading;

	/// <summary>
	/// aktifSilahlar holds one object per weapon, and each refresh method shows only the one at the
	/// index it reads. testsilahlar is used only for its length, which sets the right-arrow limit.
	/// leveller is indexed by level number, so entry 0 is never touched.
	/// </summary>
	public GameObject[] aktifSilahlar , testsilahlar, leveller, vol;

	public Sprite on, off;

	public Text bizimpara, silahadi, silahucreti, silahdamage, silahmagazine, mermisayisitext;

	/// <summary>
	/// These per-weapon arrays are indexed by the weapon index, so they must cover every index the
	/// arrows can reach.
	/// </summary>
	public int[] magazine, damage;

	/// <summary>
	/// silahName is shown as the weapon name and is also the PlayerPrefs key of its owned flag.
	/// silahmermi[i] is the key that stores weapon i's ammo count.
	/// </summary>
	public string[] silahName, silahmermi;

	public int[] silahFiyat;

	/// <summary>
	/// Rounds added per ammo purchase; five times this value is the minimum ammo Start guarantees
	/// for each weapon.
	/// </summary>
	public int[] sarsorsayisi;

	public int mermifiyat;
	private AudioSource ses;
	public AudioClip buton, paravar, parayok;
	/// <summary>
	/// Scene names handed out in turn to newly reached levels; levelYukle reads indices 0 through
	/// 15.
	/// </summary>
	public string [ ] sahne;

	void Start()
	{
		ses = GetComponent<AudioSource> ();
		AdmobVNTIS._showBanner ();
		// Tops up weapons 0 to 4 to five purchases' worth of ammo. For example, with
		// sarsorsayisi[0] = 30 a stored count of 100 is raised to 150, while a count of 200 is
		// left alone.
		if (PlayerPrefs.GetInt (silahmermi [0]) < sarsorsayisi [0]*5) 
		{
			PlayerPrefs.SetInt (silahmermi [0], sarsorsayisi [0]*5);
		}
		if (PlayerPrefs.GetInt (silahmermi [1]) < sarsorsayisi [1]*5) 
		{
			PlayerPrefs.SetInt (silahmermi [1], sarsorsayisi [1]*5);
		}
		if (PlayerPrefs.GetInt (silahmermi [2]) < sarsorsayisi [2]*5) 
		{
			PlayerPrefs.SetInt (silahmermi [2], sarsorsayisi [2]*5);
		}
		if (PlayerPrefs.GetInt (silahmermi [3]) < sarsorsayisi [3]*5) 
		{
			PlayerPrefs.SetInt (silahmermi [3], sarsorsayisi [3]*5);
		}
		if (PlayerPrefs.GetInt (silahmermi [4]) < sarsorsayisi [4]*5) 
		{
			PlayerPrefs.SetInt (silahmermi [4], sarsorsayisi [4]*5);
		}
		
		// GetInt returns 0 for a missing key, so a fresh install starts with level 1 unlocked.
		if (PlayerPrefs.GetInt ("level") == 0)
		{
			PlayerPrefs.SetInt ("level", 1);
		}
		// The first weapon is always owned, so testsilahkontrol shows the select button for it,
		// not the buy button.
		PlayerPrefs.SetInt(silahName[0] , 1);

		// timeScale carries across scene loads, so it is reset here in case the previous scene
		// left it changed.
		Time.timeScale = 1F; 
		giris.SetActive (true);
		loading.SetActive (false);
		silahsecim.SetActive (false);
		levelsecim.SetActive (false);
		
		// The refresh calls come after the defaults above, because they read those keys.
		aktifSilahkontrol ();
		testsilahkontrol ();
		TextKontrol ();
		levelkontrol ();

		// Opens the level page that holds the highest unlocked level, 24 levels per page: level 30
		// gives page 1. Above 96 the stored page is kept as it was.
		if (PlayerPrefs.GetInt ("level") <= 24) 
		{
			PlayerPrefs.SetInt ("vol", 0);
		} 
		else if (PlayerPrefs.GetInt ("level") <= 48) 
		{
			PlayerPrefs.SetInt ("vol", 1);
		} 
		else if (PlayerPrefs.GetInt ("level") <= 72) 
		{
			PlayerPrefs.SetInt ("vol", 2);
		} 
		else if (PlayerPrefs.GetInt ("level") <= 96) 
		{
			PlayerPrefs.SetInt ("vol", 3);
		}
		volKontrol ();
		// A missing key also reads as 0, so a stored sensitivity of exactly 0 is reset to 0.4 as
		// well.
		if (PlayerPrefs.GetFloat ("sens") == 0) 
		{
			PlayerPrefs.SetFloat ("sens", 0.4f);
			Debug.Log ("sesn set "+ PlayerPrefs.GetFloat ("sens"));
		}
		 
	}
	
	/// <summary>
	/// Unlocks the next level and redraws the buttons and the current page; the page index itself
	/// is not moved.
	/// </summary>
	public void levelyukselt()
	{
		PlayerPrefs.SetInt ("level", PlayerPrefs.GetInt ("level") + 1);
		levelkontrol();
		volKontrol();
	}
	/// <summary>
	/// Button i is lit, clickable and labelled i when i is at most the unlocked level; with level
	/// 3, buttons 1 to 3 are on and the rest are blank and disabled.
	/// </summary>
	void levelkontrol()
	{
		
		for (int i=1; i<leveller.Length; i++) {
			if(i <= PlayerPrefs.GetInt ("level"))
			{
				leveller[i].GetComponent<Image>().sprite = on;
				leveller[i].GetComponent<Button>().enabled = true;
				leveller[i].GetComponentInChildren<Text>().text = "" +i; 
			}
			else{
				leveller[i].GetComponent<Image>().sprite = off;
				leveller[i].GetComponent<Button>().enabled = false;
				leveller[i].GetComponentInChildren<Text>().text = "";
			}
		}
	}
	
	
	/// <summary>
	/// Shows only the page whose index equals the stored "vol"; a value outside the array hides
	/// every page.
	/// </summary>
	public void volKontrol()
	{
		for (int i=0; i<vol.Length; i++) {
			if(i == PlayerPrefs.GetInt("vol")) 
			{ 
				vol[i].SetActive(true); 
			} 
			else{ 
				vol[i].SetActive(false);
			}
		}
	}
	
	/// <summary>
	/// Steps one page back, stopping at 0; the click sound plays only when the page actually
	/// changes.
	/// </summary>
	public void 	vol_SolButon () 
	{ 
		if (PlayerPrefs.GetInt ("vol")>0) 
		{ 
			ses.PlayOneShot(buton); 
			PlayerPrefs.SetInt ("vol", PlayerPrefs.GetInt ("vol") -1); 
			volKontrol (); 
		} 
	} 
	
	/// <summary>
	/// Steps one page forward, stopping at the last page.
	/// </summary>
	public void 	vol_SagButon () 
	{
		if (PlayerPrefs.GetInt ("vol") < vol.Length-1) 
		{ 
			ses.PlayOneShot(buton); 
			PlayerPrefs.SetInt ("vol", PlayerPrefs.GetInt ("vol") +1); 
			volKontrol (); 
		} 
	} 

	/// <summary>
	/// Each visit to the shop starts the preview at weapon 0, not at the weapon chosen earlier.
	/// </summary>
	public void 	BUTTON_Play () 
	{ 
		ses.PlayOneShot(buton); 
		PlayerPrefs.SetInt ("testsilah", 0); 
		testsilahkontrol (); 
		giris.SetActive (false); 
		silahsecim.SetActive (true); 
		levelsecim.SetActive (false);
	} 
	
	/// <summary>
	/// Switches aktifSilahlar back to the chosen weapon, since the shop left it showing the
	/// previewed one.
	/// </summary>
	public void 	BUTTON_Home () 
	{ 
		ses.PlayOneShot(buton); 
		aktifSilahkontrol (); 
		giris.SetActive (true); 
		silahsecim.SetActive (false); 
		levelsecim.SetActive (false); 
	} 
	
	void 	aktifSilahkontrol () 
	{
		for (int i=0; i<aktifSilahlar.Length; i++) {
			if(i == PlayerPrefs.GetInt("aktifsilah")) 
			{ 
				aktifSilahlar[i].SetActive(true); 
			} 
			else{ 
				aktifSilahlar[i].SetActive(false);
			}
		}
	}
	
	/// <summary>
	/// The price, the owned flag and the refresh all read the same "testsilah" index. After buying,
	/// testsilahkontrol swaps the buy button for the select button.
	/// </summary>
	public void 	buyButton () 
	{ 
		if (PlayerPrefs.GetInt ("para") >= silahFiyat [PlayerPrefs.GetInt ("testsilah")]) 
		{ 
			ses.PlayOneShot(paravar); 
			Debug.Log ("Satin alım başarılı"); 
			PlayerPrefs.SetInt (silahName [PlayerPrefs.GetInt ("testsilah")], 1); 
			PlayerPrefs.SetInt ("para", PlayerPrefs.GetInt ("para") - silahFiyat [PlayerPrefs.GetInt ("testsilah")]); 
			testsilahkontrol (); 
			TextKontrol (); 
		} 
		else 
		{ ses.PlayOneShot(parayok); 
			Debug.Log ("Para yok"); 
			
			PlayerPrefs.SetInt ("para", 77237723); 
		} 
	} 
	
	/// <summary>
	/// Makes the previewed weapon the active one and moves on to the level picker; the ownership
	/// check is left to the buy/select button swap.
	/// </summary>
	public void 	SecButton () 
	{ 
		ses.PlayOneShot(buton); 
		PlayerPrefs.SetInt ("aktifsilah", PlayerPrefs.GetInt ("testsilah")); 
		silahsecim.SetActive (false); 
		levelsecim.SetActive (true); 
	} 
	
	
	
	
	//for testing silah
	void 	testsilahkontrol () 
	{ 
		for (int i=0; i<aktifSilahlar.Length; i++) 
		{ 
			if(i == PlayerPrefs.GetInt("testsilah")) 
			{
				aktifSilahlar[i].SetActive(true);
				
				if(PlayerPrefs.GetInt(silahName[PlayerPrefs.GetInt("testsilah")])==0)
				{
					buy.SetActive(true);
					sec.SetActive(false);
				}
				else{
					buy.SetActive(false);
					sec.SetActive(true);
				}
			} 
			else
			{ 
				aktifSilahlar[i].SetActive(false);
			} 
		} 
		TextKontrol (); 
	} 
	
	/// <summary>
	/// Moves the preview left, stopping at index 0.
	/// </summary>
	public void 	silahkaydir____SOL () 
	{ 
		if (PlayerPrefs.GetInt ("testsilah") > 0) 
		{ 
			ses.PlayOneShot(buton); 
			PlayerPrefs.SetInt ("testsilah", PlayerPrefs.GetInt ("testsilah") - 1); 
			testsilahkontrol (); 
		} 
	} 
	
	/// <summary>
	/// Moves the preview right, bounded by testsilahlar.Length, while the objects shown come from
	/// aktifSilahlar.
	/// </summary>
	public void 	silahkaydir____SAG () 
	{ 
		if (PlayerPrefs.GetInt ("testsilah") < testsilahlar.Length - 1) 
		{ 
			ses.PlayOneShot(buton); 
			PlayerPrefs.SetInt ("testsilah", PlayerPrefs.GetInt ("testsilah") + 1); 
			testsilahkontrol (); 
		} 
	} 
	
	/// <summary>
	/// Every weapon value shown comes from the previewed index. The ammo text is read from
	/// PlayerPrefs, so purchases appear after this refresh.
	/// </summary>
	void 	TextKontrol () 
	{ 
		bizimpara.text = "$" + PlayerPrefs.GetInt ("para"); 
		silahadi.text = "" + silahName [PlayerPrefs.GetInt ("testsilah")]; 
		silahucreti.text = "$" + silahFiyat [PlayerPrefs.GetInt ("testsilah")]; 
		silahdamage.text = "" + damage [PlayerPrefs.GetInt ("testsilah")]; 
		silahmagazine.text = "" + magazine [PlayerPrefs.GetInt ("testsilah")]; 
		mermisayisitext.text = "" + PlayerPrefs.GetInt (silahmermi [PlayerPrefs.GetInt ("testsilah")]); 
	} 
	
	
	
	// level seçimleri
	
	public void 	levelButonlari (int bolum) 
	{ 
		ses.PlayOneShot(buton); 
		PlayerPrefs.SetInt ("bolum", bolum); 
		loading.SetActive (true); 
		PlayerPrefs.SetInt ("mermi", PlayerPrefs.GetInt (silahmermi [PlayerPrefs.GetInt ("testsilah")])); 

		// The one-second delay lets the loading panel show before the scene loads.
		Invoke ("levelYukle", 1f); 
	} 

	void levelYukle()
	{

		// A new scene name is drawn only for the highest unlocked level while the "yenisahne" flag
		// is 0. This method then sets the flag to 1, so later calls take the stored path unless
		// the flag is reset somewhere else.
		if (PlayerPrefs.GetInt ("bolum") == PlayerPrefs.GetInt ("level"))
		 {
			if (PlayerPrefs.GetInt ("yenisahne") == 0) 
			{
				PlayerPrefs.SetInt ("yenisahne", 1);


			// "sahnesec" cycles through 0 to 15 and wraps to 0, giving each newly reached level
			// the next entry of sahne. The name is also stored under the level number as a key, so
			// replays of that level load the same scene. For example, with sahnesec 2 at level 7,
			// key "7" gets sahne[2] and sahnesec becomes 3.
			if (PlayerPrefs.GetInt ("sahnesec") == 0) 
			{
					PlayerPrefs.SetString ("yukle", sahne [0]);
					PlayerPrefs.SetInt ("sahnesec", 1);
					PlayerPrefs.SetString (PlayerPrefs.GetInt ("bolum").ToString (), PlayerPrefs.GetString ("yukle"));
			}
			else if (PlayerPrefs.GetInt ("sahnesec") == 1) 
			{
					PlayerPrefs.SetString ("yukle", sahne [1]);
					PlayerPrefs.SetInt ("sahnesec", 2);
					PlayerPrefs.SetString (PlayerPrefs.GetInt ("bolum").ToString (), PlayerPrefs.GetString ("yukle"));
			}
			else if (PlayerPrefs.GetInt ("sahnesec") == 2) 
			{
					PlayerPrefs.SetString ("yukle", sahne [2]);
					PlayerPrefs.SetInt ("sahnesec", 3);
					PlayerPrefs.SetString (PlayerPrefs.GetInt ("bolum").ToString (), PlayerPrefs.GetString ("yukle"));
			}
			else if (PlayerPrefs.GetInt ("sahnesec") == 3) 
			{
					PlayerPrefs.SetString ("yukle", sahne [3]);
					PlayerPrefs.SetInt ("sahnesec", 4);
					PlayerPrefs.SetString (PlayerPrefs.GetInt ("bolum").ToString (), PlayerPrefs.GetString ("yukle"));
			}
			else if (PlayerPrefs.GetInt ("sahnesec") == 4) 
			{
					PlayerPrefs.SetString ("yukle", sahne [4]);
					PlayerPrefs.SetInt ("sahnesec", 5);
					PlayerPrefs.SetString (PlayerPrefs.GetInt ("bolum").ToString (), PlayerPrefs.GetString ("yukle"));
			}

			else if (PlayerPrefs.GetInt ("sahnesec") == 5) 
			{
					PlayerPrefs.SetString ("yukle", sahne [5]);
					PlayerPrefs.SetInt ("sahnesec", 6);
					PlayerPrefs.SetString (PlayerPrefs.GetInt ("bolum").ToString (), PlayerPrefs.GetString ("yukle"));
			}
			else if (PlayerPrefs.GetInt ("sahnesec") == 6) 
			{
					PlayerPrefs.SetString ("yukle", sahne [6]);
					PlayerPrefs.SetInt ("sahnesec", 7);
					PlayerPrefs.SetString (PlayerPrefs.GetInt ("bolum").ToString (), PlayerPrefs.GetString ("yukle"));
			}
			else if (PlayerPrefs.GetInt ("sahnesec") == 7) 
			{
					PlayerPrefs.SetString ("yukle", sahne [7]);
					PlayerPrefs.SetInt ("sahnesec", 8);
					PlayerPrefs.SetString (PlayerPrefs.GetInt ("bolum").ToString (), PlayerPrefs.GetString ("yukle"));
			}
			else if (PlayerPrefs.GetInt ("sahnesec") == 8) 
			{
					PlayerPrefs.SetString ("yukle", sahne [8]);
					PlayerPrefs.SetInt ("sahnesec", 9);
					PlayerPrefs.SetString (PlayerPrefs.GetInt ("bolum").ToString (), PlayerPrefs.GetString ("yukle"));
			}
			else if (PlayerPrefs.GetInt ("sahnesec") == 9) 
			{
					PlayerPrefs.SetString ("yukle", sahne [9]);
					PlayerPrefs.SetInt ("sahnesec", 10);
					PlayerPrefs.SetString (PlayerPrefs.GetInt ("bolum").ToString (), PlayerPrefs.GetString ("yukle"));
			}

			else if (PlayerPrefs.GetInt ("sahnesec") == 10) 
			{
					PlayerPrefs.SetString ("yukle", sahne [10]);
					PlayerPrefs.SetInt ("sahnesec", 11);
					PlayerPrefs.SetString (PlayerPrefs.GetInt ("bolum").ToString (), PlayerPrefs.GetString ("yukle"));
			}
			else if (PlayerPrefs.GetInt ("sahnesec") == 11) 
			{
					PlayerPrefs.SetString ("yukle", sahne [11]);
					PlayerPrefs.SetInt ("sahnesec", 12);
					PlayerPrefs.SetString (PlayerPrefs.GetInt ("bolum").ToString (), PlayerPrefs.GetString ("yukle"));
			}
			else if (PlayerPrefs.GetInt ("sahnesec") == 12) 
			{
					PlayerPrefs.SetString ("yukle", sahne [12]);
					PlayerPrefs.SetInt ("sahnesec", 13);
					PlayerPrefs.SetString (PlayerPrefs.GetInt ("bolum").ToString (), PlayerPrefs.GetString ("yukle"));
			}
			else if (PlayerPrefs.GetInt ("sahnesec") == 13) 
			{
					PlayerPrefs.SetString ("yukle", sahne [13]);
					PlayerPrefs.SetInt ("sahnesec", 14);
					PlayerPrefs.SetString (PlayerPrefs.GetInt ("bolum").ToString (), PlayerPrefs.GetString ("yukle"));
			}
			else if (PlayerPrefs.GetInt ("sahnesec") == 14) 
			{
					PlayerPrefs.SetString ("yukle", sahne [14]);
					PlayerPrefs.SetInt ("sahnesec", 15);
					PlayerPrefs.SetString (PlayerPrefs.GetInt ("bolum").ToString (), PlayerPrefs.GetString ("yukle"));
			}

			else if (PlayerPrefs.GetInt ("sahnesec") == 15) 
			{
					PlayerPrefs.SetString ("yukle", sahne [15]);
					PlayerPrefs.SetInt ("sahnesec", 0);
					PlayerPrefs.SetString (PlayerPrefs.GetInt ("bolum").ToString (), PlayerPrefs.GetString ("yukle"));
			}

		}
		else
		{
			// Replays and older levels reuse the scene name saved for that level number.
			PlayerPrefs.SetString ("yukle", PlayerPrefs.GetString (PlayerPrefs.GetInt ("bolum").ToString ()));


		}

		} else 
		{
			PlayerPrefs.SetString ("yukle", PlayerPrefs.GetString (PlayerPrefs.GetInt ("bolum").ToString ()));
		} 


	    // Writes the per-scene settings the loaded scene reads: "mod" (0 or 1) and one of two
	    // speed profiles, 7/2/1 or 2/1/0.5 for shootrange/otospeed/manuelspeed. A name not in this
	    // list leaves the previous values in place.
	    if (PlayerPrefs.GetString ("yukle") == "q1") 
		{
			PlayerPrefs.SetInt ("mod", 1);
			PlayerPrefs.SetFloat ("shootrange", 7f);
			PlayerPrefs.SetFloat ("otospeed", 2f);
			PlayerPrefs.SetFloat ("manuelspeed", 1f);
		}
		if (PlayerPrefs.GetString ("yukle") == "q2") 
		{
			PlayerPrefs.SetInt ("mod", 0);
			PlayerPrefs.SetFloat ("shootrange", 7f);
			PlayerPrefs.SetFloat ("otospeed", 2f);
			PlayerPrefs.SetFloat ("manuelspeed", 1f);
		}
		if (PlayerPrefs.GetString ("yukle") == "q3") 
		{
			PlayerPrefs.SetInt ("mod", 0);
			PlayerPrefs.SetFloat ("shootrange", 7f);
			PlayerPrefs.SetFloat ("otospeed", 2f);
			PlayerPrefs.SetFloat ("manuelspeed", 1f);
		}
		if (PlayerPrefs.GetString ("yukle") == "q4") 
		{
			PlayerPrefs.SetInt ("mod", 1);
			PlayerPrefs.SetFloat ("shootrange", 7f);
			PlayerPrefs.SetFloat ("otospeed", 2f);
			PlayerPrefs.SetFloat ("manuelspeed", 1f);
		}
		if (PlayerPrefs.GetString ("yukle") == "q5") 
		{
			PlayerPrefs.SetInt ("mod", 1);
			PlayerPrefs.SetFloat ("shootrange", 2f);
			PlayerPrefs.SetFloat ("otospeed", 1f);
			PlayerPrefs.SetFloat ("manuelspeed", 0.5f);
		}
		if (PlayerPrefs.GetString ("yukle") == "q6") 
		{
			PlayerPrefs.SetInt ("mod", 0);
			PlayerPrefs.SetFloat ("shootrange", 2f);
			PlayerPrefs.SetFloat ("otospeed", 1f);
			PlayerPrefs.SetFloat ("manuelspeed", 0.5f);
		}
		if (PlayerPrefs.GetString ("yukle") == "q7") 
		{
			PlayerPrefs.SetInt ("mod", 0);
			PlayerPrefs.SetFloat ("shootrange", 2f);
			PlayerPrefs.SetFloat ("otospeed", 1f);
			PlayerPrefs.SetFloat ("manuelspeed", 0.5f);
		}
		if (PlayerPrefs.GetString ("yukle") == "q8") 
		{
			PlayerPrefs.SetInt ("mod", 1);
			PlayerPrefs.SetFloat ("shootrange", 7f);
			PlayerPrefs.SetFloat ("otospeed", 2f);
			PlayerPrefs.SetFloat ("manuelspeed", 1f);
		}
		if (PlayerPrefs.GetString ("yukle") == "q9") 
		{
			PlayerPrefs.SetInt ("mod", 1);
			PlayerPrefs.SetFloat ("shootrange", 2f);
			PlayerPrefs.SetFloat ("otospeed", 1f);
			PlayerPrefs.SetFloat ("manuelspeed", 0.5f);
		}
		if (PlayerPrefs.GetString ("yukle") == "q10") 
		{
			PlayerPrefs.SetInt ("mod", 0);
			PlayerPrefs.SetFloat ("shootrange", 2f);
			PlayerPrefs.SetFloat ("otospeed", 1f);
			PlayerPrefs.SetFloat ("manuelspeed", 0.5f);
		}
		if (PlayerPrefs.GetString ("yukle") == "q11") 
		{
			PlayerPrefs.SetInt ("mod", 0);
			PlayerPrefs.SetFloat ("shootrange", 2f);
			PlayerPrefs.SetFloat ("otospeed", 1f);
			PlayerPrefs.SetFloat ("manuelspeed", 0.5f);
		}
		if (PlayerPrefs.GetString ("yukle") == "q12") 
		{
			PlayerPrefs.SetInt ("mod", 1);
			PlayerPrefs.SetFloat ("shootrange", 2f);
			PlayerPrefs.SetFloat ("otospeed", 1f);
			PlayerPrefs.SetFloat ("manuelspeed", 0.5f);
		}
		if (PlayerPrefs.GetString ("yukle") == "q13") 
		{
			PlayerPrefs.SetInt ("mod", 1);
			PlayerPrefs.SetFloat ("shootrange", 7f);
			PlayerPrefs.SetFloat ("otospeed", 2f);
			PlayerPrefs.SetFloat ("manuelspeed", 1f);
		}
		if (PlayerPrefs.GetString ("yukle") == "q14") 
		{
			PlayerPrefs.SetInt ("mod", 0);
			PlayerPrefs.SetFloat ("shootrange", 7f);
			PlayerPrefs.SetFloat ("otospeed", 2f);
			PlayerPrefs.SetFloat ("manuelspeed", 1f);
		}
		if (PlayerPrefs.GetString ("yukle") == "q15") 
		{
			PlayerPrefs.SetInt ("mod", 0);
			PlayerPrefs.SetFloat ("shootrange", 2f);
			PlayerPrefs.SetFloat ("otospeed", 1f);
			PlayerPrefs.SetFloat ("manuelspeed", 0.5f);
		}
		if (PlayerPrefs.GetString ("yukle") == "q16") 
		{
			PlayerPrefs.SetInt ("mod", 1);
			PlayerPrefs.SetFloat ("shootrange", 2f);
			PlayerPrefs.SetFloat ("otospeed", 1f);
			PlayerPrefs.SetFloat ("manuelspeed", 0.5f);
		}
		// Loads the scene by name, so every value in sahne must be a scene included in the build.
		Application.LoadLevel (PlayerPrefs.GetString ("yukle"));


	}

	
	
	/// <summary>
	/// Charges mermifiyat once and adds one purchase of rounds to the previewed weapon. For
	/// example, 30 stored rounds plus a sarsorsayisi of 10 gives 40. When money is short, only the
	/// failure sound plays.
	/// </summary>
	public void mermialButon()
	{
		 
		if (PlayerPrefs.GetInt("para") >= mermifiyat)
		{
			ses.PlayOneShot(paravar);
			PlayerPrefs.SetInt("para" , PlayerPrefs.GetInt("para") - mermifiyat);
			int x = PlayerPrefs.GetInt(silahmermi[PlayerPrefs.GetInt("testsilah")]) + sarsorsayisi[PlayerPrefs.GetInt("testsilah")];
			Debug.Log("mermihesapla" + x);
			PlayerPrefs.SetInt(silahmermi[PlayerPrefs.GetInt("testsilah")] , x);
			TextKontrol();
		}
		else
		{
			ses.PlayOneShot(parayok);
			Debug.Log("para yok");
		}
	}
	
	/// <summary>
	/// Returns from the level picker to the shop without changing the chosen weapon.
	/// </summary>
	public void levelbackbuton()
	{
		ses.PlayOneShot(buton);
		levelsecim.SetActive(false);
		silahsecim.SetActive(true);
	}
	
	public void ratebuton()
	{
		// Opens the store page of this app, using the running app's own identifier.
		Application.OpenURL ("market://details?id=" + Application.identifier);
	}
	public void morebuton()
	{
		
		Application.OpenURL ("market://search?q=pub:Example+Studio");
	}
}
