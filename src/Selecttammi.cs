/*
 * While the cursor is over this collider, a left click tags this object "Player", but only when
 * exactly one object already carries that tag.
 */
using UnityEngine;

public class Selecttammi : MonoBehaviour
{
    
       public  void OnMouseOver() 
        {
            GameObject[] Single= GameObject.FindGameObjectsWithTag("Player");

            if(Input.GetMouseButtonDown(0) && Single.Length==1)
            {
               gameObject.tag="Player";
               
            }
        }
        
}
