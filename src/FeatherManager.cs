/*
 * SwapHardToSoft freezes and disables this object's own physics body, then shows the soft feather
 * in place of the hard one.
 */
using UnityEngine;

public class FeatherManager : MonoBehaviour
{
    public GameObject hard_feather;
    public GameObject soft_feather;
    
    void Start(){ soft_feather.SetActive(false); }
    
    public void SwapHardToSoft()
    {
        this.gameObject.rigidbody.isKinematic = true;
        this.gameObject.collider.enabled = false;
        hard_feather.SetActive(false);
        soft_feather.SetActive(true);
    }
    
}
