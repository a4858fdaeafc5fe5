/*
 * Makes this object follow targetObject at the offset it had at start, easing toward it in the
 * physics step. The arrow keys turn the separate Kamera object one degree per frame in pitch and
 * yaw.
 */
using UnityEngine;

public class MovementCamera : MonoBehaviour
{
    // Start is called before the first frame update
    public float smoothness;
    public Transform targetObject;

    private Vector3 initialOffset;
    private Vector3 cameraPosition;

    public GameObject Kamera;

    private int vasempaan;
    private int ylos;
    void Start()
    {
        initialOffset=transform.position - targetObject.position;
    }

    void FixedUpdate()
    {
        cameraPosition = targetObject.position + initialOffset;
         // The lerp factor is smoothness × fixedDeltaTime, e.g. 5 × 0.02 = 0.1, so each step
         // closes a tenth of the remaining gap.
         transform.position = Vector3.Lerp(transform.position,cameraPosition,smoothness*Time.fixedDeltaTime);
    }


    //https://forum.unity.com/threads/how-do-i-get-object-rotation-with-wasd.1120495/
    void Update()
    {
        if(Input.GetKey(KeyCode.UpArrow)){

            ylos=ylos-1;
            // The rotation is rebuilt from the two stored angles each time, so roll stays at zero.
            Kamera.transform.rotation=Quaternion.Euler(ylos,vasempaan,0);
        }
        if(Input.GetKey(KeyCode.DownArrow)){
            ylos=ylos+1;
            Kamera.transform.rotation=Quaternion.Euler(ylos,vasempaan,0);
        }
        if(Input.GetKey(KeyCode.LeftArrow)){
            vasempaan= vasempaan-1;
            Kamera.transform.rotation=Quaternion.Euler(ylos,vasempaan,0);
        }

        if(Input.GetKey(KeyCode.RightArrow)){
            vasempaan= vasempaan+1;

            Kamera.transform.rotation=Quaternion.Euler(ylos,vasempaan,0);
        }
    }
}
