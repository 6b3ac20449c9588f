/*
 * Tests the main menu by playing command lines in the start's format through Oyna, then checking
 * the menu script's fields, the saved keys and the printed output. Each test first sets the saved
 * values it depends on, and tests that start a stage wait in game time, because the scene changes
 * only once that time has passed.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTestleri : Oyuncu
{
    /// <summary>
    /// An expression-bodied property, so each use looks the script up again and sees the one built
    /// by the latest load of "Menu".
    /// </summary>
    static menukontrol m => Bul<menukontrol>();

    [Fact]
    public void MenuAcilisi()
    {
        // Time is stopped before the load, and the test expects opening the menu to set it back to
        // 1.
        Time.timeScale = 0f;
        // Ammo already saved for Pompali must survive the load, while Tabanca, with none saved, is
        // expected to get 60.
        PlayerPrefs.SetInt("Pompalimermi", 100);
        Engine.Load("Menu");
        Assert.Equal(60, PlayerPrefs.GetInt("Tabancamermi"));
        Assert.Equal(100, PlayerPrefs.GetInt("Pompalimermi"));
        Assert.Equal(1, PlayerPrefs.GetInt("level"));
        Assert.Equal(1, PlayerPrefs.GetInt("Tabanca"));
        Assert.Equal(1f, Time.timeScale);
        Assert.True(m.giris.activeSelf);
        Assert.False(m.silahsecim.activeSelf || m.levelsecim.activeSelf || m.loading.activeSelf);
        Assert.True(m.aktifSilahlar[0].activeSelf);
        Assert.False(m.aktifSilahlar[1].activeSelf);
        // Level 1 is open, with the on sprite and label "1"; level 2 is locked, with the off
        // sprite and a disabled button.
        Assert.Same(m.on, m.leveller[1].GetComponent<Image>().sprite);
        Assert.Equal("1", m.leveller[1].GetComponentInChildren<Text>().text);
        Assert.Same(m.off, m.leveller[2].GetComponent<Image>().sprite);
        Assert.False(m.leveller[2].GetComponent<Button>().enabled);
        Assert.True(m.vol[0].activeSelf);
        Assert.Equal(0.4f, PlayerPrefs.GetFloat("sens"));
        // The printed banner line shows that the menu asked for an ad banner.
        Assert.Contains("ad: banner", cikti.ToString());
    }

    /// <summary>
    /// Each case pairs a saved level and page with the page expected after the load: 24 gives 0, 25
    /// gives 1, 49 gives 2 and 96 gives 3, at 24 levels a page as in the scene builder; for 97 the
    /// saved page 2 is kept.
    /// </summary>
    [Theory]
    [InlineData(24, 0, 0)]
    [InlineData(25, 0, 1)]
    [InlineData(49, 0, 2)]
    [InlineData(96, 0, 3)]
    [InlineData(97, 2, 2)]
    public void SayfaKayitliLeveldenGelir(int level, int eskiVol, int vol)
    {
        PlayerPrefs.SetInt("level", level);
        PlayerPrefs.SetInt("vol", eskiVol);
        Engine.Load("Menu");
        Assert.Equal(vol, PlayerPrefs.GetInt("vol"));
        Assert.True(m.vol[vol].activeSelf);
    }

    [Fact]
    public void SilahGezme()
    {
        Oyna("click BUTTON_Play", "click silahkaydir____SAG");
        Assert.True(m.silahsecim.activeSelf);
        Assert.True(m.aktifSilahlar[1].activeSelf);
        // Pompali, index 1: price 500 shown with a dollar sign, damage 45, magazine 8 and 40
        // rounds of ammo.
        Assert.Equal(new[] { "Pompali", "$500", "45", "8", "40" },
            new[] { m.silahadi.text, m.silahucreti.text, m.silahdamage.text, m.silahmagazine.text, m.mermisayisitext.text });
        Assert.True(m.buy.activeSelf);
        Assert.False(m.sec.activeSelf);
        // From index 1, two left clicks still end on Tabanca, so browsing stops at the first
        // weapon; six right clicks end on Sniper, the fifth and last.
        Oyna("click silahkaydir____SOL", "click silahkaydir____SOL");
        Assert.Equal("Tabanca", m.silahadi.text);
        Assert.True(m.sec.activeSelf);
        for (int i = 0; i < 6; i++) Oyna("click silahkaydir____SAG");
        Assert.Equal("Sniper", m.silahadi.text);
    }

    [Fact]
    public void SilahSatinAlma()
    {
        // With no money saved, the purchase fails with the parayok sound and nothing is bought.
        Oyna("click BUTTON_Play", "click silahkaydir____SAG", "click buyButton");
        Assert.Contains("sound: parayok", cikti.ToString());
        Assert.Equal(0, PlayerPrefs.GetInt("Pompali"));
        Assert.True(m.buy.activeSelf);
        PlayerPrefs.SetInt("para", 1000);
        Oyna("click buyButton");
        Assert.Equal(1, PlayerPrefs.GetInt("Pompali"));
        // 1000 less the 500 price leaves 500, which the money text also shows.
        Assert.Equal(500, PlayerPrefs.GetInt("para"));
        Assert.Equal("$500", m.bizimpara.text);
        Assert.True(m.sec.activeSelf);
    }

    [Fact]
    public void MermiAlma()
    {
        PlayerPrefs.SetInt("para", 150);
        Oyna("click BUTTON_Play", "click mermialButon");
        // 150 less the ammo price of 100 leaves 50, and Tabanca's ammo grows from 60 by its
        // magazine of 12 to 72.
        Assert.Equal(50, PlayerPrefs.GetInt("para"));
        Assert.Equal(72, PlayerPrefs.GetInt("Tabancamermi"));
        Assert.Equal("72", m.mermisayisitext.text);
        // With 50 left, the second purchase fails and the ammo stays at 72.
        Oyna("click mermialButon");
        Assert.Contains("sound: parayok", cikti.ToString());
        Assert.Equal(72, PlayerPrefs.GetInt("Tabancamermi"));
    }

    [Fact]
    public void SilahSecmeVeGeriDonus()
    {
        PlayerPrefs.SetInt("Pompali", 1);
        Oyna("click BUTTON_Play", "click silahkaydir____SAG", "click SecButton");
        Assert.Equal(1, PlayerPrefs.GetInt("aktifsilah"));
        Assert.True(m.levelsecim.activeSelf);
        Assert.False(m.silahsecim.activeSelf);
        Oyna("click levelbackbuton");
        Assert.True(m.silahsecim.activeSelf);
        Assert.False(m.levelsecim.activeSelf);
        // After browsing back to Tabanca, going home is expected to show the chosen weapon,
        // Pompali, not the browsed one.
        Oyna("click silahkaydir____SOL", "click BUTTON_Home");
        Assert.True(m.giris.activeSelf);
        Assert.True(m.aktifSilahlar[1].activeSelf);
        Assert.False(m.aktifSilahlar[0].activeSelf);
    }

    [Fact]
    public void LevelSayfalari()
    {
        // Five clicks each way stop at the last page, 3, and at the first, 0.
        for (int i = 0; i < 5; i++) Oyna("click vol_SagButon");
        Assert.Equal(3, PlayerPrefs.GetInt("vol"));
        Assert.True(m.vol[3].activeSelf);
        Assert.False(m.vol[0].activeSelf);
        for (int i = 0; i < 5; i++) Oyna("click vol_SolButon");
        Assert.Equal(0, PlayerPrefs.GetInt("vol"));
    }

    [Fact]
    public void LevelBaslatma()
    {
        Oyna("click BUTTON_Play", "click SecButton", "click levelButonlari 1");
        Assert.Equal(1, PlayerPrefs.GetInt("bolum"));
        Assert.True(m.loading.activeSelf);
        // Starting a stage is expected to put Tabanca's saved 60 rounds into the live-ammo key.
        Assert.Equal(60, PlayerPrefs.GetInt("mermi"));
        // The scene changes after one second of game time: 0.9 seconds, or 45 frames, is not
        // enough, and 0.1 more is.
        Oyna("wait 0.9");
        Assert.Equal("Menu", Application.loadedLevelName);
        Oyna("wait 0.1");
        Assert.Equal(1, Application.loadedLevel);
        // The stage's scene name is saved with the stage number as its key.
        Assert.Equal("q1", PlayerPrefs.GetString("1"));
        Assert.Equal(1, PlayerPrefs.GetInt("sahnesec"));
        Assert.Equal(1, PlayerPrefs.GetInt("mod"));
        Assert.Equal(7f, PlayerPrefs.GetFloat("shootrange"));
        Assert.Equal(1f, PlayerPrefs.GetFloat("manuelspeed"));
    }

    /// <summary>A new highest stage takes the next scene in turn; a replayed stage reuses its own.</summary>
    [Fact]
    public void SahneSirayla_TekrarindaAyni()
    {
        PlayerPrefs.SetInt("level", 3);
        // Stage 3 is the highest level, so playing it is new: with the counter at 15 it gets
        // sahne[15], "q16", and the counter wraps to 0 after the last of the 16 scenes.
        PlayerPrefs.SetInt("sahnesec", 15);
        PlayerPrefs.SetString("1", "q7");
        Oyna("click levelButonlari 3", "wait 1");
        Assert.Equal("q16", Application.loadedLevelName);
        Assert.Equal(0, PlayerPrefs.GetInt("sahnesec"));
        // "wait 0.02" is one frame, enough for the main-menu load; replaying stage 3 reuses "q16"
        // without moving the counter.
        Oyna("click BUTON_anamenu", "wait 0.02", "click levelButonlari 3", "wait 1");
        Assert.Equal("q16", Application.loadedLevelName);
        Assert.Equal(0, PlayerPrefs.GetInt("sahnesec"));
        // Stage 1 reuses the "q7" saved under key "1".
        Oyna("click BUTON_anamenu", "wait 0.02", "click levelButonlari 1", "wait 1");
        Assert.Equal("q7", Application.loadedLevelName);
    }

    [Theory]
    [InlineData("q2", 0, 7f, 2f, 1f)]
    [InlineData("q5", 1, 2f, 1f, 0.5f)]
    public void SahneAyarlari(string sahne, int mod, float menzil, float otospeed, float manuelspeed)
    {
        // Level 2 makes stage 1 a replay, so the scene saved under "1" is loaded and its settings
        // are checked: q2 plays with mod 0 and range 7, q5 with mod 1 and range 2.
        PlayerPrefs.SetInt("level", 2);
        PlayerPrefs.SetString("1", sahne);
        Oyna("click levelButonlari 1", "wait 1");
        Assert.Equal(sahne, Application.loadedLevelName);
        Assert.Equal(mod, PlayerPrefs.GetInt("mod"));
        Assert.Equal(menzil, PlayerPrefs.GetFloat("shootrange"));
        Assert.Equal(otospeed, PlayerPrefs.GetFloat("otospeed"));
        Assert.Equal(manuelspeed, PlayerPrefs.GetFloat("manuelspeed"));
    }

    [Fact]
    public void LevelYukseltme()
    {
        // Raising the level from 1 to 2 also opens level 2's button at once.
        Oyna("click levelyukselt");
        Assert.Equal(2, PlayerPrefs.GetInt("level"));
        Assert.Same(m.on, m.leveller[2].GetComponent<Image>().sprite);
        Assert.True(m.leveller[2].GetComponent<Button>().enabled);
    }

    [Fact]
    public void MagazaSayfalari()
    {
        Oyna("click morebuton", "click ratebuton");
        // The rate page's address carries the identifier that Sahneler.Kur sets.
        Assert.Contains("url: market://search?q=pub:Example+Studio", cikti.ToString());
        Assert.Contains("url: market://details?id=com.examplestudio.zombishooter", cikti.ToString());
    }
}
