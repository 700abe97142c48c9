/*
 * Tells any GasTankManager entering this trigger to swap from rigid to soft.
 */
using UnityEngine;

public class TankToggle : MonoBehaviour
{
    void OnTriggerEnter(Collider collider)
    {
        if (collider.GetComponent<GasTankManager>() != null) { collider.GetComponent<GasTankManager>().RigidToSoftSwap(); }
    }
}
