/*
 * Saves the chosen language as an integer under the "DilAyari" preference key, from 1 for
 * TurkceButon to 8 for FransizcaButon, without changing scene. Coklu_dil reads this key every
 * frame, so the on-screen texts switch straight away.
 */
using UnityEngine; using System.Collections; 
[System.Serializable]
public class Ayarlardilsecimi1 : MonoBehaviour
{
    public Ayarlardilsecimi1()
    {
    }
    public void Start()
    {
    }
    public void TurkceButon()
    {
        // PlayerPrefs keeps the value between sessions.
        PlayerPrefs.SetInt("DilAyari", 1);
    }
    public void IngilizceButon()
    {
        PlayerPrefs.SetInt("DilAyari", 2);
    }
    public void BrezilyaButon()
    {
        PlayerPrefs.SetInt("DilAyari", 3);
    }
    public void RuscaButon()
    {
        PlayerPrefs.SetInt("DilAyari", 4);
    }
    public void AlmancaButon()
    {
        PlayerPrefs.SetInt("DilAyari", 5);
    }
    public void LehceButon()
    {
        PlayerPrefs.SetInt("DilAyari", 6);
    }
    public void ItalyancaButon()
    {
        PlayerPrefs.SetInt("DilAyari", 7);
    }
    public void FransizcaButon()
    {
        PlayerPrefs.SetInt("DilAyari", 8);
    }
    public void Main()
    {
    }
}
