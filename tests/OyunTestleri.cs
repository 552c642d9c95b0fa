/*
 * xUnit tests that drive Motor through the same text commands a player types, then check objects'
 * active state, Text values, time scale, volume, quality and saved PlayerPrefs. xUnit makes a new
 * instance for each test, so each test has a fresh Motor that has loaded no scene until the test
 * calls SahneYukle, and a call to SahneYukle runs no frame. The constructor resets the saved
 * values, time scale and volume, and sends console output into cikti, so tests can search printed
 * lines such as "Sahne: map2".
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class OyunTestleri
{
    private readonly Motor motor = new Motor();
    private readonly StringWriter cikti = new StringWriter();

    public OyunTestleri()
    {
        // Clears both the values in memory and the file, so no test sees another test's records or
        // stars.
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        AudioListener.volume = 1;
        Console.SetOut(cikti);
    }

    private void Oyna(params string[] satirlar)
    {
        foreach (string satir in satirlar)
            motor.Komut(satir);
    }

    /// <summary>
    /// A name not in the scene gives null from Bul and fails the test with an exception.
    /// </summary>
    private bool Acik(string ad)
    {
        return motor.Bul(ad).activeSelf;
    }

    private string Yazi(string ad)
    {
        return motor.Bul(ad).GetComponent<Text>().text;
    }

    private void ZamanVeSes(float zaman, float ses)
    {
        Assert.Equal(zaman, Time.timeScale);
        Assert.Equal(ses, AudioListener.volume);
    }

    [Fact]
    public void IlkAcilistaDilSecilirVeKayitliysaAtlanir()
    {
        // Clicking AlmancaButon saves 5, and the frame run by the click loads anamenu. On the
        // second load of dil the saved value alone leads to anamenu; the loading object is fetched
        // before Kare because the scene change replaces every object.
        motor.SahneYukle("dil");
        Oyna("click DilSecimi AlmancaButon");
        Assert.Equal(5, PlayerPrefs.GetInt("DilAyari"));
        Assert.Equal("anamenu", motor.sahneAdi);
        motor.SahneYukle("dil");
        GameObject yukleniyor = motor.Bul("YukleniyorEkrani");
        motor.Kare();
        Assert.True(yukleniyor.activeSelf);
        Assert.Equal("anamenu", motor.sahneAdi);
    }

    [Fact]
    public void AyarlardakiDilButonuYazilariCevirir()
    {
        motor.SahneYukle("anamenu");
        motor.Kare();
        Assert.Equal("Oyna", Yazi("OynaYazisi"));
        string[] butonlar = { "TurkceButon", "IngilizceButon", "BrezilyaButon", "RuscaButon", "AlmancaButon", "LehceButon", "ItalyancaButon", "FransizcaButon" };
        string[] kelimeler = { "Oyna", "Play", "Jogar", "Играть", "Spielen", "Graj", "Gioca", "Jouer" };
        // The two arrays pair up by index: button i saves i + 1, so TurkceButon saves 1 and
        // FransizcaButon saves 8, and OynaYazisi shows the word at the same index.
        for (int i = 0; i < 8; i++)
        {
            Oyna("click Ayarlar " + butonlar[i]);
            Assert.Equal(i + 1, PlayerPrefs.GetInt("DilAyari"));
            Assert.Equal(kelimeler[i], Yazi("OynaYazisi"));
        }
    }

    [Fact]
    public void AnaMenuHerButondaYalnizKendiPaneliniAcar()
    {
        string[] paneller = { "AnaMenuPaneli", "AyarlarPaneli", "HakkindaPaneli", "BolumSecimiPaneli" };
        motor.SahneYukle("anamenu");
        foreach (string panel in paneller)
            Assert.Equal(panel == "AnaMenuPaneli", Acik(panel));
        string[] butonlar = { "Anamenu1", "ayarlar1", "Hakkinda1", "basla1" };
        for (int i = 0; i < 4; i++)
        {
            Oyna("click Menu " + butonlar[i]);
            foreach (string panel in paneller)
                Assert.Equal(panel == paneller[i], Acik(panel));
        }
        // Each of the four clicks plays one clip through the AudioSource on Menu.
        Assert.Equal(4, motor.Bul("Menu").GetComponent<AudioSource>().calinanlar.Count);
    }

    [Fact]
    public void BaglantiButonlariAdresAcarCikisButonuCikar()
    {
        motor.SahneYukle("anamenu");
        Oyna("click Menu faceboook");
        Assert.Equal("http://facebook.com/examplegamestudio", Application.acilanAdres);
        Oyna("click Menu Denedinizmi");
        Assert.Equal("https://play.google.com/store/apps/details?id=com.example.stuntgame", Application.acilanAdres);
        // The flag is static and may be left set by an earlier test, so it is cleared before
        // checking that Cikis sets it.
        Application.cikisIstendi = false;
        Oyna("click Menu Cikis");
        Assert.True(Application.cikisIstendi);
    }

    [Fact]
    public void KaliteButonlariKaliteyiSecer()
    {
        motor.SahneYukle("anamenu");
        Oyna("click Ayarlar Yuksek");
        Assert.Equal(QualityLevel.Fantastic, QualitySettings.currentLevel);
        Oyna("click Ayarlar Orta");
        Assert.Equal(QualityLevel.Good, QualitySettings.currentLevel);
        Oyna("click Ayarlar Dusuk");
        Assert.Equal(QualityLevel.Fastest, QualitySettings.currentLevel);
    }

    [Fact]
    public void BolumOncekindeIkiYildizlaAcilir()
    {
        // With one star on map1, Bolum2 stays locked: clicking it loads nothing, so no "Sahne:"
        // line is printed. With two stars it unlocks, shows the shared loading image and loads
        // map2; that image is fetched first because the load replaces the objects.
        PlayerPrefs.SetFloat("map1", 1);
        motor.SahneYukle("anamenu");
        Assert.False(Acik("Bolum1Kilit"));
        Assert.True(Acik("Bolum2Kilit"));
        Oyna("click Bolum2 map");
        Assert.False(Acik("YukleniyorResmi"));
        Assert.DoesNotContain("Sahne:", cikti.ToString());
        Oyna("click Bolum1 Anamenu");
        Assert.Contains("Sahne: anamenu", cikti.ToString());
        PlayerPrefs.SetFloat("map1", 2);
        motor.SahneYukle("anamenu");
        Assert.False(Acik("Bolum2Kilit"));
        GameObject yukleniyor = motor.Bul("YukleniyorResmi");
        Oyna("click Bolum2 map");
        Assert.True(yukleniyor.activeSelf);
        Assert.Equal("map2", motor.sahneAdi);
    }

    [Fact]
    public void BolumButonlariKayitliYildizlariGosterir()
    {
        PlayerPrefs.SetFloat("map1", 1);
        PlayerPrefs.SetFloat("map2", 2);
        PlayerPrefs.SetFloat("map3", 3);
        motor.SahneYukle("anamenu");
        // Map i holds i stars, so Bolum i shows star j only when j <= i: Bolum2 shows Yildiz1 and
        // Yildiz2 but not Yildiz3.
        for (int i = 1; i <= 3; i++)
            for (int j = 1; j <= 3; j++)
                Assert.Equal(j <= i, Acik("Bolum" + i + "Yildiz" + j));
        PlayerPrefs.DeleteAll();
        motor.SahneYukle("anamenu");
        Assert.False(Acik("Bolum1Yildiz1") || Acik("Bolum1Yildiz2") || Acik("Bolum1Yildiz3"));
    }

    [Fact]
    public void DokununcaZamanBaslar()
    {
        motor.SahneYukle("map1");
        // The level starts with time stopped: the 50 frames of wait 1 add no time, so Saniye stays
        // "0".
        Oyna("wait 1");
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("0", Yazi("Saniye"));
        Oyna("click BaslangicPaneli DokunveBasla");
        Assert.Equal(1, Time.timeScale);
        Assert.False(Acik("BaslangicPaneli"));
    }

    [Fact]
    public void BitisRekoruVeYildizlariTutar()
    {
        // A saved record of 125 s is shown as " 2:5", minutes then seconds.
        PlayerPrefs.SetFloat("rekormap1", 125);
        motor.SahneYukle("map1");
        Assert.Equal(" 2:5", Yazi("Rekor1"));
        // wait 40 runs 2000 frames of 0.02 s and wait 1 runs 50 more; a hit from the Collider
        // object does not finish the level, so time keeps running and about 41 s have passed.
        Oyna("click BaslangicPaneli DokunveBasla", "wait 40", "hit Bitis Collider", "wait 1");
        Assert.Equal("41", Yazi("Saniye"));
        Assert.Equal(1, Time.timeScale);
        // Finishing in about 41 s beats the 125 s record and the 45 s limit for three stars, so
        // the record becomes about 41 and map1 gets 3; the finish screen shows only after another
        // 10 frames.
        Oyna("hit Bitis Araba");
        Assert.Equal("bitis", motor.Bul("Bitis").GetComponent<AudioSource>().calinanlar[0].name);
        Assert.Equal(0.00001f, Time.timeScale);
        Assert.True(Acik("RekorGectin"));
        Assert.Equal(":0:41", Yazi("TamamlanmaSuresi"));
        Assert.InRange(PlayerPrefs.GetFloat("rekormap1"), 41, 41.1);
        Assert.False(Acik("BitisEkrani"));
        Oyna("wait 0.2");
        Assert.True(Acik("BitisEkrani") && Acik("BitisYildiz1") && Acik("BitisYildiz2") && Acik("BitisYildiz3"));
        Assert.Equal(3, PlayerPrefs.GetFloat("map1"));
        motor.SahneYukle("map1");
        // 70 s is over 60 but under 90, which gives one star and no record; the best time of 41 s
        // is still shown, and map1 keeps 3 stars.
        Oyna("click BaslangicPaneli DokunveBasla", "wait 70", "hit Bitis Araba", "wait 0.2");
        Assert.True(Acik("RekoruGecemedin") && Acik("BitisYildiz1"));
        Assert.False(Acik("RekorGectin") || Acik("BitisYildiz2") || Acik("BitisYildiz3"));
        Assert.Equal(":1:10", Yazi("TamamlanmaSuresi"));
        Assert.Equal(":0:41", Yazi("RekorYazisi"));
        Assert.Equal(3, PlayerPrefs.GetFloat("map1"));
    }

    [Fact]
    public void BitisEkraniButonlariZamaniVeSesiGeriVerir()
    {
        motor.SahneYukle("map2");
        Oyna("click BaslangicPaneli DokunveBasla", "hit Bitis Araba");
        // The volume is set to 0 by hand so the test can see the button restore it.
        AudioListener.volume = 0;
        Oyna("click Bitis TekrarDene");
        Assert.Contains("Sahne: map2", cikti.ToString());
        Assert.Equal(1, AudioListener.volume);
        Oyna("click BaslangicPaneli DokunveBasla", "hit Bitis Araba");
        AudioListener.volume = 0;
        Oyna("click Bitis Anamenu");
        Assert.Equal("anamenu", motor.sahneAdi);
        ZamanVeSes(1, 1);
    }

    [Fact]
    public void EngeleCarpanArabaBasarisizEkraniAcar()
    {
        motor.SahneYukle("map1");
        // A hit from the Collider object leaves the run going; a hit from Araba opens the fail
        // screen with time stopped and the volume at 0.1.
        Oyna("click BaslangicPaneli DokunveBasla", "hit Engel Collider");
        Assert.False(Acik("BasarisizEkran"));
        ZamanVeSes(1, 1);
        Oyna("hit Engel Araba");
        Assert.True(Acik("BasarisizEkran"));
        ZamanVeSes(0, 0.1f);
    }

    /// <summary>
    /// Checks shared by both pause menus: resuming closes the panel and gives time and volume 1,
    /// pausing opens it and gives 0 for both, YenidenBaslat reloads map1 with volume 1, and pausing
    /// then exiting returns to anamenu with time and volume at 1.
    /// </summary>
    private void DevamYenidenVeCikis(string menu, string panel, string devam, string durdur, string cikis)
    {
        Oyna("click " + menu + " " + devam);
        Assert.False(Acik(panel));
        ZamanVeSes(1, 1);
        Oyna("click " + menu + " " + durdur);
        Assert.True(Acik(panel));
        ZamanVeSes(0, 0);
        Oyna("click " + menu + " YenidenBaslat");
        Assert.Contains("Sahne: map1", cikti.ToString());
        Assert.Equal(1, AudioListener.volume);
        Oyna("click " + menu + " " + durdur, "click " + menu + " " + cikis);
        Assert.Equal("anamenu", motor.sahneAdi);
        ZamanVeSes(1, 1);
    }

    [Fact]
    public void OyunIciMenuDuraklatirVeDevamEttirir()
    {
        motor.SahneYukle("map1");
        // The anamenu axis at 1 for a single frame opens the menu with time slowed to 0.001 and
        // the sound off.
        Oyna("click BaslangicPaneli DokunveBasla", "axis anamenu 1");
        Assert.True(Acik("DuraklatmaMenusu"));
        ZamanVeSes(0.001f, 0);
        DevamYenidenVeCikis("OyuniciMenu", "DuraklatmaMenusu", "DevamEt", "DuraklatmaMenusu", "AnaMenu");
    }

    [Fact]
    public void DuraklatmaMenusuDuraklatirVeDevamEttirir()
    {
        motor.SahneYukle("map1");
        // The key escape is held for a single frame.
        Oyna("click BaslangicPaneli DokunveBasla", "key escape");
        Assert.True(Acik("PauseCanvasi"));
        ZamanVeSes(0, 0);
        DevamYenidenVeCikis("PauseMenu", "PauseCanvasi", "Devamett", "Pause", "Cikis");
    }

    [Fact]
    public void ReklamBesSaniyeSonraKapanir()
    {
        motor.SahneYukle("anamenu");
        // wait 4.9 runs 245 frames, leaving the ad panel open; 10 more frames pass 5 s and close
        // it. With timeScale 0, every deltaTime is 0, so 6 s of frames leave it open.
        Oyna("wait 4.9");
        Assert.True(Acik("ReklamPaneli"));
        Oyna("wait 0.2");
        Assert.False(Acik("ReklamPaneli"));
        Time.timeScale = 0;
        motor.SahneYukle("anamenu");
        Oyna("wait 6");
        Assert.True(Acik("ReklamPaneli"));
    }

    [Fact]
    public void GezegenDoner()
    {
        motor.SahneYukle("anamenu");
        Oyna("wait 6");
        // The planet gets hiz 30 in AnaMenuKur, and 6 s at 30 degrees a second gives 180.
        Assert.Equal(180, motor.Bul("Gezegen").transform.eulerAngles.y, 0.01);
    }

    [Fact]
    public void BitisDiregiYalnizColliderIcinYazar()
    {
        motor.SahneYukle("map1");
        // Only a hit from the Collider object prints the finish lines; a hit from Araba prints
        // nothing.
        Oyna("hit BitisDiregi Araba");
        Assert.DoesNotContain("Bitise geldi", cikti.ToString());
        Oyna("hit BitisDiregi Collider");
        Assert.Contains("Bitise geldi", cikti.ToString());
        Assert.Contains("Bölüm yükleme aşaması", cikti.ToString());
    }
}
