using UnityEngine;

public class Destroyoutofbounds : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Destroys the object once its x drops below 39.
        if (transform.position.x < leftBound)
        {
            Destroy(gameObject);
        }
    }

    private float leftBound = 39;//gonna see xd aka vihu karkaa
}
