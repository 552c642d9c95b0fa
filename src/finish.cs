/*
 * Times a level run and scores it at the finish trigger. While kilit is false, Update adds scaled
 * frame time to sayac and shows it as minutes and seconds. When the object named Araba_adi enters
 * the trigger, time nearly stops, kilit halts the clock, the best time is updated and both times
 * are written out. Afterwards, while bitis_ekrani_aktifmi is set and ekran_kapatma_suresi runs
 * down to 0, the result screen appears and star counts are saved under level_sayisi.
 */
using UnityEngine; using System.Collections; 
using UnityEngine.UI;
using Boo.Lang.Runtime;
[System.Serializable]
public class Finish : MonoBehaviour
{
    public bool kilit;
    public string yuksek_score;
    public float sayac;
    public string Araba_adi;
    public float bekleme_suresi;
    public bool bitis_ekrani_aktifmi;
    public float ekran_kapatma_suresi;
    public GameObject bitis_sonrasi_ekran;
    public string gecilecek_scene_name;
    public string level_sayisi;
    public float bir_yildiz_zamani;
    public GameObject birinci_yildiz;
    public float iki_yildiz_zamani;
    public GameObject ikinci_yildiz;
    public float uc_yildiz_zamani;
    public GameObject ucuncu_yildiz;
    public Text dk_text;
    public Text sn_text;
    public Text rekor_text_1;
    public Text rekor_text_2;
    public Text rekor_text_3;
    public Text tamamladigin_sure;
    public Text Rekorr;
    public GameObject rekor_gectin;
    public GameObject rekoru_gecemedin;
    public GameObject araba;
    public GameObject dusme_yazisi;
    public float dusme_sayaci;
    public AudioClip sesEfekt;
    public Finish()
    {
    }
    public void Start()
    {
        // Start must run before the trigger fires, because the record key is built here by joining
        // yuksek_score and level_sayisi; for example, "best" and "3" give "best3".
        yuksek_score = RuntimeServices.op_Addition(yuksek_score, level_sayisi);
        // Minutes and seconds are whole-number parts with no zero padding; a record of 125.7
        // seconds shows as " 2:5".
        rekor_text_1.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(" ", (int)(PlayerPrefs.GetFloat(yuksek_score) / 60)), ":"), (int)(PlayerPrefs.GetFloat(yuksek_score) % 60));
        rekor_text_2.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(" ", (int)(PlayerPrefs.GetFloat(yuksek_score) / 60)), ":"), (int)(PlayerPrefs.GetFloat(yuksek_score) % 60));
    }
    public void Update()
    {
        if (kilit == false)
        {
            // deltaTime is scaled, so the clock does not advance while the time scale is 0.
            sayac += Time.deltaTime;
            dk_text.text = ((int)(sayac / 60)).ToString();
            sn_text.text = ((int)(sayac % 60)).ToString();
        }
        if (kilit)
        {
            bekleme_suresi -= Time.deltaTime;
            if (bitis_ekrani_aktifmi)
            {
                ekran_kapatma_suresi -= Time.deltaTime;
                if (ekran_kapatma_suresi <= 0)
                {
                    bitis_sonrasi_ekran.SetActive(true);
                    if (sayac >= bir_yildiz_zamani || sayac <= bir_yildiz_zamani)
                    {
                        birinci_yildiz.SetActive(true);
                        // Saved stars are only ever raised, so a slower later run never lowers a
                        // level's star count.
                        if (PlayerPrefs.GetFloat(level_sayisi) < 1)
                            PlayerPrefs.SetFloat(level_sayisi, 1f);
                    }
                    // Lower times earn more stars. With iki_yildiz_zamani 60, uc_yildiz_zamani 40
                    // and a run of 50 seconds, the second star shows but the third does not.
                    if (sayac <= iki_yildiz_zamani)
                    {
                        ikinci_yildiz.SetActive(true);
                        if (PlayerPrefs.GetFloat(level_sayisi) < 2)
                            PlayerPrefs.SetFloat(level_sayisi, 2f);
                    }
                    if (sayac <= uc_yildiz_zamani)
                    {
                        ucuncu_yildiz.SetActive(true);
                        if (PlayerPrefs.GetFloat(level_sayisi) < 3)
                            PlayerPrefs.SetFloat(level_sayisi, 3f);
                    }
                }
            }
        }
    }
    public void TekrarDene()
    {
        Debug.Log("basti");
        Application.LoadLevel(level_sayisi);
        Time.timeScale = 1;
        AudioListener.volume = 1f;
    }
    public void Anamenu()
    {
        Application.LoadLevel(gecilecek_scene_name);
        Time.timeScale = 1;
        AudioListener.volume = 1f;
    }
    public void OnTriggerEnter(Collider deyme)
    {
        if (deyme.gameObject.name == Araba_adi)
        {
            GetComponent<AudioSource>().PlayOneShot(sesEfekt);
            Debug.Log("Finishe geldi");
            Time.timeScale = 0.00001f;
            kilit = true;
            // A stored 0 means there is no record yet, so the first finish always sets one. After
            // that, only a strictly faster run replaces it.
            if (sayac < PlayerPrefs.GetFloat(yuksek_score) || PlayerPrefs.GetFloat(yuksek_score) == 0)
            {
                PlayerPrefs.SetFloat(yuksek_score, sayac);
                rekor_gectin.SetActive(true);
            }
            else
                rekoru_gecemedin.SetActive(true);
            // These times start with a colon; 125.7 seconds gives ":2:5".
            tamamladigin_sure.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(":", (int)(sayac / 60)), ":"), (int)(sayac % 60));
            Rekorr.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(":", (int)(PlayerPrefs.GetFloat(yuksek_score) / 60)), ":"), (int)(PlayerPrefs.GetFloat(yuksek_score) % 60));
        }
    }
    public void Main()
    {
    }
}
