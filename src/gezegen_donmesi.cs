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
    /// <summary>
    /// Spins the object around its Y axis at hiz degrees per second, for example 30 gives a full
    /// turn in 12 seconds.
    /// </summary>
    public void Update()
    {
        float f;
        f = gameObject.transform.eulerAngles.y + 1 * Time.deltaTime * hiz;
        Vector3 g;
        g = gameObject.transform.eulerAngles;
        float i = g.y = f;
        Vector3 j;
        gameObject.transform.eulerAngles = j = g;
    }
    public void Main()
    {
    }
}
