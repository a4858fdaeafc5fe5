// The start: does the host's part for the shooter level. It builds the level in code, as its scene would,
// then runs one frame for each line of standard input: the names of the keys held in that frame, or
// "click NAME" for a click on the button of the object named NAME.
using System;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

static class Play
{
    static Movingcontrols player;
    static TextMeshProUGUI killText;
    static GameObject[] canvases;

    static void Main()
    {
        bool quit = false;
        Application.quitting += () => quit = true;
        Build();
        Frame(0);
        string line;
        for (int frame = 1; !quit && (line = Console.ReadLine()) != null; frame++)
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 2 && words[0] == "click")
            {
                GameObject.Find(words[1])?.GetComponent<Button>()?.onClick.Invoke();
                words = new string[0];
            }
            foreach (var key in Enum.GetValues<KeyCode>())
            {
                Input.SetKey(key, words.Contains(key.ToString()));
            }
            if (GameObject.Find("Player") == null)
            {
                Build();
            }
            if (!quit)
            {
                Frame(frame);
            }
        }
    }

    static void Frame(int frame)
    {
        Engine.Frame();
        var shown = canvases.Where(c => c.activeSelf).Select(c => c.name);
        Console.WriteLine($"{frame}: player {player.transform.position} health {player.Healt.healt}"
            + $" bar {player.Healt.healtbar.slider.value} kills {killText.text ?? "0"} shows {string.Join(" ", shown)}");
    }

    /// <summary>The level as its scene holds it; Retry loads scene 0 again, and this builds it anew.</summary>
    static void Build()
    {
        var ui = new GameObject("UI").AddComponent<UiScript>();
        ui.CanStart = new GameObject("CanStart");
        ui.BtnStart = Button("Start");
        ui.BtnExit = Button("Exit");
        ui.CanMenu = new GameObject("CanMenu");
        ui.BtnContinue = Button("Continue");
        ui.BtnRetry = Button("Retry");
        ui.BtnLeave = Button("Leave");
        var camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        camera.transform.position = new Vector3(50, 20, -10);
        camera.transform.rotation = Quaternion.Euler(60, 0, 0);

        player = new GameObject("Player").AddComponent<Movingcontrols>();
        player.transform.position = new Vector3(50, 0, 0);
        player.gameObject.AddComponent<BoxCollider>();
        player.Healt = player.gameObject.AddComponent<HealtFactor>();
        player.Healt.healtbar = new GameObject("Healtbar").AddComponent<Healtbar>();
        player.Healt.healtbar.slider = new GameObject("Slider").AddComponent<Slider>();
        player.ammo = Shot("Ammo", "Pyssy", -90);
        player.noMoves = new GameObject("NoMove").AddComponent<NoMove>();
        player.noMoves.yourButton = Button("Pause");
        player.kanvas = new GameObject("Kanvas");
        player.Elokangas = new GameObject("Elokangas");
        player.Kuolinkangas = new GameObject("Kuolinkangas");
        player.kanvas.SetActive(false);
        player.Kuolinkangas.SetActive(false);
        canvases = new[] { ui.CanStart, ui.CanMenu, player.kanvas, player.Elokangas, player.Kuolinkangas };

        killText = new GameObject("Killteksti").AddComponent<TextMeshProUGUI>();
        var enemies = new[] { Enemy("Enemy1", 46), Enemy("Enemy2", 54) };
        for (int i = 0; i < enemies.Length; i++)
        {
            enemies[i].ifshot = enemies[1 - i];
            enemies[i].Killteksti = killText.gameObject;
        }
    }

    static Button Button(string name) => new GameObject(name).AddComponent<Button>();

    /// <summary>An enemy patrolling 2 either side of x, 4 ahead of the player's line.</summary>
    static Ifshot Enemy(string name, float x)
    {
        var patrol = new GameObject(name).AddComponent<Patrolling>();
        patrol.transform.position = new Vector3(x, 0, 4);
        patrol.PointA = new GameObject(name + "A").transform;
        patrol.PointA.position = new Vector3(x - 2, 0, 4);
        patrol.PointB = new GameObject(name + "B").transform;
        patrol.PointB.position = new Vector3(x + 2, 0, 4);
        patrol.navmeshAgent = patrol.gameObject.AddComponent<NavMeshAgent>();
        patrol.other = player.transform;
        patrol.ammo = Shot(name + "Ammo", "VihPys", 90);
        patrol.gameObject.AddComponent<BoxCollider>();
        var ifshot = patrol.gameObject.AddComponent<Ifshot>();
        ifshot.vihus = patrol.gameObject;
        return ifshot;
    }

    /// <summary>A shot prefab, out of play's way, turned so that its own down points at the target:
    /// -90 degrees round x sends it toward the enemies (+z), 90 toward the player (-z).</summary>
    static GameObject Shot(string name, string tag, float turn)
    {
        var shot = new GameObject(name) { tag = tag };
        shot.transform.position = new Vector3(0, -1000, 0);
        shot.transform.rotation = Quaternion.Euler(turn, 0, 0);
        shot.AddComponent<MovingAmmo>();
        shot.AddComponent<Rigidbody>();
        shot.AddComponent<BoxCollider>();
        return shot;
    }
}
