/*
 * Each frame, scans the scene again for objects tagged "vihu" and sets the public close flag from
 * their distances; an empty scan leaves close false.
 */
using UnityEngine;

public class Vihualahella : MonoBehaviour
{
    public GameObject[] pelaaja;
    public bool close;
    void Start()
    {
        
    }

    void Update()
    {
        // close is true while any "vihu" object is within 17 units.
        float distance = 17;
        pelaaja = GameObject.FindGameObjectsWithTag("vihu");
        close = false;
        for (int i = 0;i < pelaaja.Length;i++)
        {
            if (Vector3.Distance(pelaaja[i].transform.position, transform.position) <= distance)
            {
                close = true;
            }
        }
    }
    

}
