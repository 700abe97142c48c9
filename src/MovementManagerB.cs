/*
 * Drives a rigidbody with forces: Update samples the axes into fields, and FixedUpdate applies
 * them on the physics step.
 */
using UnityEngine;

public class MovementManagerB : MonoBehaviour
{
    public float motion_speed;
    public float rot_speed;
    private float up_down_ctrl;
    private float left_right_ctrl;
    
    void Update()
    {
        up_down_ctrl = Input.GetAxis("Vertical");
        left_right_ctrl = Input.GetAxis("Horizontal");
    }
    
    void FixedUpdate()
    {
        // A relative force pushes along the body's own forward, so thrust follows its heading.
        rigidbody.AddRelativeForce(Vector3.forward * up_down_ctrl * motion_speed);
        rigidbody.AddTorque(Vector3.up * left_right_ctrl * rot_speed);
    }
}
