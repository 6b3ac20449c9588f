// The scenes as the engine would load them, built in code: "Menu", then the battle scenes q1..q16
// (one builder serves all sixteen). Art and sounds are blank placeholders with names.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

public static class Sahneler
{
    /// <summary>
    /// "q1" to "q16"; registered after "Menu", they get build indices 1 to 16, so
    /// Application.loadedLevel is 1 for "q1".
    /// </summary>
    public static readonly string[] sahne = Enumerable.Range(1, 16).Select(i => "q" + i).ToArray();
    /// <summary>
    /// The weapon arrays are parallel and indexed by weapon number: index 1 is "Pompali", whose
    /// magazine in sarsorsayisi is 8.
    /// </summary>
    public static readonly string[] silahName = { "Tabanca", "Pompali", "Uzi", "AK47", "Sniper" };
    /// <summary>
    /// Per-weapon saved-ammo keys: "Tabanca" gives "Tabancamermi".
    /// </summary>
    public static readonly string[] silahmermi = silahName.Select(s => s + "mermi").ToArray();
    public static readonly int[] sarsorsayisi = { 12, 8, 30, 30, 5 };
    /// <summary>The loaded scene's panels, which show lists.</summary>
    public static readonly List<GameObject> paneller = new List<GameObject>();

    public static void Kur()
    {
        Application.identifier = "com.examplestudio.zombishooter";
        // Registered first, so "Menu" is build index 0; the order of Register calls fixes every
        // index that LoadLevel(int) and loadedLevel use.
        Engine.Register("Menu", Menu);
        foreach (string ad in sahne)
        {
            // One builder serves every battle scene, so q1 to q16 are built alike and differ only
            // in name and index.
            Engine.Register(ad, Savas);
        }
    }

    static void Menu()
    {
        // Engine.Load clears the scene but not this list, so each builder empties it before adding
        // its own panels; otherwise show would also list the previous scene's panels.
        paneller.Clear();
        GameObject kok = Nesne("menu");
        kok.AddComponent<AudioSource>();
        menukontrol m = kok.AddComponent<menukontrol>();
        m.giris = Panel("giris");
        m.askergiris = Panel("askergiris", m.giris);
        m.silahsecim = Panel("silahsecim");
        m.buy = Panel("buy", m.silahsecim);
        m.sec = Panel("sec", m.silahsecim);
        m.levelsecim = Panel("levelsecim");
        m.loading = Panel("loading");
        // One panel per weapon, named as in silahName; both fields hold the same array, so a
        // change through either is seen by the other.
        m.aktifSilahlar = m.testsilahlar = silahName.Select(s => Panel(s)).ToArray();
        m.silahName = silahName;
        m.silahmermi = silahmermi;
        m.silahFiyat = new[] { 0, 500, 1000, 1500, 2500 };
        m.damage = new[] { 20, 45, 25, 35, 90 };
        m.magazine = m.sarsorsayisi = sarsorsayisi;
        m.mermifiyat = 100;
        // Four level pages, "vol0" to "vol3", under the level-choice panel.
        m.vol = Enumerable.Range(0, 4).Select(i => Panel("vol" + i, m.levelsecim)).ToArray();
        // Slot 0 stays null so that level i sits at index i, for levels 1 to 96.
        m.leveller = new GameObject[97];
        for (int i = 1; i < m.leveller.Length; i++)
        {
            // Integer division puts 24 levels on a page: level 24 goes to page 0, 25 to page 1 and
            // 96 to page 3.
            m.leveller[i] = Nesne("level" + i, m.vol[(i - 1) / 24]);
            m.leveller[i].AddComponent<Image>();
            m.leveller[i].AddComponent<Button>();
            // The level number's text is on a child object, which the menu tests read through
            // GetComponentInChildren.
            Yazi("numara", m.leveller[i]);
        }
        m.on = Varlik<Sprite>("on");
        m.off = Varlik<Sprite>("off");
        m.bizimpara = Yazi("para", kok);
        m.silahadi = Yazi("silahadi", m.silahsecim);
        m.silahucreti = Yazi("silahucreti", m.silahsecim);
        m.silahdamage = Yazi("silahdamage", m.silahsecim);
        m.silahmagazine = Yazi("silahmagazine", m.silahsecim);
        m.mermisayisitext = Yazi("mermisayisi", m.silahsecim);
        m.buton = Varlik<AudioClip>("buton");
        m.paravar = Varlik<AudioClip>("paravar");
        m.parayok = Varlik<AudioClip>("parayok");
        m.sahne = sahne;
    }

    static void Savas()
    {
        paneller.Clear();
        GameObject kok = Nesne("oyun");
        kok.AddComponent<AudioSource>();
        oyunkontrol o = kok.AddComponent<oyunkontrol>();
        o.sahne = sahne;
        o.silahmermi = silahmermi;
        o.sarsorsayisi = sarsorsayisi;
        o.hedefsayi = 8;
        o.cikmazamani = 2f;
        o.cikmayeri = new Transform[3];
        for (int i = 0; i < o.cikmayeri.Length; i++)
        {
            o.cikmayeri[i] = Nesne("cikis" + i).transform;
            // Three spawn points at x 0, 10 and 20, all at z 30.
            o.cikmayeri[i].position = new Vector3(10f * i, 0f, 30f);
        }
        // Only the second zombie prefab gets the colour-changing script.
        o.dusman = new[] { Zombi("zombi1", false), Zombi("zombi2", true) };
        o.bir = Panel("bir");
        o.iki = Panel("iki");
        o.uc = Panel("uc");
        o.dort = Panel("dort");
        o.bes = Panel("bes");
        o.kontrolmenu = Panel("kontrolmenu");
        o.pausemenu = Panel("pausemenu");
        o.cross = Panel("cross");
        o.final = Panel("final");
        o.nextlevelbuton = Panel("nextlevelbuton", o.final);
        o.finalimg = Nesne("finalimg", o.final).AddComponent<Image>();
        o.finalbasliktext = Yazi("baslik", o.final);
        o.winfail = Yazi("winfail", o.final);
        o.odultext = Yazi("odultext", o.final);
        o.winsprite = Varlik<Sprite>("win");
        o.failsprite = Varlik<Sprite>("fail");
        o.goodjob = Varlik<AudioClip>("goodjob");
        o.olumsesleri = Varliklar<AudioClip>("olum", 5);
        o.zombicik = Varliklar<AudioClip>("zombicik", 2);
        o.sesler = Varliklar<AudioClip>("olumses", 3);
        o.winses = Varlik<AudioClip>("win");
        o.failses = Varlik<AudioClip>("fail");
        o.go = Varlik<AudioClip>("go");
        o.completedses = Varlik<AudioClip>("completed");
        // The reward objects are taken out of the scene, so they exist only as templates for
        // Instantiate.
        o.odulbulletprefab = Engine.Prefab(Nesne("odulmermi"));
        o.odulcanprefab = Engine.Prefab(Nesne("odulcan"));
        o.odulparaprefab = Engine.Prefab(Nesne("odulpara"));

        o.player = Nesne("oyuncu");
        o.player.AddComponent<FPSPlayer>();
        // weapon and playermermi name the same PlayerWeapons component.
        o.weapon = o.playermermi = o.player.AddComponent<PlayerWeapons>();
        o.player2 = Nesne("Player2");
        // The tag lets GameObject.FindWithTag("Player2") find this object, as the reach command
        // does.
        o.player2.tag = "Player2";
        o.player2.transform.position = new Vector3(0f, 0f, -5f);
        o.player2.AddComponent<CapsuleCollider>();
        Player2 p2 = o.player2.AddComponent<Player2>();
        p2.player2Can = 100f;
        p2.player2cantext = o.player2.AddComponent<TextMesh>();
        p2.oyun = o;

        tut t = Nesne("tut").AddComponent<tut>();
        // These help panels are built inactive, so neither they nor their children count as shown
        // until something activates them.
        t.geneltut = Panel("geneltut", null, false);
        t.move = Panel("move", t.geneltut, false);
        t.pausetut = Panel("pausetut", t.geneltut, false);
        // Reuses the pause menu panel rather than building a second one.
        t.genelpaused = o.pausemenu;
        t.control = Panel("el", null, false);

        GameObject efekt = Nesne("efekt");
        efekt.AddComponent<EffectSettings>();
        Nesne("solma", efekt).AddComponent<FadeInOutParticles>();
        Nesne("duman", efekt).AddComponent<ParticleSystem>();
        Nesne("kivilcim", efekt).AddComponent<ParticleSystem>();
    }

    /// <summary>A zombie prefab; renkli adds zombiMatchange.</summary>
    static GameObject Zombi(string ad, bool renkli)
    {
        GameObject z = Nesne(ad);
        z.AddComponent<NavMeshAgent>();
        z.AddComponent<Animator>();
        z.AddComponent<AudioSource>();
        z.AddComponent<CharacterDamage>();
        z.AddComponent<CapsuleCollider>();
        // The body renderer lives on a child object, so Instantiate copies that child along with
        // the zombie.
        SkinnedMeshRenderer govde = Nesne("govde", z).AddComponent<SkinnedMeshRenderer>();
        // Two materials named after the prefab: "zombi1" gives "zombi1deri1" and "zombi1deri2".
        Material[] deri = Varliklar<Material>(ad + "deri", 2);
        ManuelZombi mz = z.AddComponent<ManuelZombi>();
        mz.zombiMesh = govde;
        mz.zombimat = deri;
        mz.vurma = Varlik<AudioClip>("vurma");
        if (renkli)
        {
            zombiMatchange mc = z.AddComponent<zombiMatchange>();
            // Both scripts share this renderer and material array; Instantiate later points each
            // copy's fields at the copy's own child, and gives each script its own clone of the
            // array holding the same materials.
            mc.zombiMesh = govde;
            mc.zombimat = deri;
        }
        return Engine.Prefab(z);
    }

    static GameObject Nesne(string ad, GameObject ust = null, bool aktif = true)
    {
        GameObject g = new GameObject(ad);
        // A null parent leaves the object at the top level.
        g.transform.parent = ust?.transform;
        // Inactive objects still join the scene list, since the GameObject constructor adds them;
        // they are skipped only where activeInHierarchy is checked.
        g.SetActive(aktif);
        return g;
    }

    static GameObject Panel(string ad, GameObject ust = null, bool aktif = true)
    {
        GameObject g = Nesne(ad, ust, aktif);
        // Every panel is recorded so that the show command can list those active in the hierarchy.
        paneller.Add(g);
        return g;
    }

    static Text Yazi(string ad, GameObject ust) => Nesne(ad, ust).AddComponent<Text>();

    /// <summary>
    /// A blank asset that carries only its name.
    /// </summary>
    static T Varlik<T>(string ad) where T : Object, new() => new T { name = ad };

    static T[] Varliklar<T>(string ad, int sayi) where T : Object, new() =>
        Enumerable.Range(1, sayi).Select(i => Varlik<T>(ad + i)).ToArray();
}
