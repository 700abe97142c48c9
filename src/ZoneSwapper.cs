/*
 * Any object with a FeatherManager that enters this trigger is switched to its soft feather.
 */
using UnityEngine;

public class ZoneSwapper : MonoBehaviour
{   
    void OnTriggerEnter(Collider collider)
    {
        if (collider.gameObject.GetComponent<FeatherManager>() != null) 
        { 
            collider.gameObject.GetComponent<FeatherManager>().SwapHardToSoft(); 
        }
    }
}
