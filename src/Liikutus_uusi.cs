/*
 * Drives a Rigidbody with forces relative to cameraTarget's facing, so W/A/S/D push along the
 * camera's forward and right axes rather than the world axes. Update reads input and queues a
 * jump, and FixedUpdate applies the jump impulse. The collision callbacks keep isGrounded in step
 * with contact with "Pohja"-tagged ground. Movement and jump input are ignored while the NoMove
 * component's Arvo is 1.
 */
using UnityEngine;

public class Liikutus_uusi : MonoBehaviour
{
    // Start is called before the first frame update
    public Animator ani;
    private Rigidbody rb;
    public GameObject cameraTarget;
    public float movementIntensity;
    public int forceConst=50;
    public float jumpHeight=7f;
    
    private bool canJump;
    public GameObject Escnaytto;
    public bool isGrounded;

    public NoMove noMoves;
    void Start()
    {
        rb=this.GetComponent<Rigidbody>();

        // Replaces any Animator assigned in the inspector with the one on this object.
        ani=this.GetComponent<Animator>();
    }
    void FixedUpdate()
    {
        if(canJump==true)
        {
                canJump =false;
                // An impulse of forceConst (50 by default) changes velocity by 50 divided by the
                // body's mass in one step, e.g. 50 units per second upward for a mass of 1.
                rb.AddForce(0,forceConst,0,ForceMode.Impulse);
                ani.Play("jump");
                ani.SetBool("Jumpison",true);
        }
    }

    // Update is called once per frame
    void Update()
    {
        Vector3 forward = cameraTarget.transform.forward;
        Vector3 side = cameraTarget.transform.right;

        if(Input.GetKey(KeyCode.Escape)){
            Escnaytto.SetActive(true);
        }

        if (noMoves.Arvo==1)
            {

            }
        else
        {

            if(Input.GetKey(KeyCode.W)){
                rb.AddForce(forward*movementIntensity);
            }

            if(Input.GetKey(KeyCode.S)){
                rb.AddForce(-forward*movementIntensity);
            }

            if(Input.GetKey(KeyCode.D)){
                rb.AddForce(side*movementIntensity);
            }

            if(Input.GetKey(KeyCode.A)){
                rb.AddForce(-side*movementIntensity);
            }
            if(isGrounded){
                // The jump is queued when Space is released, not when it is pressed, and only
                // while grounded.
                if(Input.GetKeyUp(KeyCode.Space)){
                canJump=true;
                    //https://forum.unity.com/threads/smooth-jump-happens-only-after-release-space-bar.1100251/
                }
                ani.SetBool("Jumpison",false);
            }
        }
    }
    void OnCollisionEnter(Collision other)
    { 
         //https://forum.unity.com/threads/basic-jump-problem.1104476/#post-7240896
        if (other.gameObject.tag == "Pohja")
        { 
            isGrounded=true;
        }
    }
     void OnCollisionExit(Collision other)
    { 
         //https://forum.unity.com/threads/on-collision-exit.118881/
        if (other.gameObject.tag == "Pohja")
        { 
            isGrounded=false;
        }
    }
}
