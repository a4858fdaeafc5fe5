/*
 * Loads the scene whose name or path is passed, in single mode.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class sce : MonoBehaviour
{
    public void LoadScene(string Toinen)
    {
         SceneManager.LoadScene(Toinen);
    }
}
