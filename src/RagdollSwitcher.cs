using UnityEngine;

public class RagdollSwitcher : MonoBehaviour
{   
    /// <summary>
    /// true means animated: bodies kinematic, animator, controller and movement enabled.
    /// </summary>
    private bool ragdoll_switch = true;
    public Vector3 kick;
    public Rigidbody kick_point;
    
    void RagdollSwitcherToggle(bool state)
    {
        // Also picks up any Rigidbody on this object itself.
        Rigidbody[] rbodies = gameObject.GetComponentsInChildren<Rigidbody>();
        foreach(Rigidbody r in rbodies)
        {
            //activate ragdoll physics through setting isKinematic to false
            r.isKinematic = state;
        }
    }
    
    void Start(){ RagdollSwitcherToggle(true); }
    
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            // Space flips between animated and ragdoll; the components below are switched with the
            // bodies so they stop driving the pose.
            ragdoll_switch = !ragdoll_switch;
            RagdollSwitcherToggle(ragdoll_switch);
            //turn off animator while the ragdoll is active
            GetComponent<Animator>().enabled = ragdoll_switch;
            //turn character controller off as well
            GetComponent<CharacterController>().enabled = ragdoll_switch;
            GetComponent<MovementManagerC>().enabled = ragdoll_switch;
            if (!ragdoll_switch) 
            { 
                // Kicks only on entering ragdoll, once the bodies are non-kinematic and can
                // respond.
                kick_point.AddForce(kick);
            }
        }
    }
}
