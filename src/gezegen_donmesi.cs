/*
 * Spins the object about its y axis at hiz degrees per second of scaled time. For example, hiz 30
 * turns it 90 degrees in 3 seconds, and it stands still while the time scale is 0.
 */
using UnityEngine; using System.Collections; 
[System.Serializable]
public class gezegen_donmesi : MonoBehaviour
{
    public float hiz;
    public gezegen_donmesi()
    {
    }
    public void Start()
    {
    }
    public void Update()
    {
        Vector3 acilar = gameObject.transform.eulerAngles;
        acilar.y += Time.deltaTime * hiz;
        gameObject.transform.eulerAngles = acilar;
    }
    public void Main()
    {
    }
}
