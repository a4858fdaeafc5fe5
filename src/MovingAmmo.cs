using UnityEngine;

public class MovingAmmo : MonoBehaviour
{
    // Start is called before the first frame update
    private float speed=2.9f;
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Moves along local down, so it follows the ammo's own rotation.
        transform.Translate(Vector3.down*Time.deltaTime*speed);
    }
}
