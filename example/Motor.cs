// The host: plays the engine's part for the scripts in src/. It builds the objects of each scene by
// name (the scene files are not written), sends the engine's messages and passes on a player's input,
// typed one action a line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the current scene's objects and coroutines. SahneYukle fills them, Kare advances one
/// frame, and Komut turns a typed line into input followed by one frame; everything runs on one
/// thread in call order.
/// </summary>
public class Motor
{
    public const string ilkSahne = "dil";
    /// <summary>
    /// Fixed frame length in seconds, used both as each frame's unscaled time and by the wait
    /// command to turn seconds into frames, so wait 1 runs 50 frames.
    /// </summary>
    public const float kare = 0.02f;
    /// <summary>
    /// Name last passed to SahneYukle, set even when that name builds no scene.
    /// </summary>
    public string sahneAdi;
    /// <summary>
    /// Objects of the current scene in creation order; Bul and Goster follow this order, and
    /// SahneYukle empties the list.
    /// </summary>
    public List<GameObject> nesneler = new List<GameObject>();
    /// <summary>
    /// rutinler and bekleyisler are parallel lists: entry i of bekleyisler is the seconds left
    /// before coroutine i resumes. A finished coroutine's slot is set to null instead of being
    /// removed, so the indices of the two lists stay aligned.
    /// </summary>
    private List<IEnumerator> rutinler = new List<IEnumerator>();
    private List<float> bekleyisler = new List<float>();

    /// <summary>
    /// Loads the first scene and runs one frame so that its coroutines and any scene change it
    /// asked for take effect, then reads commands until input ends or a script calls
    /// Application.Quit.
    /// </summary>
    public static void Main()
    {
        Motor motor = new Motor();
        motor.SahneYukle(ilkSahne);
        motor.Kare();
        string satir;
        while (!Application.cikisIstendi && (satir = Console.ReadLine()) != null)
            motor.Komut(satir);
    }

    /// <summary>
    /// First object with exactly this name, or null when there is none.
    /// </summary>
    public GameObject Bul(string ad)
    {
        return nesneler.FirstOrDefault(n => n.name == ad);
    }

    /// <summary>
    /// Creates and registers an object; acik false leaves it inactive, so Kare sends its scripts no
    /// Update.
    /// </summary>
    private GameObject Nesne(string ad, bool acik = true)
    {
        GameObject nesne = new GameObject(ad);
        nesne.SetActive(acik);
        nesneler.Add(nesne);
        return nesne;
    }

    /// <summary>
    /// Puts the component on the object of that name, creating an active object if none exists, so
    /// repeated calls with one name build up a single object, as Menu gets an AudioSource and then
    /// AnaMenuKod.
    /// </summary>
    private T Ekle<T>(string ad) where T : Component, new()
    {
        return (Bul(ad) ?? Nesne(ad)).AddComponent<T>();
    }

    /// <summary>
    /// Replaces the whole scene: old objects and coroutines are dropped before the builder for the
    /// name runs, and an unknown name prints a message and leaves the scene empty. A LoadLevel made
    /// during this call is not applied here but at the end of the next Kare.
    /// </summary>
    public void SahneYukle(string ad)
    {
        sahneAdi = ad;
        nesneler.Clear();
        rutinler.Clear();
        bekleyisler.Clear();
        if (ad == ilkSahne)
            Ekle<dilsecimi>("DilSecimi").yukeniloyrcanvas = Nesne("YukleniyorEkrani", false);
        else if (ad == "anamenu")
            AnaMenuKur();
        else if (ad.StartsWith("map"))
            BolumKur(ad);
        else
            Console.WriteLine("Boyle bir sahne yok: " + ad);
        // Scripts on inactive objects are included; every script gets Main before any gets Start,
        // and a script without such a public method is skipped by Gonder.
        MonoBehaviour[] betikler = Betikler(false);
        foreach (MonoBehaviour betik in betikler)
            Gonder(betik, "Main");
        foreach (MonoBehaviour betik in betikler)
        {
            // A Start that returns an IEnumerator is treated as a coroutine: it is registered with
            // a wait of 0 and run at once up to its first yield.
            IEnumerator rutin = Gonder(betik, "Start") as IEnumerator;
            if (rutin != null)
            {
                rutinler.Add(rutin);
                bekleyisler.Add(0);
                Ilerlet(rutinler.Count - 1);
            }
        }
    }

    private void AnaMenuKur()
    {
        Ekle<AudioSource>("Menu");
        AnaMenuKod menu = Ekle<AnaMenuKod>("Menu");
        menu.sesEfekt = new AudioClip("tik");
        menu.AnaMenu = Nesne("AnaMenuPaneli");
        menu.Ayarlar = Nesne("AyarlarPaneli");
        menu.Hakkinda = Nesne("HakkindaPaneli");
        menu.bolumsecimi = Nesne("BolumSecimiPaneli");
        Ekle<AudioSource>("Ayarlar");
        Ekle<AyarlarMenu>("Ayarlar").sesEfekt = new AudioClip("tik");
        Ekle<Ayarlardilsecimi1>("Ayarlar");
        // OynaYazisi carries both the language script and the Text it edits; the Text starts with
        // the Turkish word.
        Coklu_dil dil = Ekle<Coklu_dil>("OynaYazisi");
        dil.uiTextDosyasi = Ekle<Text>("OynaYazisi");
        dil.uiTextDosyasi.text = dil.metinTR = "Oyna";
        dil.metinENG = "Play";
        dil.metinBRA = "Jogar";
        dil.metinRUS = "Играть";
        dil.metinGER = "Spielen";
        dil.metinLEH = "Graj";
        dil.metiniT = "Gioca";
        dil.metinFR = "Jouer";
        Ekle<anamenureklamkapatma>("Reklam").panel = Nesne("ReklamPaneli", false);
        Ekle<gezegen_donmesi>("Gezegen").hiz = 30;
        GameObject yukleniyor = Nesne("YukleniyorResmi", false);
        // Builds three level buttons. For i = 2, bolum_adi is "2", bolum_adi2 is "1" and
        // level_sayisi is "map2"; all three share one loading image object.
        for (int i = 1; i <= 3; i++)
        {
            string ad = "Bolum" + i;
            LevelSecimi secim = Ekle<LevelSecimi>(ad);
            secim.bolum_adi = i.ToString();
            secim.bolum_adi2 = (i - 1).ToString();
            secim.resim_kilit = Nesne(ad + "Kilit");
            secim.loading_resim = yukleniyor;
            YildizSayilari yildizlar = Ekle<YildizSayilari>(ad);
            yildizlar.level_sayisi = "map" + i;
            yildizlar.yildiz_1 = Nesne(ad + "Yildiz1");
            yildizlar.yildiz_2 = Nesne(ad + "Yildiz2");
            yildizlar.yildiz_3 = Nesne(ad + "Yildiz3");
        }
    }

    /// <summary>
    /// Builds a level scene for any name beginning with map, handing that name to the scripts that
    /// take it.
    /// </summary>
    private void BolumKur(string ad)
    {
        // Ekle has just created BaslangicPaneli, so Bul returns that same object and the script is
        // given its own object as the panel.
        Ekle<BaslangicEkrani>("BaslangicPaneli").BaslangicPaneli = Bul("BaslangicPaneli");
        OyuniciMenu oyunici = Ekle<OyuniciMenu>("OyuniciMenu");
        oyunici.mapadi = ad;
        oyunici.DuraklatmaMenusuu = Nesne("DuraklatmaMenusu", false);
        PauseMenu pause = Ekle<PauseMenu>("PauseMenu");
        pause.MapAdi = ad;
        pause.PauseCanvasi = Nesne("PauseCanvasi", false);
        Ekle<AudioSource>("Bitis");
        Finish bitis = Ekle<Finish>("Bitis");
        bitis.Araba_adi = "Araba";
        bitis.yuksek_score = "rekor";
        bitis.level_sayisi = ad;
        bitis.gecilecek_scene_name = "anamenu";
        bitis.bitis_ekrani_aktifmi = true;
        bitis.ekran_kapatma_suresi = 0.000001f;
        // Star thresholds in seconds: 90 for one, 60 for two, 45 for three.
        bitis.bir_yildiz_zamani = 90;
        bitis.iki_yildiz_zamani = 60;
        bitis.uc_yildiz_zamani = 45;
        bitis.sesEfekt = new AudioClip("bitis");
        bitis.bitis_sonrasi_ekran = Nesne("BitisEkrani", false);
        bitis.birinci_yildiz = Nesne("BitisYildiz1", false);
        bitis.ikinci_yildiz = Nesne("BitisYildiz2", false);
        bitis.ucuncu_yildiz = Nesne("BitisYildiz3", false);
        bitis.dk_text = Ekle<Text>("Dakika");
        bitis.sn_text = Ekle<Text>("Saniye");
        bitis.rekor_text_1 = Ekle<Text>("Rekor1");
        bitis.rekor_text_2 = Ekle<Text>("Rekor2");
        bitis.tamamladigin_sure = Ekle<Text>("TamamlanmaSuresi");
        bitis.Rekorr = Ekle<Text>("RekorYazisi");
        bitis.rekor_gectin = Nesne("RekorGectin", false);
        bitis.rekoru_gecemedin = Nesne("RekoruGecemedin", false);
        Ekle<Basarsiz>("Engel").BasarisizEkran = Nesne("BasarisizEkran", false);
        Ekle<finishpsot>("BitisDiregi");
        // Araba and Collider carry a Collider so that a hit with either one as the other object
        // also sends OnTriggerEnter.
        Ekle<Collider>("Araba");
        Ekle<Collider>("Collider");
    }

    /// <summary>
    /// yalnizAcik true keeps only objects whose own activeSelf is true, and false takes every
    /// object; scripts come in object order, then in component order.
    /// </summary>
    private MonoBehaviour[] Betikler(bool yalnizAcik)
    {
        return nesneler.Where(n => n.activeSelf || !yalnizAcik).SelectMany(n => n.GetComponents<MonoBehaviour>()).ToArray();
    }

    /// <summary>
    /// Calls the public method with exactly this name by reflection and returns its result; a
    /// missing method gives null and does nothing. An exception thrown inside the method arrives
    /// wrapped by Invoke, which Komut unwraps.
    /// </summary>
    private static object Gonder(MonoBehaviour betik, string mesaj, params object[] degerler)
    {
        MethodInfo yontem = betik.GetType().GetMethod(mesaj);
        return yontem == null ? null : yontem.Invoke(betik, degerler);
    }

    /// <summary>
    /// Runs coroutine i to its next yield, and an ended coroutine leaves a null slot. A
    /// WaitForSeconds sets the wait to its seconds; any other yield leaves the counter as Kare left
    /// it, at or below 0, so the coroutine resumes on the next frame.
    /// </summary>
    private void Ilerlet(int i)
    {
        if (!rutinler[i].MoveNext())
            rutinler[i] = null;
        else if (rutinler[i].Current is WaitForSeconds bekle)
            bekleyisler[i] = bekle.saniye;
    }

    public void Kare()
    {
        Time.kareUzunlugu = kare;
        // The list is taken before the loop, so an object switched on or off by an Update affects
        // only later frames.
        foreach (MonoBehaviour betik in Betikler(true))
            Gonder(betik, "Update");
        // The wait falls by the scaled deltaTime: at timeScale 1 a WaitForSeconds(5) resumes after
        // 250 frames, and at timeScale 0 it never resumes.
        for (int i = 0; i < rutinler.Count; i++)
            if (rutinler[i] != null && (bekleyisler[i] -= Time.deltaTime) <= 0)
                Ilerlet(i);
        // Input lasts exactly one frame: a key or axis set by Komut is seen only by this frame's
        // Update.
        Input.eksenler.Clear();
        Input.basilanTuslar.Clear();
        // The request is cleared before loading, so a LoadLevel made by the new scene's Main or
        // Start survives until the end of the next frame.
        string istenen = Application.istenenSahne;
        Application.istenenSahne = null;
        if (istenen != null)
        {
            SahneYukle(istenen);
            Console.WriteLine("Sahne: " + istenen);
        }
    }

    /// <summary>
    /// Understands click object method, wait seconds, hit object other, key name, axis name value,
    /// and show. Each command other than wait and show ends with exactly one Kare, which is when
    /// input is read and scene changes apply. Errors, including ones thrown inside scripts, are
    /// printed as one line instead of ending the program.
    /// </summary>
    public void Komut(string satir)
    {
        string[] s = satir.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        float sayi;
        try
        {
            if (s.Length == 3 && s[0] == "click")
            {
                // Every script on the object that has the method is called, so one click can reach
                // several scripts.
                MonoBehaviour[] alanlar = NesneninBetikleri(s[1]).Where(b => b.GetType().GetMethod(s[2]) != null).ToArray();
                if (alanlar.Length == 0)
                    throw new ArgumentException(s[1] + " nesnesinde " + s[2] + " yok");
                foreach (MonoBehaviour betik in alanlar)
                    Gonder(betik, s[2]);
                Kare();
            }
            else if (s.Length == 2 && s[0] == "wait" && float.TryParse(s[1], NumberStyles.Float, CultureInfo.InvariantCulture, out sayi))
            {
                // Seconds round to whole frames: 0.2 gives 10, 4.9 gives 245, and 0.001 gives 0,
                // which runs no frame, as does any negative number.
                for (int i = (int)Math.Round(sayi / kare); i > 0; i--)
                    Kare();
            }
            else if (s.Length == 3 && s[0] == "hit")
            {
                // The scripts of s[1] receive the messages and s[2] is what hit them;
                // OnTriggerEnter is sent only when s[2] has a Collider.
                GameObject diger = Bul(s[2]) ?? throw new ArgumentException(s[2] + " yok");
                Collider carpan = diger.GetComponent<Collider>();
                foreach (MonoBehaviour betik in NesneninBetikleri(s[1]))
                {
                    Gonder(betik, "OnCollisionEnter", new Collision { gameObject = diger });
                    if (carpan != null)
                        Gonder(betik, "OnTriggerEnter", carpan);
                }
                Kare();
            }
            else if (s.Length == 2 && s[0] == "key")
            {
                Input.basilanTuslar.Add(s[1]);
                Kare();
            }
            else if (s.Length == 3 && s[0] == "axis" && float.TryParse(s[2], NumberStyles.Float, CultureInfo.InvariantCulture, out sayi))
            {
                Input.eksenler[s[1]] = sayi;
                Kare();
            }
            else if (s.Length == 1 && s[0] == "show")
                Goster();
            else
                Console.WriteLine("Anlasilmadi: " + satir);
        }
        catch (Exception hata)
        {
            // Invoke wraps a script's exception in TargetInvocationException, and the inner
            // exception carries the script's own message.
            Console.WriteLine("Hata: " + (hata.InnerException ?? hata).Message);
        }
    }

    private MonoBehaviour[] NesneninBetikleri(string ad)
    {
        GameObject nesne = Bul(ad) ?? throw new ArgumentException(ad + " yok");
        return nesne.GetComponents<MonoBehaviour>();
    }

    /// <summary>
    /// Prints every object with its state and any text, then the planet's Y angle if it exists, the
    /// time scale, volume and quality, and the saved PlayerPrefs lines, or bos when no file exists.
    /// </summary>
    private void Goster()
    {
        Console.WriteLine("Sahne: " + sahneAdi);
        foreach (GameObject nesne in nesneler)
        {
            Text yazi = nesne.GetComponent<Text>();
            Console.WriteLine("  " + nesne.name + (nesne.activeSelf ? " acik" : " kapali") + (yazi == null ? "" : " \"" + yazi.text + "\""));
        }
        GameObject gezegen = Bul("Gezegen");
        if (gezegen != null)
            Console.WriteLine("Gezegen Y acisi: " + gezegen.transform.eulerAngles.y.ToString("0.#", CultureInfo.InvariantCulture));
        Console.WriteLine("Zaman olcegi: " + Time.timeScale.ToString(CultureInfo.InvariantCulture) + ", ses: " + AudioListener.volume.ToString(CultureInfo.InvariantCulture) + ", kalite: " + QualitySettings.currentLevel);
        Console.WriteLine("PlayerPrefs: " + (File.Exists(PlayerPrefs.dosya) ? string.Join(", ", File.ReadAllLines(PlayerPrefs.dosya)) : "bos"));
    }
}
