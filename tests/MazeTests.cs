/*
 * Drives the maze game's components through scripted frames and key presses on scenes built in
 * code, checking positions, velocities, rotations and which panels turn on. Each test wires a
 * component's public fields by hand with the SceneTest helpers, then advances the engine with
 * Press, Hold, Frames or Until before asserting. Three tests pause through a NoMove by invoking
 * its button's click directly, after which held keys must leave the position, velocity or rotation
 * as it was.
 */
using TMPro;
using UnityEngine;
using Xunit;

/// <summary>Walking, jumping, the ball, the tilting track, goals, coins and traps.</summary>
public class MazeTests : SceneTest
{
    /// <summary>
    /// A box 100 wide one unit below the origin, tagged Pohja; only tests that jump or check
    /// grounding build it.
    /// </summary>
    static GameObject Ground() => Box("Ground", new Vector3(0, -1, 0), 100, "Pohja");

    [Fact]
    public void CharacterWalksFifteenASecond()
    {
        var player = new GameObject("Player");
        player.AddComponent<CharacterController>();
        player.AddComponent<Character_movement>();
        // One frame with the right arrow held must move the player exactly 0.3 along x and nowhere
        // else.
        Hold(KeyCode.RightArrow, 1);
        Assert.Equal(new Vector3(0.3f, 0, 0), player.transform.position);
    }

    [Fact]
    public void ExampleJumpsLandsAndWalksWhereItFaces()
    {
        Ground();
        // The test never adds a CharacterController here, yet reads one from the player after the
        // first frame.
        var player = Add<Example>("Player");
        // One frame must be enough for the character to count as grounded before the jump.
        Engine.Frame();
        var controller = player.GetComponent<CharacterController>();
        Assert.True(controller.isGrounded);
        // Press gives one frame with Space down and one with it up, so the jump must already lift
        // the player above 0.1.
        Press(KeyCode.Space);
        Assert.True(player.transform.position.y > 0.1f);
        // Until allows up to 500 frames for the landing, which must end at height 0 to three
        // decimals.
        Assert.True(Until(() => controller.isGrounded));
        Assert.Equal(0, player.transform.position.y, 3);
        // Fifty frames of right arrow move it exactly 2 along x, 0.04 a frame, and it ends up
        // facing world right.
        Hold(KeyCode.RightArrow, 50);
        Assert.Equal(2, player.transform.position.x, 3);
        Assert.Equal(Vector3.right, player.transform.forward);
    }

    [Fact]
    public void LiikutusShowsKanvasJumpsAndStopsWhilePaused()
    {
        Ground();
        var player = Add<Liikutus>("Player");
        player.Kanvas = Hidden("Kanvas");
        player.noMoves = Pause();
        Frames(2);
        Press(KeyCode.Space);
        // Kanvas starts hidden and the jump press must show it.
        Assert.True(player.Kanvas.activeSelf);
        Assert.True(player.transform.position.y > 0.1f);
        Assert.True(Until(() => player.GetComponent<CharacterController>().isGrounded));
        Assert.Equal(0, player.transform.position.y, 3);
        // The pause click is invoked directly; with NoMove on, ten frames of right arrow leave the
        // player at the origin.
        player.noMoves.yourButton.onClick.Invoke();
        Hold(KeyCode.RightArrow, 10);
        Assert.Equal(Vector3.zero, player.transform.position);
    }

    [Fact]
    public void BallRollsAlongTheCameraAndJumpsOnlyFromTheGround()
    {
        Ground();
        // The ball is a Body, so it carries a BoxCollider and a Rigidbody and rests on the ground.
        var ball = Body("Ball", Vector3.zero);
        ball.AddComponent<Animator>();
        var roll = ball.AddComponent<Liikutus_uusi>();
        roll.cameraTarget = new GameObject("CameraTarget");
        // The camera target faces world x after a 90 degree turn about y, so W must push the ball
        // along x, not z.
        roll.cameraTarget.transform.rotation = Quaternion.Euler(0, 90, 0);
        roll.movementIntensity = 10;
        roll.Escnaytto = Hidden("Escnaytto");
        roll.noMoves = Pause();
        var body = ball.GetComponent<Rigidbody>();

        // With movementIntensity 10, five frames of W leave the velocity at exactly (1, 0, 0).
        Hold(KeyCode.W, 5);
        Assert.True(roll.isGrounded);
        Assert.Equal(new Vector3(1, 0, 0), body.velocity);
        // One press sets the vertical speed to 50, raises the Jumpison animator flag and clears
        // isGrounded.
        Press(KeyCode.Space);
        Engine.Frame();
        Assert.Equal(50, body.velocity.y);
        Assert.True(ball.GetComponent<Animator>().GetBool("Jumpison"));
        Assert.False(roll.isGrounded);
        // A second press while airborne must not add to the vertical speed.
        Press(KeyCode.Space);
        Engine.Frame();
        Assert.Equal(50, body.velocity.y);
        Hold(KeyCode.Escape, 1);
        Assert.True(roll.Escnaytto.activeSelf);
        roll.noMoves.yourButton.onClick.Invoke();
        // After Escape shows Escnaytto and the pause click, five frames of W leave the velocity at
        // (1, 50, 0).
        Hold(KeyCode.W, 5);
        Assert.Equal(new Vector3(1, 50, 0), body.velocity);
    }

    [Fact]
    public void TrackTiltsOneDegreeAPress()
    {
        var tilt = Add<rotaterata>("Tilt");
        tilt.rata = new GameObject("Rata");
        tilt.Escnaytto = Hidden("Escnaytto");
        tilt.EscCanvas = Hidden("EscCanvas");
        tilt.noMoves = Pause();
        // Each W press turns the track one degree about x and A one about z, while S and D take a
        // degree back, so W, W, A give (2, 0, 1) and S, D return it to (1, 0, 0).
        Press(KeyCode.W);
        Press(KeyCode.W);
        Press(KeyCode.A);
        Assert.Equal(Quaternion.Euler(2, 0, 1), tilt.rata.transform.rotation);
        Press(KeyCode.S);
        Press(KeyCode.D);
        Assert.Equal(Quaternion.Euler(1, 0, 0), tilt.rata.transform.rotation);
        // Escape must show both Escnaytto and EscCanvas; after the pause click a W press no longer
        // turns the track.
        Press(KeyCode.Escape);
        Assert.True(tilt.Escnaytto.activeSelf && tilt.EscCanvas.activeSelf);
        tilt.noMoves.yourButton.onClick.Invoke();
        Press(KeyCode.W);
        Assert.Equal(Quaternion.Euler(1, 0, 0), tilt.rata.transform.rotation);
    }

    [Fact]
    public void GoalsLightUpOnlyForTheirBall()
    {
        var capsuleGoal = Box("Goal 1", new Vector3(0, 0, 0)).AddComponent<greenlight>();
        var sphereGoal = Box("Goal 2", new Vector3(10, 0, 0)).AddComponent<greencoal>();
        capsuleGoal.Maali = Hidden("Maali 1");
        sphereGoal.Maali = Hidden("Maali 2");
        // Each goal gets a Renderer with its own material so its _Color can be read; it starts at
        // the default colour.
        capsuleGoal.gameObject.AddComponent<Renderer>().sharedMaterial = new Material();
        sphereGoal.gameObject.AddComponent<Renderer>().sharedMaterial = new Material();

        // Each body sits on top of a goal, touching it face to face, but on the wrong one: Sphere
        // on the greenlight goal and Capsule on greencoal, so the first frame must light nothing.
        Body("Sphere", new Vector3(0, 1, 0));
        Body("Capsule", new Vector3(10, 1, 0));
        Engine.Frame();
        Assert.False(capsuleGoal.Maali.activeSelf || sphereGoal.Maali.activeSelf);
        Assert.Equal(default, capsuleGoal.GetComponent<Renderer>().material.GetColor("_Color"));
        GameObject.Find("Sphere").transform.position = new Vector3(10, 1, 0);
        GameObject.Find("Capsule").transform.position = new Vector3(0, 1, 0);
        // After the swap each goal has its own ball, and within two frames both show Maali and
        // turn green.
        Frames(2);
        Assert.True(capsuleGoal.Maali.activeSelf && sphereGoal.Maali.activeSelf);
        Assert.Equal(Color.green, capsuleGoal.GetComponent<Renderer>().material.GetColor("_Color"));
        Assert.Equal(Color.green, sphereGoal.GetComponent<Renderer>().material.GetColor("_Color"));
    }

    [Fact]
    public void CoinsAreHiddenAndCounted()
    {
        var coinA = Box("Coin A", new Vector3(0, 0, 0)).AddComponent<Kolikko>();
        var coinB = Box("Coin B", new Vector3(10, 0, 0)).AddComponent<Kolikko>();
        // Each coin refers to its own object through kolikko and to the other coin through
        // yourCoin, and the counter holds both.
        coinA.kolikko = coinA.gameObject;
        coinB.kolikko = coinB.gameObject;
        coinA.yourCoin = coinB;
        coinB.yourCoin = coinA;
        var counter = Add<Changetext>("Counter");
        counter.Kolikkoteksti = new GameObject("Kolikkoteksti");
        var text = counter.Kolikkoteksti.AddComponent<TextMeshProUGUI>();
        counter.Meidankolikko = coinA;
        counter.Kolikko = coinB;

        // Loppupallo first touches coin B, which must hide and set the text to 1; moved onto coin
        // A, it hides that one too and the text reads 2.
        var ball = Body("Loppupallo", new Vector3(10, 1, 0));
        Engine.Frame();
        Assert.False(coinB.gameObject.activeSelf);
        Assert.Equal("1", text.text);
        ball.transform.position = new Vector3(0, 1, 0);
        Engine.Frame();
        Assert.False(coinA.gameObject.activeSelf);
        Assert.Equal("2", text.text);
    }

    [Fact]
    public void TrapSendsThePlayerBackAndTakesHearts()
    {
        var trap = Box("Trap", Vector3.zero).AddComponent<Dying>();
        trap.kanvas = Hidden("Kanvas");
        trap.start = new GameObject("Start");
        trap.start.transform.position = new Vector3(20, 0, 0);
        // The player starts 10 above the trap and lands on the rock beneath it, leaving Sydan at
        // 3.
        trap.pelaaja = Body("Player", new Vector3(0, 10, 0), "Player");
        Body("Rock", new Vector3(0, -1, 0));
        Frames(2);
        Assert.Equal(3, trap.Sydan);
        // Each pass drops the player onto the trap; within two frames it is moved to the start
        // point raised by 5, (20, 5, 0), and Sydan falls by one, from 3 down to 0.
        for (int hearts = 2; hearts >= 0; hearts--)
        {
            Assert.False(trap.kanvas.activeSelf);
            trap.pelaaja.transform.position = new Vector3(0, 1, 0);
            Frames(2);
            Assert.Equal(new Vector3(20, 5, 0), trap.pelaaja.transform.position);
            Assert.Equal(hearts, trap.Sydan);
        }
        // The kanvas stays hidden while hearts remain and shows after the third touch.
        Assert.True(trap.kanvas.activeSelf);
    }
}
