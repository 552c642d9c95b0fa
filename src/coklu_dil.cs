/*
 * Keeps one UI Text in the player's language. Every frame it reads the "DilAyari" preference and
 * copies the matching one of eight strings set in the inspector into the text. Codes 1 to 8 follow
 * the same order in which the language buttons save them.
 */
using UnityEngine; using System.Collections; 
using UnityEngine.UI;
using Boo.Lang.Runtime;
[System.Serializable]
public class Coklu_dil : MonoBehaviour
{
    public Text uiTextDosyasi;
    [Multiline]
    public string metinTR;
    [Multiline]
    public string metinENG;
    [Multiline]
    public string metinBRA;
    [Multiline]
    public string metinRUS;
    [Multiline]
    public string metinGER;
    [Multiline]
    public string metinLEH;
    [Multiline]
    public string metiniT;
    [Multiline]
    public string metinFR;
    public AudioClip sesGlobal;
    public AudioClip sesEfekt;
    public Coklu_dil()
    {
    }
    public void Update()
    {
        // A missing key reads as 0. A code of 0 or above 8 leaves the text untouched, so it keeps
        // whatever was last assigned.
        if (PlayerPrefs.GetInt("DilAyari") == 1)
            uiTextDosyasi.text = metinTR;
        if (PlayerPrefs.GetInt("DilAyari") == 2)
            uiTextDosyasi.text = metinENG;
        if (PlayerPrefs.GetInt("DilAyari") == 3)
            uiTextDosyasi.text = metinBRA;
        if (PlayerPrefs.GetInt("DilAyari") == 4)
            uiTextDosyasi.text = metinRUS;
        if (PlayerPrefs.GetInt("DilAyari") == 5)
            uiTextDosyasi.text = metinGER;
        if (PlayerPrefs.GetInt("DilAyari") == 6)
            uiTextDosyasi.text = metinLEH;
        if (PlayerPrefs.GetInt("DilAyari") == 7)
            uiTextDosyasi.text = metiniT;
        if (PlayerPrefs.GetInt("DilAyari") == 8)
            uiTextDosyasi.text = metinFR;
    }
    public void Main()
    {
    }
}
