/*
 * Plays level 1 through the menu as a player would, then checks what the game does: zombie
 * spawning and attacks, kill counts, rewards, winning and losing, pausing, moving between stages,
 * the tutorial and particle effects. Each test drives the game with text commands through Oyna and
 * the base class, then reads game state from the singletons, PlayerPrefs, the live object list and
 * the captured engine output. Tests run one after another and start from a fresh menu, because
 * they share static state such as the kill counter and time scale.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.AI;
using Xunit;

public class SavasTestleri : Oyuncu
{
    /// <summary>
    /// These are expression-bodied, so each use reads the current Instance rather than one kept
    /// from before a scene load.
    /// </summary>
    static oyunkontrol o => oyunkontrol.Instance;
    static Player2 p2 => Player2.Instance;

    /// <summary>Level 1 from the menu with weapon 0, the tutorial already seen unless ilkKez.</summary>
    static void Savasa(bool ilkKez = false)
    {
        // Marking the tutorial as seen keeps its overlay and its slowed time out of tests that
        // don't look at it.
        if (!ilkKez) PlayerPrefs.SetInt("tut", 1);
        // The one-second wait lets level 1 load and start before the test checks anything.
        Oyna("click BUTTON_Play", "click SecButton", "click levelButonlari 1", "wait 1");
    }

    static void Oldur(int sayi)
    {
        // The short wait after each shot gives the game a step to handle that kill before the next
        // one.
        for (int i = 0; i < sayi; i++) Oyna("shoot", "wait 0.02");
    }

    [Fact]
    public void LevelAcilisi()
    {
        Savasa();
        // Spawn timeline: no zombies at once, one by 2 s, three by 12 s, with one spawn sound
        // each.
        Assert.Equal("q1", Application.loadedLevelName);
        Assert.False(o.bir.activeSelf || o.bes.activeSelf || o.final.activeSelf || o.pausemenu.activeSelf);
        Assert.True(o.kontrolmenu.activeSelf);
        Assert.Equal(60, PlayerPrefs.GetInt("mermi"));
        Assert.Contains("ad: interstitial not loaded", cikti.ToString());
        Assert.Equal(0, Say<ManuelZombi>());
        Oyna("wait 2");
        Assert.Equal(1, Say<ManuelZombi>());
        Oyna("wait 10");
        Assert.Equal(3, Say<ManuelZombi>());
        Assert.Equal(3, Regex.Matches(cikti.ToString(), "sound: zombicik").Count);
    }

    [Fact]
    public void ZombiYururSaldirirIsirir()
    {
        Savasa();
        // 2.02 s is just past the first spawn at 2 s.
        Oyna("wait 2.02");
        ManuelZombi z = Bul<ManuelZombi>();
        Assert.Contains(z.zombiMesh.material, z.zombimat);
        Assert.Same(z.gameObject, z.zombiMesh.transform.parent.gameObject);
        NavMeshAgent ajan = z.GetComponent<NavMeshAgent>();
        Assert.Equal(-5f, ajan.destination.z);
        Assert.Equal(1f, ajan.speed);
        Oyna("reach");
        Assert.InRange(z.GetComponent<Animator>().GetInteger("Attack"), 1, 2);
        Assert.Equal(0, z.GetComponent<Animator>().GetInteger("Walk"));
        Assert.True(ajan.isStopped);
        // One bite takes 5 health, so 100 drops to 95, and the label shows the same value.
        Oyna("bite");
        Assert.Equal(95f, p2.player2Can);
        Assert.Equal("95", p2.player2cantext.text);
    }

    [Fact]
    public void ZombiOlumu()
    {
        Savasa();
        Oyna("wait 2.02");
        GameObject z = Bul<ManuelZombi>().gameObject;
        Oldur(1);
        Assert.False(z.GetComponent<CapsuleCollider>().enabled);
        Assert.Equal(1, oyunkontrol.olensayi);
        Assert.Equal(2, Say<ManuelZombi>());
        // The body stays until between 2.9 and 3.0 s after the kill, and its removal adds no kill.
        Oyna("wait 2.9");
        Assert.Contains(z, Engine.Objects);
        Oyna("wait 0.1");
        Assert.DoesNotContain(z, Engine.Objects);
        Assert.Equal(1, oyunkontrol.olensayi);
    }

    [Fact]
    public void OldurmeSayisiVeKazanma()
    {
        Savasa();
        Oyna("wait 2.02");
        // Kill five shows the five-kill panel and sound; kill eight wins the stage and unlocks
        // level 2.
        Oldur(5);
        Assert.True(o.bes.activeSelf);
        Assert.Contains("sound: olum5", cikti.ToString());
        // Set before kills six to eight, so the stage's ammo total becomes 33 plus 10 for each
        // bullet drop, or 33 with no drops.
        PlayerPrefs.SetInt("mermi", 33);
        Oldur(3);
        Assert.Equal(2, PlayerPrefs.GetInt("level"));
        // Kills six to eight may each drop coins or bullets.
        int para = 100 + 10 * Engine.Objects.Count(g => g.name == "odulpara");
        Assert.Equal(para, PlayerPrefs.GetInt("para"));
        Assert.Equal(33 + 10 * Engine.Objects.Count(g => g.name == "odulmermi"), PlayerPrefs.GetInt("Tabancamermi"));
        Assert.True(o.nextlevelbuton.activeSelf);
        Assert.False(o.final.activeSelf);
        // The five-kill panel is gone within 2 s, and the final panel appears one second later.
        Oyna("wait 2");
        Assert.False(o.bes.activeSelf);
        Oyna("wait 1");
        Assert.True(o.final.activeSelf);
        Assert.Equal("LEVEL CLEAR", o.finalbasliktext.text);
        Assert.Equal("" + para, o.odultext.text);
        Assert.Contains("ad: interstitial (stand-in", cikti.ToString());
    }

    /// <summary>A replayed stage pays but unlocks nothing; a second Win or a Fail after it does nothing.</summary>
    [Fact]
    public void KazanmaBirKez_TekrardaKilitAcilmaz()
    {
        // Level is already 3 and stage 1 is recorded, so this win must not lower or raise the
        // unlocked level.
        PlayerPrefs.SetInt("level", 3);
        PlayerPrefs.SetString("1", "q1");
        Savasa();
        o.Win();
        o.Win();
        o.Fail();
        Assert.Equal(3, PlayerPrefs.GetInt("level"));
        Assert.Equal(100, PlayerPrefs.GetInt("para"));
        Assert.Equal("You Win", o.winfail.text);
    }

    [Fact]
    public void Kaybetme()
    {
        Savasa();
        // Six kills let the coin reward pay out, so 10 is kept even though the stage is then lost.
        oyunkontrol.olensayi = 6;
        o.Player_2_Odul_Para(new Vector3());
        PlayerPrefs.SetInt("mermi", 20);
        Oyna("wait 2.02", "reach");
        // 25 bites at 5 each would be 125, more than the 100 health, so this checks that health
        // stops at 0.
        for (int i = 0; i < 25; i++) Oyna("bite");
        Assert.Equal(0f, p2.player2Can);
        Assert.Equal("0", p2.player2cantext.text);
        Assert.Equal("You're dead", o.winfail.text);
        Assert.False(o.nextlevelbuton.activeSelf);
        Assert.Equal(10, PlayerPrefs.GetInt("para"));
        Assert.Equal(20, PlayerPrefs.GetInt("Tabancamermi"));
        // A Win after death does not unlock level 2.
        o.Win();
        Assert.Equal(1, PlayerPrefs.GetInt("level"));
        Oyna("wait 2");
        Assert.True(o.final.activeSelf);
        Assert.Equal("LEVEL FAILED", o.finalbasliktext.text);
        // The reward label shows 0 on failure even though 10 coins were kept.
        Assert.Equal("0", o.odultext.text);
    }

    /// <summary>Rewards come only after five kills; Player2's health stays within its start value.</summary>
    [Fact]
    public void Oduller()
    {
        Savasa();
        FPSPlayer oyuncu = o.player.GetComponent<FPSPlayer>();
        oyuncu.can = 30f;
        var yer = new Vector3(1f, 1f, 1f);
        // At exactly five kills the rewards do nothing: health stays 30 and ammo stays 60.
        oyunkontrol.olensayi = 5;
        o.Player_Odul_Can(yer);
        o.Player_2_Odul_Bullet(yer);
        Assert.Equal(30f, oyuncu.can);
        Assert.Equal(60, PlayerPrefs.GetInt("mermi"));
        oyunkontrol.olensayi = 6;
        o.Player_Odul_Can(yer);
        o.Player_Odul_Can(yer);
        Assert.Equal(100f, oyuncu.can);
        // Two bullet rewards add 10 each: 60 to 80.
        o.Player_Odul_Bullet(yer);
        o.Player_2_Odul_Bullet(yer);
        Assert.Equal(80, PlayerPrefs.GetInt("mermi"));
        // Player2 goes from 100 to 85, then rewards give 95 and then 100 rather than 105.
        p2.candus(15f);
        o.Player_2_Odul_Can(yer);
        Assert.Equal(95f, p2.player2Can);
        o.Player_2_Odul_Can(yer);
        Assert.Equal(100f, p2.player2Can);
        o.Player_Odul_Para(yer);
        o.Player_2_Odul_Para(yer);
        // One object and one sound for each of the eight reward calls made at six kills.
        Assert.Equal(8, Engine.Objects.Count(g => new[] { "odulcan", "odulmermi", "odulpara" }.Contains(g.name)));
        Assert.Equal(8, Regex.Matches(cikti.ToString(), "sound: goodjob").Count);
        o.Win();
        // 100 for the win plus two coin rewards of 10.
        Assert.Equal(120, PlayerPrefs.GetInt("para"));
    }

    [Fact]
    public void DurdurmaVeDevam()
    {
        Savasa();
        // Normally a zombie appears by 2 s; after pausing for 5 s there are none.
        Oyna("click BUTON_pause", "wait 5");
        Assert.True(o.pausemenu.activeSelf);
        Assert.False(o.kontrolmenu.activeSelf);
        Assert.Equal(0, Say<ManuelZombi>());
        Oyna("click BUTON_pauseKapat", "wait 2");
        Assert.False(o.pausemenu.activeSelf);
        Assert.Equal(1, Say<ManuelZombi>());
    }

    [Fact]
    public void SonrakiLevel_Yeniden_AnaMenu()
    {
        Savasa();
        o.Win();
        // The short wait lets the next scene load before checking its name.
        Oyna("click BUTON_nextlevel", "wait 0.02");
        Assert.Equal("q2", Application.loadedLevelName);
        Assert.Equal(2, PlayerPrefs.GetInt("bolum"));
        Assert.Equal("q2", PlayerPrefs.GetString("2"));
        Assert.Equal(0, PlayerPrefs.GetInt("mod"));
        // Restarting reloads q2 with zombie spawning reset to zero.
        Oyna("wait 2.02", "click BUTON_yenidenoyna", "wait 0.02");
        Assert.Equal("q2", Application.loadedLevelName);
        Assert.Equal(0, Say<ManuelZombi>());
        Oyna("click BUTON_anamenu", "wait 0.02");
        Assert.Equal("Menu", Application.loadedLevelName);
    }

    [Fact]
    public void Ogretici()
    {
        Savasa(ilkKez: true);
        tut t = Bul<tut>();
        Assert.True(t.geneltut.activeSelf && t.move.activeSelf);
        // The movement hint is hidden by 3 s.
        Oyna("wait 3");
        Assert.False(t.move.activeSelf);
        Oyna("wait 7");
        // At 10 s time slows to 0.0001 and does not stop, and the pause tip is shown.
        Assert.Equal(0.0001f, Time.timeScale);
        Assert.True(t.pausetut.activeSelf);
        Oyna("click pausebutonTut");
        Assert.False(t.pausetut.activeSelf);
        Assert.True(t.genelpaused.activeSelf && t.control.activeSelf);
        Oyna("click handbutton");
        Assert.False(t.geneltut.activeSelf || t.control.activeSelf);
        // Closing the tutorial with the hand button leaves time fully stopped at 0.
        Assert.Equal(0f, Time.timeScale);
        // Back through the menu into level 1: the tutorial must not show a second time.
        Oyna("click BUTON_pauseKapat", "click BUTON_anamenu", "wait 0.02", "click levelButonlari 1", "wait 1");
        Assert.False(Bul<tut>().geneltut.activeSelf);
    }

    [Fact]
    public void Efektler()
    {
        Savasa();
        EffectSettings efekt = Bul<EffectSettings>();
        ParticleSystem[] parcaciklar = efekt.GetComponentsInChildren<ParticleSystem>();
        // Hidden for one step first, so the check below follows a change from hidden to visible.
        efekt.IsVisible = false;
        Oyna("wait 0.02");
        efekt.IsVisible = true;
        Oyna("wait 0.02");
        Assert.All(parcaciklar, p => Assert.True(p.isPlaying && p.enableEmission));
        efekt.IsVisible = false;
        Oyna("wait 0.02");
        Assert.All(parcaciklar, p => Assert.False(p.isPlaying || p.enableEmission));
    }
}
