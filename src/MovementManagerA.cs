/*
 * Moves the transform directly each frame, with the vertical axis driving it along local forward
 * and the horizontal axis turning it about up.
 */
using UnityEngine;

public class MovementManagerA : MonoBehaviour
{
    public float motion_speed;
    public float rot_speed; 
    
    void Update()
    {
        float up_down_ctrl = Input.GetAxis("Vertical");
        float left_right_ctrl = Input.GetAxis("Horizontal");
        
        transform.Translate(Vector3.forward * up_down_ctrl * motion_speed * Time.deltaTime);        
        transform.Rotate(Vector3.up * rot_speed * left_right_ctrl * Time.deltaTime);
    }
}
