/*
 * Pause menu inside a level. Pausing shows the pause panel, mutes audio and stops time. Resume,
 * restart and main menu each put the time scale and volume back to 1. Both values are global and
 * carry over a scene load, so they must be restored when leaving the paused state.
 */
using UnityEngine; using System.Collections; 
[System.Serializable]
public class OyuniciMenu : MonoBehaviour
{
    public GameObject DuraklatmaMenusuu;
    public string mapadi;
    public OyuniciMenu()
    {
    }
    public void DuraklatmaMenusu()
    {
        DuraklatmaMenusuu.SetActive(true);
        AudioListener.volume = 0;
        Time.timeScale = 0;
    }
    public void AnaMenu()
    {
        Application.LoadLevel("anamenu");
        Time.timeScale = 1;
        AudioListener.volume = 1f;
    }
    public void YenidenBaslat()
    {
        Application.LoadLevel(mapadi);
        Time.timeScale = 1;
        AudioListener.volume = 1f;
    }
    public void DevamEt()
    {
        DuraklatmaMenusuu.SetActive(false);
        Time.timeScale = 1;
        AudioListener.volume = 1f;
    }
    public void Update()
    {
        // The check runs whenever the axis reads exactly 1, so holding the input re-applies the
        // pause on every frame.
        if (Input.GetAxis("anamenu") == 1)
        {
            DuraklatmaMenusuu.SetActive(true);
            AudioListener.volume = 0;
            Time.timeScale = 0.001f;
        }
    }
    public void Main()
    {
    }
}
