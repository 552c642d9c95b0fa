/*
 * Shows a panel for five seconds when the object starts, then hides it.
 */
using UnityEngine; using System.Collections; 
[System.Serializable]
public class anamenureklamkapatma : MonoBehaviour
{
    public GameObject panel;
    public anamenureklamkapatma()
    {
    }
    public IEnumerator Start()
    {
        panel.SetActive(true);
        // WaitForSeconds counts scaled time, so a time scale of 0 keeps the panel up.
        yield return new WaitForSeconds(5);
        panel.SetActive(false);
    }
    public void Update()
    {
    }
    public void Main()
    {
    }
}
