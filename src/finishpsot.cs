/*
 * Logs two debug messages when an object named exactly "Collider" enters this trigger. It changes
 * no game state.
 */
using UnityEngine; using System.Collections; 
[System.Serializable]
public class finishpsot : MonoBehaviour
{
    public finishpsot()
    {
    }
    public void OnTriggerEnter(Collider temasEtti)
    {
        if (temasEtti.gameObject.name == "Collider")
        {
            Debug.Log("Bitise geldi");
            Debug.Log("Bölüm yükleme aşaması");
        }
    }
    public void Main()
    {
    }
}
