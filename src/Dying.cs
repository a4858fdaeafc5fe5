/*
 * When the player collides with this object, pelaaja is sent back to 5 units above start and Sydan
 * (3 by default) loses one. The canvas kanvas is shown when that count reaches exactly zero.
 */
using UnityEngine;

public class Dying : MonoBehaviour
{
    // Start is called before the first frame update
    public GameObject kanvas;
    public GameObject pelaaja;
    public GameObject start;
    public int Sydan=3;
    public float speed=10f;
    
    void OnCollisionEnter(Collision col)
    {
        if(col.gameObject.tag=="Player")
        {
             pelaaja.transform.position=new Vector3(
                                start.transform.position.x,
                                (start.transform.position.y+5),
                                start.transform.position.z);
             Sydan--;
             if(Sydan==0)
                {
                  kanvas.SetActive(true);
                }
        }
    }
}
