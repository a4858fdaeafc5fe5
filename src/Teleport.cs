/*
 * Each frame, while both canvases are hidden and nomove.Arvo is not 1, this object is sent back
 * above the start object if its x or z leaves the boundaries. Otherwise, a left click on a surface
 * tagged "Pohja" under the mouse moves it to the clicked point. Pressing Escape shows two
 * canvases, and toinenkanvas being active then blocks all of this logic.
 */
using UnityEngine;

public class Teleport : MonoBehaviour
{
    /// <summary>
    /// The other three boundaries start at 0 unless set in the Inspector; x is checked against
    /// right and left, and z against up and down.
    /// </summary>
    public float rightboundary = 13;
    public float leftboundary ;
    public float upboundary ;
    public float downboundary; 
    public GameObject Kanvas;
    public GameObject toinenkanvas;
    public GameObject kolmaskangas;

    public Vector3 place;
    private RaycastHit hit;
    public NoMove nomove;
    public GameObject start;

    void Start()
    {

    }
    void Update()
    {
        if (Input.GetKey(KeyCode.Escape))
        {
            kolmaskangas.SetActive(true);
            toinenkanvas.SetActive(true);
        }
        // A reset also shows both canvases, so this guard turns off further resets and click moves
        // until both canvases are inactive again.
        if (Kanvas.activeSelf == false && toinenkanvas.activeSelf == false && nomove.Arvo !=1)
        {
            if(this.transform.position.x >= rightboundary)
            {
                // The reset spot is the start position raised 5 units on y; for example, a start
                // at (2, 0, 3) places the object at (2, 5, 3).
                transform.position = new Vector3(start.transform.position.x, start.transform.position.y + 5, start.transform.position.z);
                Kanvas.SetActive(true);
                toinenkanvas.SetActive(true);
            }
            if (this.transform.position.x <= leftboundary)
            {
                transform.position = new Vector3(start.transform.position.x, start.transform.position.y + 5, start.transform.position.z);
                Kanvas.SetActive(true);
                toinenkanvas.SetActive(true);
            }
            if (this.transform.position.z <= upboundary)
            {
                transform.position = new Vector3(start.transform.position.x, start.transform.position.y + 5, start.transform.position.z);
                Kanvas.SetActive(true);
                toinenkanvas.SetActive(true);
            }
            if (this.transform.position.z >= downboundary)
            {
                transform.position = new Vector3(start.transform.position.x, start.transform.position.y + 5, start.transform.position.z);
                Kanvas.SetActive(true);
                toinenkanvas.SetActive(true);
            }
            // place is updated on every hit, even when no click happens or the hit surface is not
            // "Pohja".
            if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
            {
                place = new Vector3(hit.point.x, hit.point.y, hit.point.z);
                if (hit.transform.tag == "Pohja")
                {
                    if (Input.GetMouseButtonDown(0))
                    {
                        // The position is assigned while the object is inactive, and the object is
                        // re-enabled in the same frame, so its components get OnDisable and
                        // OnEnable.
                        gameObject.SetActive(false);
                        this.transform.position = place;
                        gameObject.SetActive(true);
                    }

                }
            }
        }
    }

}
