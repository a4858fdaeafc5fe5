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
        // Once any "vihu" object comes within 17 units, close becomes true and nothing here sets
        // it back to false.
        float distance = 17;
        pelaaja = GameObject.FindGameObjectsWithTag("vihu");
        for (int i = 0;i < pelaaja.Length;i++)
        {
            if (Vector3.Distance(pelaaja[i].transform.position, transform.position) <= distance)
            {
                close = true;
            }
        }
    }
    

}
