/*
 * Moves the object with a CharacterController added at runtime. Input steers it on the ground
 * plane and turns it to face that way, and a vertical velocity handles jumps and gravity. All of
 * it pauses while the NoMove component's Arvo is 1.
 */
using UnityEngine;

public class Liikutus : MonoBehaviour
{
    private CharacterController controller;
    private Vector3 playerVelocity;
    private bool groundedPlayer;
    [SerializeField]
    private float playerSpeed = 10.0f;
    private float jumpHeight = 1.0f;
    private float gravityValue = -9.81f;

    public GameObject Kanvas;
    public NoMove noMoves;

    void Start()
    {
        controller = gameObject.AddComponent<CharacterController>();
    }

    // Update is called once per frame
    void Update()
    {
        // Checked before the freeze test, so Space opens the canvas even while movement is frozen.
        if(Input.GetKeyDown(KeyCode.Space))
        {
            Kanvas.SetActive(true);
        }


        // While frozen, vertical velocity keeps the value it had and resumes from there.
        if (noMoves.Arvo==1)
            {

            }
            else
            {
                groundedPlayer = controller.isGrounded;
                if (groundedPlayer && playerVelocity.y < 0) playerVelocity.y = 0f;
                Vector3 move = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
                controller.Move(move * Time.deltaTime * playerSpeed);

                if (move != Vector3.zero)
                {
                    gameObject.transform.forward = move;
                }

                // Changes the height position of the player..
                if (Input.GetButtonDown("Jump") && groundedPlayer)
                {
                    // With jumpHeight 1 and gravity -9.81 this adds sqrt(29.43) ≈ 5.42 units per
                    // second upward.
                    playerVelocity.y += Mathf.Sqrt(jumpHeight * -3.0f * gravityValue);
                }

                // Gravity builds up only while airborne; the downward speed is cleared on the ground.
                playerVelocity.y += gravityValue * Time.deltaTime;
                controller.Move(playerVelocity * Time.deltaTime);
            }
    }
}
