/*
 * Registers a click handler on yourButton at start. Each click flips Arvo between 0 and 1, and the
 * movement scripts read 1 as a freeze.
 */
using UnityEngine;
using UnityEngine.UI;

public class NoMove : MonoBehaviour
{
    // Start is called before the first frame update
    public Button yourButton;
    public int Arvo;

    void Start()
    {
        yourButton.GetComponent<Button>().onClick.AddListener(TaskOnClick); 
    }
    void TaskOnClick() 
    {
        Debug.Log("You have clicked the button!"); 
        if (Arvo==0)
        {
            Arvo=1;
        }
        else
        {
            Arvo=0;
        }
    }
}
