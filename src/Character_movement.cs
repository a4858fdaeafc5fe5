using UnityEngine;

public class Character_movement : MonoBehaviour
{
    // Start is called before the first frame update
    private CharacterController characterController;
    public float speed = 15.0f;

    void Start()
    {
        // Needs a CharacterController on the same object, or Move throws.
        characterController = GetComponent<CharacterController>();
    }

    // Update is called once per frame
    void Update()
    {
        Vector3 movement = new Vector3(Input.GetAxis("Horizontal"), 0.0f, Input.GetAxis("Vertical"));
        // Input axes run -1..1, so at speed 15 one full axis moves 15 units per second.
        characterController.Move(movement* Time.deltaTime * speed);
        
    }
}
