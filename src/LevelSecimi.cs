/*
 * Drives one level-select button. The level unlocks when the float saved under "map" + bolum_adi2
 * is at least 2, which hides the lock image. Only then does map() load the scene and show the
 * loading image.
 */
using UnityEngine; using System.Collections; 
using Boo.Lang.Runtime;
[System.Serializable]
public class LevelSecimi : MonoBehaviour
{
    public string bolum_adi;
    public string bolum_adi2;
    public GameObject resim_kilit;
    public GameObject loading_resim;
    private string bolum_adi_ilk;
    public LevelSecimi()
    {
    }
    public void Start()
    {
        bolum_adi_ilk = bolum_adi;
        // Both names get the "map" prefix here, so the inspector values must leave it out; for
        // example, bolum_adi "3" loads scene "map3".
        bolum_adi = RuntimeServices.op_Addition("map", bolum_adi);
        bolum_adi2 = RuntimeServices.op_Addition("map", bolum_adi2);
        // Forcing "map0" to 3 on every start means a button whose bolum_adi2 is "0" is always
        // unlocked.
        PlayerPrefs.SetFloat("map0", 3f);
        if (PlayerPrefs.GetFloat(bolum_adi2) >= 2)
        {
            resim_kilit.SetActive(false);
        }
    }
    public void map()
    {
        if (PlayerPrefs.GetFloat(bolum_adi2) >= 2)
        {
            Application.LoadLevel(bolum_adi);
            loading_resim.SetActive(true);
        }
    }
    public void Anamenu()
    {
        Application.LoadLevel("anamenu");
    }
    public void Main()
    {
    }
}
