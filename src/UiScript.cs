using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Start canvas and in-game menu canvas, each wired to its buttons once in Start.
/// </summary>
public class UiScript : MonoBehaviour
{
    //tulee sisäteks start menu
    public GameObject CanStart;
    public Button BtnStart;
    public Button BtnExit;

    //menu kyl -> 
    public GameObject CanMenu;
    public Button BtnContinue;
    public Button BtnRetry;
    public Button BtnLeave;

    // Start is called before the first frame update
    void Start()
    {
        CanStart.SetActive(true);
        BtnStart.onClick.AddListener(StartGame);
        BtnExit.onClick.AddListener(ExitGame);

        // The menu canvas begins hidden; Escape only ever shows it, and only Continue hides it
        // again.
        CanMenu.SetActive(false);

        BtnContinue.onClick.AddListener(ContinueGame);
        BtnRetry.onClick.AddListener(ReLoadGame);
        BtnLeave.onClick.AddListener(ExitGame);
    }

    // Update is called once per frame
    void Update()
    {
        //esc à la https://youtu.be/6Pz4TwKfQ3k?t=703
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            CanMenu.SetActive(true);
        }

    }

    //valtavan tarpeetonta
    void PlaceHolder()
    {
    }

    //paluu peliin
    void StartGame()
    {
        CanStart.SetActive(false);

    }

    //menuPelis jatkaa
    void ContinueGame()
    {
            CanMenu.SetActive(false);
    }

    //menuPelis aloittaa alusta
    void ReLoadGame()
    {
            // Reloads build index 0, so the first scene in the build list must be the game scene.
            SceneManager.LoadScene(0);
    }
    
    //lopettaa pelin
    void ExitGame()
    {
        // Application.Quit has no effect in the editor, only in a built player.
        Application.Quit();
    }
}
