/*
 * Ends the run when an object named exactly "Araba" collides with this one. Audio drops to a tenth
 * of full volume, game time freezes and the failure screen appears.
 */
using UnityEngine; using System.Collections; 
[System.Serializable]
public class Basarsiz : MonoBehaviour
{
    public GameObject BasarisizEkran;
    public Basarsiz()
    {
    }
    public void Start()
    {
    }
    public void Update()
    {
    }
    public void OnCollisionEnter(Collision temasEdilen)
    {
        if (temasEdilen.gameObject.name == "Araba")
        {
            AudioListener.volume = 0.1f;
            Time.timeScale = 0;
            BasarisizEkran.SetActive(true);
        }
    }
    public void Main()
    {
    }
}
