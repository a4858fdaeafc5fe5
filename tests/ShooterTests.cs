/*
 * Tests the shooter's player controls, shots, health bar, kill counter and enemy navigation.
 * Helpers build health with its bar and slider, make a shot template parked far below the scene,
 * and count objects by tag, which is how fired shots are detected. Player shots carry the Pyssy
 * tag and enemy shots VihPys throughout. Enemy tests follow a NavMeshAgent's destination through
 * Until, then reuse ChasesAndShoots for the chase and firing timing.
 */
using TMPro;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Xunit;

/// <summary>The shooter's player, shots, health, kills and enemies.</summary>
public class ShooterTests : SceneTest
{
    /// <summary>
    /// Wires a HealtFactor to a new Healtbar whose Slider the tests read to check the bar.
    /// </summary>
    static HealtFactor Health(GameObject player)
    {
        var health = player.AddComponent<HealtFactor>();
        health.healtbar = Add<Healtbar>("Healtbar");
        health.healtbar.slider = Add<Slider>("Slider");
        return health;
    }

    /// <summary>
    /// The template sits at y -100 so it touches nothing; firing must add copies carrying its tag.
    /// </summary>
    static GameObject Shot(string name, string tag)
    {
        var shot = Body(name, new Vector3(0, -100, 0), tag);
        shot.AddComponent<MovingAmmo>();
        return shot;
    }

    /// <summary>
    /// FindGameObjectsWithTag returns active objects, so the still-active template counts too.
    /// </summary>
    static int Copies(string tag) => GameObject.FindGameObjectsWithTag(tag).Length;

    [Fact]
    public void PlayerMovesFiresShowsMenusAndDies()
    {
        var player = Add<Movingcontrols>("Player");
        player.Healt = Health(player.gameObject);
        player.ammo = Shot("Ammo", "Pyssy");
        player.kanvas = Hidden("Kanvas");
        player.Elokangas = new GameObject("Elokangas");
        player.Kuolinkangas = Hidden("Kuolinkangas");
        player.noMoves = Pause();

        // Fifty frames right then fifty up move the player 10 on x and 10 on z, 0.2 a frame, so up
        // maps to world z.
        Hold(KeyCode.RightArrow, 50);
        Hold(KeyCode.UpArrow, 50);
        Assert.Equal(10, player.transform.position.x, 3);
        Assert.Equal(10, player.transform.position.z, 3);
        Press(KeyCode.Space);
        // Space adds one copy of the Pyssy template, making two with it.
        Assert.Equal(2, Copies("Pyssy"));
        // Escape must show kanvas and hide Elokangas.
        Press(KeyCode.Escape);
        Assert.True(player.kanvas.activeSelf);
        Assert.False(player.Elokangas.activeSelf);
        // The click pauses, so fifty frames of left arrow leave x at 10; the second click
        // unpauses.
        player.noMoves.yourButton.onClick.Invoke();
        Hold(KeyCode.LeftArrow, 50);
        Assert.Equal(10, player.transform.position.x, 3);
        player.noMoves.yourButton.onClick.Invoke();
        // With healt at 0 the left arrow must show Kuolinkangas and still not move the player.
        player.Healt.healt = 0;
        Hold(KeyCode.LeftArrow, 50);
        Assert.True(player.Kuolinkangas.activeSelf);
        Assert.Equal(10, player.transform.position.x, 3);
    }

    [Fact]
    public void ShotsMoveAlongTheirOwnDownAndLeaveTheBounds()
    {
        var shot = Add<MovingAmmo>("Shot");
        shot.transform.position = new Vector3(50, 0, 0);
        // Turned 90 degrees about x, the shot's local down points along world -z, and fifty frames
        // move it 2.9 that way.
        shot.transform.rotation = Quaternion.Euler(90, 0, 0);
        shot.gameObject.AddComponent<Destroyoutofbounds>();
        Frames(50);
        Assert.Equal(new Vector3(50, 0, -2.9f), shot.transform.position);
        // Destroyoutofbounds must keep the shot after a frame at x 39 and remove it after one at
        // 38.9.
        shot.transform.position = new Vector3(39, 0, 0);
        Engine.Frame();
        Assert.NotNull(GameObject.Find("Shot"));
        shot.transform.position = new Vector3(38.9f, 0, 0);
        Engine.Frame();
        Assert.Null(GameObject.Find("Shot"));
    }

    [Fact]
    public void EnemyShotTakesHealthAndTheBarShowsIt()
    {
        var health = Health(Box("Player", Vector3.zero));
        // After one frame the slider's maximum is 3, the starting health.
        Engine.Frame();
        Assert.Equal(3, health.healtbar.slider.maxValue);
        // A Pyssy shot touching the player changes nothing; the VihPys shot that follows takes one
        // point and the slider shows 2.
        Body("Own shot", new Vector3(0, 1, 0), "Pyssy");
        Engine.Frame();
        Assert.Equal(3, health.healt);
        Body("Enemy shot", new Vector3(0, -1, 0), "VihPys");
        Engine.Frame();
        Assert.Equal(2, health.healt);
        Assert.Equal(2, health.healtbar.slider.value);
    }

    [Fact]
    public void ShotsKillEnemiesAndTheTextCountsThem()
    {
        var killText = new GameObject("Killteksti").AddComponent<TextMeshProUGUI>();
        var first = Box("Enemy 1", Vector3.zero).AddComponent<Ifshot>();
        var second = Box("Enemy 2", new Vector3(10, 0, 0)).AddComponent<Ifshot>();
        // Each enemy refers to itself through vihus, to the other through ifshot, and both share
        // one kill text.
        foreach (var (enemy, other) in new[] { (first, second), (second, first) })
        {
            enemy.vihus = enemy.gameObject;
            enemy.ifshot = other;
            enemy.Killteksti = killText.gameObject;
        }

        // The shot starts above the enemy and is moved onto it a frame later; tagged VihPys it
        // leaves the enemy standing.
        var shot = Body("Shot", new Vector3(0, 5, 0), "VihPys");
        Engine.Frame();
        shot.transform.position = new Vector3(0, 1, 0);
        Engine.Frame();
        Assert.NotNull(GameObject.Find("Enemy 1"));
        // Retagged Pyssy and brought down again, the same shot must destroy Enemy 1 and set the
        // text to 1.
        shot.tag = "Pyssy";
        shot.transform.position = new Vector3(0, 5, 0);
        Engine.Frame();
        shot.transform.position = new Vector3(0, 1, 0);
        Engine.Frame();
        Assert.Null(GameObject.Find("Enemy 1"));
        Assert.Equal("1", killText.text);
        // The first shot moves onto Enemy 2 as a second appears there, so the text goes from 1 to
        // 3.
        shot.transform.position = new Vector3(10, 1, 0);
        Body("Second shot", new Vector3(10, 1, 0), "Pyssy"); // two hits in one frame count once each
        Engine.Frame();
        Assert.Null(GameObject.Find("Enemy 2"));
        Assert.Equal("3", killText.text);
    }

    [Fact]
    public void EnemyFollowsThePlayer()
    {
        var follow = Add<Enemyfollow>("Enemy");
        follow.agent = follow.gameObject.AddComponent<NavMeshAgent>();
        follow.player = new GameObject("Player").transform;
        follow.player.position = new Vector3(10, 0, 0);
        // Two frames move the enemy 0.07 along x toward the player.
        Frames(2);
        Assert.Equal(new Vector3(0.07f, 0, 0), follow.transform.position);
        // After the player moves, one frame must carry the agent's destination to the new
        // position.
        follow.player.position = new Vector3(0, 0, 10);
        Engine.Frame();
        Assert.Equal(follow.player.position, follow.agent.destination);
    }

    /// <summary>In range an enemy chases, arms after 5 seconds and fires one second later.</summary>
    static void ChasesAndShoots(Component enemy, Transform player)
    {
        // The player is put 3 ahead in z, and within two frames the agent's destination must be
        // the player's position.
        player.position = enemy.transform.position + new Vector3(0, 0, 3);
        Frames(2);
        Assert.Equal(player.position, enemy.GetComponent<NavMeshAgent>().destination);
        // After 290 more frames only the template carries VihPys; twenty frames later one shot has
        // been fired.
        Frames(290);
        Assert.Equal(1, Copies("VihPys"));
        Frames(20);
        Assert.Equal(2, Copies("VihPys"));
    }

    [Fact]
    public void PatrolGoesToBAndBackThenChasesAndShoots()
    {
        var patrol = Add<Patrolling>("Enemy");
        patrol.navmeshAgent = patrol.gameObject.AddComponent<NavMeshAgent>();
        patrol.PointA = new GameObject("A").transform;
        patrol.PointB = new GameObject("B").transform;
        // Until compares positions exactly, so the enemy must reach B at (2, 0, 0) and then A at
        // the origin, with the player 50 away in z.
        patrol.PointB.position = new Vector3(2, 0, 0);
        patrol.other = new GameObject("Player").transform;
        patrol.other.position = new Vector3(0, 0, 50);
        patrol.ammo = Shot("Enemy shot", "VihPys");

        Assert.True(Until(() => patrol.transform.position == patrol.PointB.position));
        Assert.True(Until(() => patrol.transform.position == patrol.PointA.position));
        ChasesAndShoots(patrol, patrol.other);
    }

    [Fact]
    public void PatrolVisitsThePointsInTurnThenChasesAndShoots()
    {
        var patrol = Add<PatrolNew>("Enemy");
        var agent = patrol.gameObject.AddComponent<NavMeshAgent>();
        patrol.points = new Transform[3];
        for (int i = 0; i < patrol.points.Length; i++)
        {
            patrol.points[i] = new GameObject("Point " + i).transform;
            // The points lie at the origin, (4, 0, 0) and (0, 0, 4).
            patrol.points[i].position = new Vector3(i == 1 ? 4 : 0, 0, i == 2 ? 4 : 0);
        }
        patrol.kaukasuus = 5;
        patrol.other = new GameObject("Player").transform;
        patrol.other.position = new Vector3(0, 0, 50);
        patrol.ammo = Shot("Enemy shot", "VihPys");

        // The destination must follow 1, 2, 0, 1, going back to the first point after the last.
        foreach (int next in new[] { 1, 2, 0, 1 })
        {
            Assert.True(Until(() => agent.destination == patrol.points[next].position));
        }
        ChasesAndShoots(patrol, patrol.other);
    }

    [Fact]
    public void StateMachinePatrolsThenAttacksAndKeepsItsDestination()
    {
        // The test gives VihusState no references; PisteA, PisteB and Cube exist only as named
        // objects in the scene.
        new GameObject("PisteA").transform.position = new Vector3(4, 0, 0);
        new GameObject("PisteB").transform.position = new Vector3(0, 0, 0);
        var cube = new GameObject("Cube");
        cube.transform.position = new Vector3(0, 0, 50);
        var enemy = Add<VihusState>("Enemy");
        var agent = enemy.gameObject.AddComponent<NavMeshAgent>();

        // After one frame the agent heads for PisteA at (4, 0, 0), then swings to PisteB and back.
        Engine.Frame();
        Assert.Equal(new Vector3(4, 0, 0), agent.destination);
        Assert.True(Until(() => agent.destination == Vector3.zero));
        Assert.True(Until(() => agent.destination == new Vector3(4, 0, 0)));
        // Cube is moved onto the enemy, and a hundred frames later the enemy stands at (4, 0, 0)
        // with that destination unchanged.
        cube.transform.position = enemy.transform.position;
        Frames(100);
        Assert.Equal(new Vector3(4, 0, 0), enemy.transform.position);
        Assert.Equal(new Vector3(4, 0, 0), agent.destination);
    }
}
