using UnityEngine;

public class greencoal : MonoBehaviour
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
        // = on pakollinen sillä muuten ei ole järkevä aukea x
        if(col.gameObject.name =="Sphere" )
        {
            //https://www.youtube.com/watch?v=9QU_Pr6KtD8
            gameObject.GetComponent<Renderer>().material.SetColor("_Color",Color.green);
            Maali.SetActive(true);
        }
    }
}
