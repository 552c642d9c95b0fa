/*
 * Shows 0 to 3 star images for a level from the float saved under the key level_sayisi, turning on
 * the first N stars and hiding the rest. A missing key reads as 0, so an unplayed level shows no
 * stars. Any value other than 0, 1, 2 or 3 (for example 1.5) leaves the stars as they were placed
 * in the scene.
 */
using UnityEngine; using System.Collections; 
using Boo.Lang.Runtime;
[System.Serializable]
public class YildizSayilari : MonoBehaviour
{
    public string level_sayisi;
    public GameObject yildiz_1;
    public GameObject yildiz_2;
    public GameObject yildiz_3;
    public YildizSayilari()
    {
    }
    public void Start()
    {
        if (PlayerPrefs.GetFloat(level_sayisi) == 0)
        {
            yildiz_1.SetActive(false);
            yildiz_2.SetActive(false);
            yildiz_3.SetActive(false);
        }
        if (PlayerPrefs.GetFloat(level_sayisi) == 1)
        {
            yildiz_1.SetActive(true);
            yildiz_2.SetActive(false);
            yildiz_3.SetActive(false);
        }
        if (PlayerPrefs.GetFloat(level_sayisi) == 2)
        {
            yildiz_1.SetActive(true);
            yildiz_2.SetActive(true);
            yildiz_3.SetActive(false);
        }
        if (PlayerPrefs.GetFloat(level_sayisi) == 3)
        {
            yildiz_1.SetActive(true);
            yildiz_2.SetActive(true);
            yildiz_3.SetActive(true);
        }
    }
    public void Update()
    {
    }
    public void Main()
    {
    }
}
