using UnityEngine;

public class NewBehaviourScript : MonoBehaviour
{
    // Start is called before the first frame update
    //https://www.youtube.com/watch?v=hJi60m6LLyw
    public GameObject menu;

    private bool isShowing;
    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown("escape"))
        {
            // Escape flips the menu on and off; it starts hidden.
            isShowing=!isShowing;
            menu.SetActive(isShowing);
        }
    }
}
