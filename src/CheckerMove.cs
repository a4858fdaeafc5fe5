/*
 * On a left click, casts a ray from the main camera through the cursor. If the ray hits one of the
 * squares tagged "Oikearuutu", peliobjecti is lifted onto that square. The tagged squares are
 * looked up again on every click, so squares added or retagged at runtime are picked up.
 */
using UnityEngine;

public class CheckerMove : MonoBehaviour
{
    // Start is called before the first frame update

        public GameObject peliobjecti;
        public GameObject[] respawns;

        void Start()
        {
        
        }
        
        void Update()
        {
            //https://answers.unity.com/questions/922475/mouse-position-moving-an-object-on-click.html
            //https://forum.unity.com/threads/need-help-raycasting-for-touch-on-mobile-device.715151/

            if(Input.GetMouseButtonDown(0))
            {
                
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                RaycastHit hit;
                // Squares no more than this many units from the piece are skipped, so the piece
                // only jumps to squares over 12 units away.
                float distance=12f;

                 if(Physics.Raycast(ray, out hit))
                {
                    ////////////området
                    //https://forum.unity.com/threads/on-mouse-over-get-reference-to-local-coordinates.134229/
                    Vector3 mouseposition = Input.mousePosition;
                    Debug.Log(mouseposition.x);
                    Debug.Log(mouseposition.y);


                    Debug.Log("Hit");
                    // Overwrites the public array on each click, replacing whatever was assigned
                    // in the inspector.
                    respawns=GameObject.FindGameObjectsWithTag("Oikearuutu");
                    for (int i=0;i<respawns.Length;i++)
                    {
                        MonoBehaviour.print("Testi");
                        if(Vector3.Distance(respawns[i].transform.position,peliobjecti.transform.position)>distance)
                        {
                            MonoBehaviour.print("voi liikuttaa");
                            // Moves only onto the square that the ray hit.
                            if (hit.transform==respawns[i].transform)
                            {
                                    // Places the piece 5 units above the square's position,
                                    // keeping its x and z.
                                    peliobjecti.transform.position=new Vector3(
                                    respawns[i].transform.position.x,
                                    (respawns[i].transform.position.y+5),
                                    respawns[i].transform.position.z);
                            }
                        }
                    }
                    
                }
            }
        }
}
