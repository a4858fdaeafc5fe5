/*
 * Checks the menu, pause, quit, scene-loading and camera components by wiring them to objects made
 * in code and driving them with key presses and direct button clicks. Quitting is counted through
 * a handler on Application.quitting that is removed before the assertion, and scene changes
 * through SceneManager's active scene.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>Menus, pause, quit, scenes and cameras.</summary>
public class MenuTests : SceneTest
{
    [Fact]
    public void StartMenuAndInGameMenu()
    {
        SceneManager.LoadScene("Peli");
        var ui = Add<UiScript>("UI");
        ui.CanStart = Hidden("CanStart");
        ui.CanMenu = new GameObject("CanMenu");
        ui.BtnStart = Add<Button>("BtnStart");
        ui.BtnExit = Add<Button>("BtnExit");
        ui.BtnContinue = Add<Button>("BtnContinue");
        ui.BtnRetry = Add<Button>("BtnRetry");
        ui.BtnLeave = Add<Button>("BtnLeave");
        // BtnExit and BtnLeave each raise Application.quitting once, so the count ends at 2;
        // unsubscribing first keeps the handler out of later tests.
        int quits = 0;
        Action quit = () => quits++;
        Application.quitting += quit;

        // The test builds CanStart hidden and CanMenu shown, and one frame must reverse both.
        Engine.Frame();
        Assert.True(ui.CanStart.activeSelf);
        Assert.False(ui.CanMenu.activeSelf);
        ui.BtnStart.onClick.Invoke();
        Assert.False(ui.CanStart.activeSelf);
        Press(KeyCode.Escape);
        Assert.True(ui.CanMenu.activeSelf);
        ui.BtnContinue.onClick.Invoke();
        Assert.False(ui.CanMenu.activeSelf);
        ui.BtnExit.onClick.Invoke();
        ui.BtnLeave.onClick.Invoke();
        Application.quitting -= quit;
        Assert.Equal(2, quits);
        // Retry must go back to build index 0, and the UI object is gone with the old scene.
        ui.BtnRetry.onClick.Invoke();
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        Assert.Null(GameObject.Find("UI"));
    }

    [Fact]
    public void PauseButtonTogglesArvo()
    {
        var noMove = Pause();
        Engine.Frame();
        // Each click flips Arvo, 0 to 1 and back to 0.
        noMove.yourButton.onClick.Invoke();
        Assert.Equal(1, noMove.Arvo);
        noMove.yourButton.onClick.Invoke();
        Assert.Equal(0, noMove.Arvo);
    }

    [Fact]
    public void EscapeTogglesMenu()
    {
        var script = Add<NewBehaviourScript>("Menu script");
        script.menu = Hidden("Menu");
        // Each Escape press toggles the menu, starting from hidden.
        Press(KeyCode.Escape);
        Assert.True(script.menu.activeSelf);
        Press(KeyCode.Escape);
        Assert.False(script.menu.activeSelf);
    }

    [Fact]
    public void QuitButtonPrintsAndQuits()
    {
        var turnOff = Add<TurnOff>("Quit");
        turnOff.button = turnOff.gameObject.AddComponent<Button>();
        Engine.Frame();
        // Console output and the quit handler are swapped in only around the click and restored
        // afterwards; the click must print Hei and raise Application.quitting.
        var output = new StringWriter();
        var console = Console.Out;
        bool quit = false;
        Action onQuit = () => quit = true;
        Console.SetOut(output);
        Application.quitting += onQuit;
        turnOff.button.onClick.Invoke();
        Application.quitting -= onQuit;
        Console.SetOut(console);
        Assert.Equal("Hei", output.ToString().Trim());
        Assert.True(quit);
    }

    [Fact]
    public void LoadSceneByName()
    {
        // Both loaders switch the active scene by name, and the loader object is gone afterwards
        // with the scene it belonged to.
        Add<Sceneloader>("Loader").LoadScene("Toinen");
        Assert.Equal("Toinen", SceneManager.GetActiveScene().name);
        Assert.Null(GameObject.Find("Loader"));
        Add<sce>("Sce").LoadScene("Kolmas");
        Assert.Equal("Kolmas", SceneManager.GetActiveScene().name);
        Assert.Null(GameObject.Find("Sce"));
    }

    [Fact]
    public void NumberKeysPickTheCamera()
    {
        var changing = Add<ChangingCamera>("Cameras");
        changing.cam1 = Add<Camera>("Cam1");
        changing.cam2 = Add<Camera>("Cam2");
        changing.cam3 = Add<Camera>("Cam3");
        bool[] Enabled() => new[] { changing.cam1.enabled, changing.cam2.enabled, changing.cam3.enabled };

        // The first frame leaves only cam1 enabled; keys 1, 2 and 3 each enable their camera and
        // disable the other two.
        Engine.Frame();
        Assert.Equal(new[] { true, false, false }, Enabled());
        Press(KeyCode.Alpha2);
        Assert.Equal(new[] { false, true, false }, Enabled());
        Press(KeyCode.Alpha3);
        Assert.Equal(new[] { false, false, true }, Enabled());
        Press(KeyCode.Alpha1);
        Assert.Equal(new[] { true, false, false }, Enabled());
    }

    [Fact]
    public void CameraFollowsTargetAndArrowsTurnIt()
    {
        var target = new GameObject("Player");
        var follow = Add<MovementCamera>("Camera");
        follow.transform.position = new Vector3(0, 5, -10);
        follow.smoothness = 5;
        follow.targetObject = target.transform;
        follow.Kamera = new GameObject("Kamera");

        Engine.Frame();
        // With the target at the origin the camera keeps its own place on the first frame.
        Assert.Equal(new Vector3(0, 5, -10), follow.transform.position);
        target.transform.position = new Vector3(10, 0, 0);
        Engine.Frame();
        // After the target jumps to (10, 0, 0), one frame moves the camera a tenth of that gap, 1
        // along x, while height and distance stay.
        Assert.Equal(new Vector3(1, 5, -10), follow.transform.position);
        Hold(KeyCode.UpArrow, 2);
        Hold(KeyCode.RightArrow, 1);
        // Two frames of up arrow tilt Kamera to -2 about x and one frame of right arrow turns it 1
        // about y.
        Assert.Equal(Quaternion.Euler(-2, 1, 0), follow.Kamera.transform.rotation);
    }
}
