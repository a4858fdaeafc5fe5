/*
 * Moves a checkers piece onto the square checker when this object is clicked. While the cursor is
 * over this object, it tags cylinteri "Player" and takes the object that FindWithTag returns for
 * that tag as the piece. A click within 17 units moves the piece if its material and direction
 * allow it and the square is not marked occupied. A moved piece is retagged "Pelaaja" or "vihu",
 * and the collision callbacks track occupancy through collaasio.
 */
using UnityEngine;

public class checkerssecond : MonoBehaviour
{
    public Vector3 place;
    public GameObject checker;
    public GameObject pelaaja;
    public bool Istheresomeone;

    //Asia Ja hurjimman värin kun on muna-tag
    public Material material;
    public Material moaterial;

    public float miinus;
    public Vihualahella lahekkai;

    public void Start()
       {
           
       }//https://forum.unity.com/threads/how-do-get-a-return-value-from-a-c-class-to-another.388986/

    public bool collaasio;
    public void OnMouseOver()
    {
        cylinteri.tag="Player";
        
        pelaaja=GameObject.FindWithTag("Player");
        // The piece's z, read before the move, sets the allowed direction: a piece with material
        // may move only to a square at equal or greater z, and one with moaterial only to equal or
        // smaller z.
        miinus=pelaaja.transform.position.z;

        if (Input.GetMouseButtonDown(0))
        {
            float distance=17f;
            float etaisyys=Vector3.Distance(pelaaja.transform.position, transform.position);
            Debug.Log(etaisyys);
            if(etaisyys<=distance)
            {
                MonoBehaviour.print("hei");
                
                // E.g. a piece at z = 0 and a square at z = 10, within 17 units: the piece moves
                // only if it uses material.
                if(pelaaja.GetComponent<Renderer>().sharedMaterial==material && miinus<=checker.transform.position.z && collaasio==false)
                {
                    place=new Vector3(
                                checker.transform.position.x,
                                checker.transform.position.y,
                                checker.transform.position.z);
                    pelaaja.transform.position=place;
                    pelaaja.tag="Pelaaja";

                }
                if(pelaaja.GetComponent<Renderer>().sharedMaterial==moaterial && miinus>=checker.transform.position.z && collaasio==false)
                {
                    place=new Vector3(
                                checker.transform.position.x,
                                checker.transform.position.y,
                                checker.transform.position.z);
                    pelaaja.transform.position=place;
                    pelaaja.tag="vihu";
                }
            }
        }
    }

    public GameObject cylinteri;
    void OnCollisionEnter (Collision other)
    {
        if (other.gameObject.tag == "Pelaaja" || other.gameObject.tag == "vihu")
        { 
            collaasio=true;
            Debug.Log(collaasio);
        }
    }
    void OnCollisionExit (Collision other)
    {
        if (other.gameObject.tag == "Pelaaja" || other.gameObject.tag == "vihu")
        { 
            collaasio=false;
            Debug.Log(collaasio);
        }
    }
}
