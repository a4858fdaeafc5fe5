using UnityEngine;
using TMPro;

public class Ifshot : MonoBehaviour
{
    // Start is called before the first frame update

    public GameObject Killteksti;

    public int Killscore;

    public GameObject vihus;


    private TextMeshProUGUI objecti;
    
    public Ifshot ifshot;

    void Start()
    {
        objecti = Killteksti.GetComponent<TextMeshProUGUI>();
    }

    // https://docs.unity3d.com/ScriptReference/30_search.html?q=OnEnter
    void OnCollisionEnter(Collision col)
    {
        if(col.gameObject.tag=="Pyssy")
            {
                MonoBehaviour.print("osui ammus");
                // Destroys vihus, not necessarily the object that was hit.
                Destroy(vihus);
                Killscore=Killscore+1;

                // Killscore counts this enemy's hits alone; the text shows the two counts
                // together.
                objecti.text = (ifshot.Killscore+Killscore).ToString();
            }
    }
}
