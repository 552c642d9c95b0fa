/*
 * Language picker for the first launch: each button saves its code (1 to 8) under "DilAyari" and
 * loads the "anamenu" scene. Once the key exists, Update shows the loading canvas and loads the
 * main menu, so a player who has already chosen skips this screen.
 */
using UnityEngine; using System.Collections; 
[System.Serializable]
public class dilsecimi : MonoBehaviour
{
    public GameObject yukeniloyrcanvas;
    public dilsecimi()
    {
    }
    public void Start()
    {
    }
    public void Update()
    {
        // Only the key's presence matters here, so any stored code, even one outside 1 to 8,
        // counts as a choice already made.
        if (PlayerPrefs.HasKey("DilAyari"))
        {
            yukeniloyrcanvas.SetActive(true);
            Application.LoadLevel("anamenu");
        }
    }
    public void TurkceButon()
    {
        PlayerPrefs.SetInt("DilAyari", 1);
        Application.LoadLevel("anamenu");
    }
    public void IngilizceButon()
    {
        PlayerPrefs.SetInt("DilAyari", 2);
        Application.LoadLevel("anamenu");
    }
    public void BrezilyaButon()
    {
        PlayerPrefs.SetInt("DilAyari", 3);
        Application.LoadLevel("anamenu");
    }
    public void RuscaButon()
    {
        PlayerPrefs.SetInt("DilAyari", 4);
        Application.LoadLevel("anamenu");
    }
    public void AlmancaButon()
    {
        PlayerPrefs.SetInt("DilAyari", 5);
        Application.LoadLevel("anamenu");
    }
    public void LehceButon()
    {
        PlayerPrefs.SetInt("DilAyari", 6);
        Application.LoadLevel("anamenu");
    }
    public void ItalyancaButon()
    {
        PlayerPrefs.SetInt("DilAyari", 7);
        Application.LoadLevel("anamenu");
    }
    public void FransizcaButon()
    {
        PlayerPrefs.SetInt("DilAyari", 8);
        Application.LoadLevel("anamenu");
    }
    public void Main()
    {
    }
}
