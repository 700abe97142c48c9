/*
 * Opens two gates and lights the entry while an object named "hero" is inside the trigger, and
 * closes them when it leaves. Entering slides the gates' local x toward 1 and -1 and raises the
 * lights toward 15. Leaving slides both gates back to x 0 and fades the lights out. The lights
 * start dark in Awake.
 */
using UnityEngine;
using System.Collections;

public class Doorman : MonoBehaviour
{
    public float welcome_speed_factor;
    public Transform gate_left, gate_right;
    public Light[] entry_light = new Light[2];

    void Awake(){ foreach(Light l in entry_light){ l.intensity = 0.0f; } }

    void OnTriggerEnter(Collider collider) {
        if (collider.name == "hero"){
            // Stopping first keeps one GateAccess running at a time, so opening and closing never
            // fight over the same transforms.
            StopAllCoroutines();    
            StartCoroutine(GateAccess(true)); 
        }
    }
    void OnTriggerExit(Collider collider) {
        if (collider.name == "hero"){
            StopAllCoroutines();
            StartCoroutine(GateAccess(false));
        }
    }
    IEnumerator GateAccess(bool direction) {
        // Start positions are captured when the coroutine launches, so an interrupted opening
        // reverses from wherever the gates had got to.
        Vector3 old_pos_gate_left = gate_left.localPosition;
        Vector3 old_pos_gate_right = gate_right.localPosition;
        if(direction) {
            float i = 0.0f;
            while(i < 1.0f) {
                gate_left.localPosition = Vector3.Lerp(old_pos_gate_left, new Vector3(1.0f, old_pos_gate_left.y, old_pos_gate_left.z), i);
                gate_right.localPosition = Vector3.Lerp(old_pos_gate_right, new Vector3(-1.0f, old_pos_gate_right.y, old_pos_gate_right.z), i);
                // Each frame starts from the light's current intensity, so the ramp speeds up
                // toward 15 instead of moving linearly.
                foreach(Light l in entry_light){ l.intensity = Mathf.Lerp(l.intensity, 15.0f, i); }
                // A factor of 2 takes about half a second to reach 1; the loop only ends when the
                // factor is positive.
                i += Time.deltaTime * welcome_speed_factor;
                yield return null;
            }
        }
        else {
            float i = 0.0f;
            while(i < 1.0f) {
                gate_left.localPosition = Vector3.Lerp(old_pos_gate_left, new Vector3(0.0f, old_pos_gate_left.y, old_pos_gate_left.z), i); 
                gate_right.localPosition = Vector3.Lerp(old_pos_gate_right, new Vector3(0.0f, old_pos_gate_right.y, old_pos_gate_right.z), i);
                foreach(Light l in entry_light){ l.intensity = Mathf.Lerp(l.intensity, 0.0f, i); }
                i += Time.deltaTime * welcome_speed_factor;
                yield return null;
            }
        }
    }
}
