/*
 * Each left click casts a ray of up to 1000 units from the main camera through the cursor. On a
 * hit it spawns prefab at the hit point and destroys that copy one second later.
 */
using UnityEngine;

public class MoveNappula : MonoBehaviour
{

    // Start is called before the first frame update
    public GameObject prefab;
    void Start()
    {
        
    }

    //https://forum.unity.com/threads/instantiate-at-mouse-position.250211/
    void Update()
    {
        RaycastHit hit;
        if (Input.GetMouseButtonDown(0) && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition),out hit,1000))
            {
                   GameObject x=Instantiate(prefab,hit.point,Quaternion.identity);
                   Destroy(x,1f);
            }
    }
}
