/*
 * Walks a CharacterController from the axes and feeds the forward input's size to the Animator.
 * Steering and new motion apply only while grounded, so in the air the last move_dir carries on
 * while gravity lowers its y.
 */
using UnityEngine;

public class MovementManagerC : MonoBehaviour
{
    public float motion_speed;
    public float rot_speed;    
    
    private CharacterController char_ctrl;
    private Animator anim;
    private Vector3 move_dir;
    private float gravity = 5.0f;
    
    void Start()
    {
        char_ctrl = GetComponent<CharacterController>();
        anim = GetComponent<Animator>();
    }
    
    void Update()
    {
        float up_down_ctrl = Input.GetAxis("Vertical");
        float left_right_ctrl = Input.GetAxis("Horizontal");
        
        if (char_ctrl.isGrounded)
        {
            // Assigning here resets y, so gravity built up in the air is dropped on each grounded
            // frame.
            move_dir = Vector3.forward * up_down_ctrl * motion_speed * Time.deltaTime;
            move_dir = transform.TransformDirection(move_dir);
            anim.SetFloat("Translation", Mathf.Abs(up_down_ctrl));
            // The turn is not scaled by deltaTime, so rot_speed is degrees per frame.
            transform.Rotate(0.0f, left_right_ctrl * rot_speed, 0.0f);
        }
        
        //add gravitional force
        move_dir.y -= gravity * Time.deltaTime;
        
        char_ctrl.Move(move_dir);       
    }
}
