/*
 * Hooks the assigned button so that clicking it prints a message and quits the application.
 */
using UnityEngine;
using UnityEngine.UI;

public class TurnOff : MonoBehaviour
{
    public Button button;
    void Start()
    {
        button.GetComponent<Button>().onClick.AddListener(TaskOnClick);
    }
    private void TaskOnClick()
    {
        print("Hei");
        Application.Quit();
    }
}
