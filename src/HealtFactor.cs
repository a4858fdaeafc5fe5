/*
 * Counts down healt (3 by default) by one for each collision with an object tagged "VihPys",
 * copies it to tallennus and mirrors each change to the Healtbar slider.
 */
using UnityEngine;

public class HealtFactor : MonoBehaviour
{
    public int healt=3;
    public int tallennus;
    public Healtbar healtbar;
    // Start is called before the first frame update
    void Start()
    {
        healtbar.SetMaxHealth(healt);
    }
    
    void OnCollisionEnter(Collision col)
    {
        if(col.gameObject.tag=="VihPys")
        {
            MonoBehaviour.print("Au");
           healt=healt-1;
           tallennus=healt;
           healtbar.SetHealt(healt);
        }
    }
}
