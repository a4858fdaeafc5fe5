using UnityEngine;

public class Kolikko : MonoBehaviour
{
    public GameObject kolikko;

    public int raha;
    public int tallennus;
    public Kolikko yourCoin;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    void OnCollisionEnter(Collision col)
    {
        if(col.gameObject.name =="Loppupallo" )
        {
            // Hides the coin on contact with Loppupallo; the collision can repeat if still enabled
            // elsewhere.
            kolikko.SetActive(false);
            raha=raha+1;
            // tallennus counts this coin alone; Changetext adds the two coins together.
            tallennus=raha;
        }
    }
}
