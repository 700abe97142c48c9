/*
 * Starts with only the rigid tank shown; RigidToSoftSwap makes the body kinematic, disables its
 * collider and shows the soft tank.
 */
using UnityEngine;

public class GasTankManager : MonoBehaviour
{
    public GameObject rigid_tank;
    public GameObject soft_tank;
    
    void Start(){ soft_tank.SetActive(false); }
    
    public void RigidToSoftSwap()
    {
        this.gameObject.rigidbody.isKinematic = true;
        this.gameObject.collider.enabled = false;
        rigid_tank.SetActive(false);
        soft_tank.SetActive(true);
    }
    
}
