using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test builds its scene in code on a clean scene, with nothing held.</summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        SceneManager.LoadScene(0);
        Input.ResetInputAxes();
    }

    protected static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    protected static GameObject Hidden(string name)
    {
        var canvas = new GameObject(name);
        canvas.SetActive(false);
        return canvas;
    }

    /// <summary>A box with a BoxCollider.</summary>
    protected static GameObject Box(string name, Vector3 position, float width = 1, string tag = "Untagged")
    {
        var box = new GameObject(name) { tag = tag };
        box.AddComponent<BoxCollider>();
        box.transform.position = position;
        box.transform.localScale = new Vector3(width, 1, width);
        return box;
    }

    /// <summary>A box with a Rigidbody, to touch others.</summary>
    protected static GameObject Body(string name, Vector3 position, string tag = "Untagged")
    {
        var body = Box(name, position, 1, tag);
        body.AddComponent<Rigidbody>();
        return body;
    }

    /// <summary>The pause button with its NoMove, as the menus hold them.</summary>
    protected static NoMove Pause()
    {
        var noMove = Add<NoMove>("NoMove");
        noMove.yourButton = Add<Button>("Pause");
        return noMove;
    }

    protected static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Engine.Frame();
        }
    }

    protected static void Press(KeyCode key)
    {
        Input.SetKey(key, true);
        Engine.Frame();
        Input.SetKey(key, false);
        Engine.Frame();
    }

    protected static void Hold(KeyCode key, int frames)
    {
        Input.SetKey(key, true);
        Frames(frames);
        Input.SetKey(key, false);
    }

    /// <summary>Runs frames until the condition holds, at most max of them.</summary>
    protected static bool Until(Func<bool> condition, int max = 500)
    {
        for (int i = 0; i < max && !condition(); i++)
        {
            Engine.Frame();
        }
        return condition();
    }

    /// <summary>A camera tagged MainCamera, looking straight down.</summary>
    protected static Camera TopCamera()
    {
        var camera = Add<Camera>("Main Camera");
        camera.tag = "MainCamera";
        camera.transform.rotation = Quaternion.Euler(90, 0, 0);
        Input.mousePosition = new Vector3(400, 300, 0);
        return camera;
    }

    /// <summary>Moves the camera above the point, clicks the middle of the screen, then looks away.</summary>
    protected static void ClickAt(Vector3 point)
    {
        Camera.main.transform.position = new Vector3(point.x, 50, point.z);
        Input.SetMouseButton(0, true);
        Engine.Frame();
        Camera.main.transform.position = new Vector3(1000, 50, 1000);
        Input.SetMouseButton(0, false);
        Engine.Frame();
    }
}
