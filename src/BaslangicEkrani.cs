/*
 * Keeps the game frozen behind a start panel until DokunveBasla runs, which restores normal time
 * speed and hides the panel.
 */
using UnityEngine; using System.Collections; 
[System.Serializable]
public class BaslangicEkrani : MonoBehaviour
{
    public GameObject BaslangicPaneli;
    public BaslangicEkrani()
    {
    }
    public void DokunveBasla()
    {
        Time.timeScale = 1;
        BaslangicPaneli.SetActive(false);
    }
    public void Main()
    {
        Time.timeScale = 0;
    }
}
