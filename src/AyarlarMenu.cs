/*
 * Sets the global graphics quality level to low, medium or high from three buttons, each of which
 * first plays a click sound from this object's AudioSource.
 */
using UnityEngine; using System.Collections; 
[System.Serializable]
public class AyarlarMenu : MonoBehaviour
{
    public AudioClip sesEfekt;
    public AyarlarMenu()
    {
    }
    public void Dusuk()
    {
        GetComponent<AudioSource>().PlayOneShot(sesEfekt);
        // The quality level is global, so it also applies to every scene loaded afterwards.
        QualitySettings.currentLevel = QualityLevel.Fastest;
    }
    public void Orta()
    {
        GetComponent<AudioSource>().PlayOneShot(sesEfekt);
        QualitySettings.currentLevel = QualityLevel.Good;
    }
    public void Yuksek()
    {
        GetComponent<AudioSource>().PlayOneShot(sesEfekt);
        QualitySettings.currentLevel = QualityLevel.Fantastic;
    }
    public void Main()
    {
    }
}
