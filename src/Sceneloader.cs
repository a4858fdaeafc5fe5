/*
 * Loads the scene named by the argument, replacing the scenes currently open.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

//https://www.youtube.com/watch?v=DQC4-CvAIz8
public class Sceneloader : MonoBehaviour
{
    public void LoadScene(string Toinen)
    {
         SceneManager.LoadScene(Toinen);
    }
}
