using UnityEngine;

public class greenlight : MonoBehaviour
{
    // Start is called before the first frame update

    public GameObject Maali;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnCollisionEnter(Collision col)
    {
        // Reacts only to an object named exactly Capsule; it then turns green and shows Maali.
        if(col.gameObject.name =="Capsule" )
        {
            //https://www.youtube.com/watch?v=9QU_Pr6KtD8
            gameObject.GetComponent<Renderer>().material.SetColor("_Color",Color.green);
            Maali.SetActive(true);
        }
    }
}
