/*
 * Switches the main menu between four panels (main, settings, about, level selection) by turning
 * exactly one on and the other three off, and plays a click sound through the AudioSource on this
 * same GameObject in every handler. Start shows the main panel first. Each button handler sets all
 * four panels explicitly, so they can be called in any order without leaving two panels open.
 */
using UnityEngine; using System.Collections; 
[System.Serializable]
public class AnaMenuKod : MonoBehaviour
{
    /// <summary>
    /// Played with PlayOneShot, so quick repeated clicks layer their sounds rather than cutting
    /// each other off.
    /// </summary>
    public AudioClip sesEfekt;
    public GameObject AnaMenu;
    public GameObject Ayarlar;
    public GameObject Hakkinda;
    public GameObject bolumsecimi;
    public AnaMenuKod()
    {
    }
    public void Start()
    {
        AnaMenu.SetActive(true);
        Ayarlar.SetActive(false);
        Hakkinda.SetActive(false);
        bolumsecimi.SetActive(false);
    }
    public void basla1()
    {
        GetComponent<AudioSource>().PlayOneShot(sesEfekt);
        AnaMenu.SetActive(false);
        Ayarlar.SetActive(false);
        Hakkinda.SetActive(false);
        bolumsecimi.SetActive(true);
    }
    public void Anamenu1()
    {
        GetComponent<AudioSource>().PlayOneShot(sesEfekt);
        AnaMenu.SetActive(true);
        Ayarlar.SetActive(false);
        Hakkinda.SetActive(false);
        bolumsecimi.SetActive(false);
    }
    public void Hakkinda1()
    {
        GetComponent<AudioSource>().PlayOneShot(sesEfekt);
        AnaMenu.SetActive(false);
        Ayarlar.SetActive(false);
        Hakkinda.SetActive(true);
        bolumsecimi.SetActive(false);
    }
    public void ayarlar1()
    {
        GetComponent<AudioSource>().PlayOneShot(sesEfekt);
        AnaMenu.SetActive(false);
        Ayarlar.SetActive(true);
        Hakkinda.SetActive(false);
        bolumsecimi.SetActive(false);
    }
    /// <summary>
    /// Application.Quit is ignored in the editor, so this only closes a built player.
    /// </summary>
    public void Cikis()
    {
        GetComponent<AudioSource>().PlayOneShot(sesEfekt);
        Application.Quit();
    }
    public void ButonSesi()
    {
        GetComponent<AudioSource>().PlayOneShot(sesEfekt);
    }
    /// <summary>
    /// Opens an external web page in the system browser after the click sound.
    /// </summary>
    public void faceboook()
    {
        GetComponent<AudioSource>().PlayOneShot(sesEfekt);
        Application.OpenURL("http://facebook.com/examplegamestudio");
    }
    public void Denedinizmi()
    {
        GetComponent<AudioSource>().PlayOneShot(sesEfekt);
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.stuntgame");
    }
    public void Main()
    {
    }
}
