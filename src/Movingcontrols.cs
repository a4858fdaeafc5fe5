/*
 * Moves the object along the world axes with the arrow keys and fires ammo copies with Space. This
 * works only while HealtFactor's healt is above zero and the NoMove component's Arvo is not 1. At
 * zero health it swaps the Elokangas canvas for Kuolinkangas instead. Releasing Escape shows
 * kanvas and hides Elokangas.
 */
using UnityEngine;
using UnityEngine.UI;

public class Movingcontrols : MonoBehaviour
{
    public int Kuolema;
    public float m_Speed;

    public GameObject ammo;

    public HealtFactor Healt;

    public GameObject Kuolinkangas;
    public GameObject Elokangas;

    public GameObject kanvas;
    public NoMove noMoves;

    void Start()
    {
        // Sets the speed to 10 units per second at start, replacing any inspector value.
        m_Speed = 10.0f;
    }

    void Update()
    {
        // On the frame Escape is released the other branches are skipped, so nothing moves or
        // fires that frame.
        if(Input.GetKeyUp(KeyCode.Escape))
        {
            kanvas.SetActive(true);
            Elokangas.SetActive(false);
        }
        else if (noMoves.Arvo==1)
            {

            }
            else
            {
                Kuolema=Healt.healt;

                if(Kuolema<=0)
                {
                     Elokangas.SetActive(false);
                     Kuolinkangas.SetActive(true);
                }
                else{
                            if(Input.GetKey(KeyCode.UpArrow))
                                {
                                    // Held keys add up, e.g. up and right together move about 14.1
                                    // units per second diagonally.
                                    transform.position +=Vector3.forward * Time.deltaTime * m_Speed;
                                }
                            if(Input.GetKey(KeyCode.DownArrow))
                                {
                                    transform.position += Vector3.back * Time.deltaTime * m_Speed;
                                }
                            if(Input.GetKey(KeyCode.RightArrow))
                                {
                                    transform.position +=Vector3.right * Time.deltaTime *m_Speed;
                                }
                            if(Input.GetKey(KeyCode.LeftArrow))
                                {
                                    transform.position += Vector3.left * Time.deltaTime * m_Speed;
                                }
                                //https://www.youtube.com/watch?v=HiSl_WbLUpU
                                //https://forum.unity.com/threads/instantiate-from-mouse-cursor-position.429818/
                            if(Input.GetKeyDown(KeyCode.Space))
                                {
                                    // The copy takes the prefab's own rotation, not this object's.
                                    Instantiate(ammo,transform.position,ammo.transform.rotation);
                                    

                                }
                }
            }
    }
}
