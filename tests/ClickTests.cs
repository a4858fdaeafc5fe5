/*
 * Tests for scripts that react to clicks: click-to-move kept within bounds and blocked by menus or
 * pause, a marker a click leaves for a while, and checker pieces stepping onto squares. Each test
 * builds its scene in code with SceneTest's helpers, then drives frames, clicks and keys and
 * asserts positions, tags and which canvases are active.
 */
using UnityEngine;
using Xunit;

/// <summary>Click to move, the click marker and checkers.</summary>
public class ClickTests : SceneTest
{
    [Fact]
    public void ClickMovesWithinBoundsAndMenusOrPauseStopIt()
    {
        TopCamera();
        Box("Pohja", new Vector3(0, -0.5f, 0), 30, "Pohja");
        var rock = Box("Kivi", new Vector3(0, 0.5f, 0));
        var player = Add<Teleport>("Player");
        player.transform.position = new Vector3(5, 1, 5);
        player.leftboundary = player.upboundary = -13;
        player.downboundary = 13;
        player.start = new GameObject("Start");
        player.Kanvas = Hidden("Kanvas");
        player.toinenkanvas = Hidden("Toinenkanvas");
        player.kolmaskangas = Hidden("Kolmaskangas");
        player.nomove = Pause();

        // With the rock in place, the first click must leave the player at (5, 1, 5); once the
        // rock is hidden, the same click moves it onto the clicked origin.
        ClickAt(Vector3.zero);
        Assert.Equal(new Vector3(5, 1, 5), player.transform.position);
        rock.SetActive(false);
        ClickAt(Vector3.zero);
        Assert.Equal(Vector3.zero, player.transform.position);
        // z 14 lies past downboundary 13, so after one frame the player is expected back at (0, 5,
        // 0) with Kanvas and toinenkanvas shown.
        player.transform.position = new Vector3(0, 0, 14);
        Engine.Frame();
        Assert.Equal(new Vector3(0, 5, 0), player.transform.position);
        Assert.True(player.Kanvas.activeSelf && player.toinenkanvas.activeSelf);
        // While those canvases are shown, a click must not move the player.
        ClickAt(Vector3.zero);
        Assert.Equal(new Vector3(0, 5, 0), player.transform.position);
        player.Kanvas.SetActive(false);
        player.toinenkanvas.SetActive(false);
        // After the pause button is pressed, clicks are ignored as well, and Escape held for one
        // frame then shows kolmaskangas beside toinenkanvas.
        player.nomove.yourButton.onClick.Invoke();
        ClickAt(Vector3.zero);
        Assert.Equal(new Vector3(0, 5, 0), player.transform.position);
        Hold(KeyCode.Escape, 1);
        Assert.True(player.kolmaskangas.activeSelf && player.toinenkanvas.activeSelf);
    }

    [Fact]
    public void ClickLeavesAMarkerForOneSecond()
    {
        TopCamera();
        Box("Board", Vector3.zero, 10);
        Add<MoveNappula>("Clicker").prefab = new GameObject("Merkki");
        // A click far off the board leaves no clone of the marker.
        ClickAt(new Vector3(100, 0, 100));
        Assert.Null(GameObject.Find("Merkki(Clone)"));
        ClickAt(new Vector3(2, 0, 2));
        // The marker stands 0.5 above the clicked point.
        Assert.Equal(new Vector3(2, 0.5f, 2), GameObject.Find("Merkki(Clone)").transform.position);
        // At the engine's fixed 0.02 seconds a frame, 20 frames are 0.4 seconds, short of one
        // second, so the marker remains; 30 more bring the total to 1 second, and by then it must
        // be gone.
        Frames(20);
        Assert.NotNull(GameObject.Find("Merkki(Clone)"));
        Frames(30);
        Assert.Null(GameObject.Find("Merkki(Clone)"));
    }

    [Fact]
    public void CheckersMoveTheWayTheMaterialGoesOntoFreeSquares()
    {
        TopCamera();
        var red = new Material();
        var piece = Body("Piece", new Vector3(0, 1, 0), "Player");
        piece.AddComponent<Renderer>().sharedMaterial = red;
        var near = piece.AddComponent<Vihualahella>();
        Body("Enemy piece", new Vector3(0, 1, 18), "vihu").AddComponent<Renderer>().sharedMaterial = new Material();
        // The piece stands over the square at z 0 and the enemy piece over the one at z 18.
        foreach (float z in new[] { 0f, 8, -8, 18, 30 })
        {
            var square = Box("Square " + z, new Vector3(0, 0, z), 4).AddComponent<checkerssecond>();
            square.checker = square.gameObject;
            square.cylinteri = piece;
            square.material = red;
            square.moaterial = new Material();
        }
        Frames(2);
        Assert.False(near.close);

        // A click on the square behind the piece (z -8) leaves it in place, while the square ahead
        // (z 8) takes it and retags it Pelaaja.
        ClickAt(new Vector3(0, 0, -8));
        Assert.Equal(new Vector3(0, 1, 0), piece.transform.position);
        ClickAt(new Vector3(0, 0, 8));
        Assert.Equal(new Vector3(0, 0, 8), piece.transform.position);
        Assert.Equal("Pelaaja", piece.tag);
        Assert.True(near.close);
        // Neither the square under the enemy piece (z 18) nor the one at z 30 takes the piece.
        ClickAt(new Vector3(0, 0, 18));
        ClickAt(new Vector3(0, 0, 30));
        Assert.Equal(new Vector3(0, 0, 8), piece.transform.position);

        var first = Box("First", new Vector3(10, 1, 0)).AddComponent<Selecttammi>();
        var second = Box("Second", new Vector3(20, 1, 0)).AddComponent<Selecttammi>();
        // Of two Selecttammi boxes clicked in turn, only the first ends up tagged Player.
        ClickAt(first.transform.position);
        ClickAt(second.transform.position);
        Assert.Equal("Player", first.tag);
        Assert.Equal("Untagged", second.tag);
    }

    [Fact]
    public void CheckerMovesToTheClickedFarSquare()
    {
        TopCamera();
        var piece = new GameObject("Piece");
        piece.transform.position = new Vector3(0, 1, 0);
        foreach (var at in new[] { Vector3.zero, new Vector3(0, 0, 20), new Vector3(20, 0, 0) })
        {
            Box("Square", at, 4, "Oikearuutu");
        }
        Add<CheckerMove>("Checkers").peliobjecti = piece;
        // The piece lands 5 above the clicked square at z 20, and a second click on that same
        // square leaves it there.
        ClickAt(new Vector3(0, 0, 20));
        Assert.Equal(new Vector3(0, 5, 20), piece.transform.position);
        ClickAt(new Vector3(0, 0, 20));
        Assert.Equal(new Vector3(0, 5, 20), piece.transform.position);
    }
}
