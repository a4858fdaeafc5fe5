/*
 * Keeps one of three cameras enabled: cam1 at start, then the camera for whichever of keys 1, 2 or
 * 3 was last pressed.
 */
using UnityEngine;
using UnityEngine;
using UnityEngine.UI;

public class ChangingCamera : MonoBehaviour
{

    public Camera cam1;
    public Camera cam2;
    public Camera cam3;

    // Start is called before the first frame update
    void Start()
        {
            // Only cam1 renders at startup. The other two stay off until a number key is pressed.
            cam1.enabled = true;
            cam2.enabled = false;
            cam3.enabled = false;
        }
    
        // Update is called once per frame
        void Update()
        {
        
                //Asia https://answers.unity.com/questions/218868/multiple-camera-toggle-switch.html
            if (Input.GetKeyDown(KeyCode.Alpha1)) {
                cam1.enabled = true;
                cam2.enabled = false;
                cam3.enabled = false;
            }
            if (Input.GetKeyDown(KeyCode.Alpha2)) {
                cam1.enabled = false;
                cam2.enabled = true;
                cam3.enabled = false;
            }
             // If several keys go down in the same frame, the later checks win, so 3 beats 2 and 2
             // beats 1.
             if (Input.GetKeyDown(KeyCode.Alpha3)) {
                cam1.enabled = false;
                cam2.enabled = false;
                cam3.enabled = true;
            }
        }
}
