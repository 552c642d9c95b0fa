/*
 * Pause handling for a level. Escape or the Pause button shows PauseCanvasi, stops time and mutes
 * audio. Devamett, YenidenBaslat and Cikis set both back to 1 before resuming, reloading MapAdi or
 * going to "anamenu". Time scale and listener volume are global and outlast a scene load, so
 * leaving them at 0 would freeze and mute the next scene.
 */
using UnityEngine; using System.Collections; 
[System.Serializable]
public class PauseMenu : MonoBehaviour
{
    public string MapAdi;
    public GameObject PauseCanvasi;
    public PauseMenu()
    {
    }
    public void Update()
    {
        // GetKeyDown fires once per press and still reads input at a time scale of 0.
        if (Input.GetKeyDown("escape"))
        {
            PauseCanvasi.SetActive(true);
            Time.timeScale = 0;
            AudioListener.volume = 0;
        }
    }
    public void Pause()
    {
        PauseCanvasi.SetActive(true);
        Time.timeScale = 0;
        AudioListener.volume = 0;
    }
    public void Devamett()
    {
        Time.timeScale = 1;
        AudioListener.volume = 1;
        PauseCanvasi.SetActive(false);
    }
    public void YenidenBaslat()
    {
        Application.LoadLevel(MapAdi);
        Time.timeScale = 1;
        AudioListener.volume = 1;
        PauseCanvasi.SetActive(false);
    }
    public void Cikis()
    {
        Time.timeScale = 1;
        AudioListener.volume = 1;
        Application.LoadLevel("anamenu");
    }
    public void Main()
    {
    }
}
