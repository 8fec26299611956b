// One test for each job of the game, driven through the start's levels, frames and input.
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests
{
    StringWriter output = new StringWriter();

    public GameTests()
    {
        // xUnit builds a new instance per test, so each test starts from a freshly loaded board;
        // Console is redirected first so the printing done by that load is captured.
        Console.SetOut(output);
        Program.Load("scene1");
    }

    [Fact]
    public void StartButtonLoadsScene1()
    {
        Program.Load("title");
        // A click at 0,0 must not press the start button: a load it asked for would run at this
        // frame's end and the next assert would fail.
        GUI.click = new Vector3(0, 0, 0);
        Program.Frame();
        Assert.NotNull(Program.Find<title>());
        // The centre click's load runs at the end of that same frame, so the board exists right
        // after.
        Program.Play("click");
        Assert.NotNull(Program.Find<tilescript>());
    }

    [Fact]
    public void BoardIsFilledWithTiles()
    {
        tilescript ts = Program.Find<tilescript>();
        Assert.Equal(160, ts.cells.Length);
        for (int col = 0; col < 16; col++)
        {
            for (int row = 0; row < 10; row++)
            {
                GameObject tile = ts.cells[col, row];
                Assert.Equal(new Vector3(col + 0.5f, -row - 0.5f, 0), tile.transform.position);
                Assert.Equal("tile", tile.tag);
                Assert.True(tile.GetComponent<Collider2D>().isTrigger);
                Assert.Equal(0, tile.GetComponent<Rigidbody2D>().gravityScale);
            }
        }
    }

    [Fact]
    public void ArrowKeysMoveThePlayer()
    {
        squre player = Program.Find<squre>();
        Program.Play("right");
        Program.Play("space");
        Program.Play("down");
        // Each Play runs 15 frames; the expected path is one cell right, then one cell down, from
        // 0.5,-0.5.
        Assert.Equal(new Vector3(1.5f, -1.5f, 0), player.transform.position);
        Assert.Equal(new object[] { new Vector3(1.5f, -0.5f, 0), new Vector3(1.5f, -1.5f, 0) }, player.array);
    }

    [Fact]
    public void PlayerClaimsTheTilesItEnters()
    {
        tilescript ts = Program.Find<tilescript>();
        Program.Play("right");
        Assert.Equal("home", ts.cells[0, 0].tag);
        Assert.Equal("home", ts.cells[1, 0].tag);
        Assert.Equal(2, ts.cells[1, 0].layer);
        Assert.Equal("tile", ts.cells[2, 0].tag);
    }

    [Fact]
    public void PlayerHitsTheWall()
    {
        Program.Play("up");
        Assert.Contains("hit wall", output.ToString());
    }

    [Fact]
    public void EnemyWandersAndClaimsTiles()
    {
        enemy en = Program.Find<enemy>();
        // Cell 7,4 lies away from the walls, so a step in any direction stays on the board.
        en.transform.position = new Vector3(7.5f, -4.5f, 0);
        Program.Play("wait");
        Vector3 pos = en.transform.position;
        Assert.Equal(1, Math.Abs(pos.x - 7.5f) + Math.Abs(pos.y + 4.5f));
        // The column is the x part and the row the negated y, so 8.5,-4.5 reads cells[8,4].
        Assert.Equal("enemy_base", Program.Find<tilescript>().cells[(int)pos.x, (int)-pos.y].tag);
    }

    [Fact]
    public void ChaserFollowsThePlayer()
    {
        pathfinding chaser = Program.Find<pathfinding>();
        Vector3 player = GameObject.FindWithTag("Player").transform.position;
        float before = Vector3.Distance(chaser.transform.position, player);
        Program.Frame();
        // Expects the gap to shrink by 2 x 1/60, about 0.0333, in one frame, matched to 4
        // decimals.
        Assert.Equal(before - 2 * Time.deltaTime, Vector3.Distance(chaser.transform.position, player), 4);
    }

    [Fact]
    public void GridPrintsItsCentre()
    {
        // No frame has run, so this print comes from the Awake or Start pass of the constructor's
        // Load.
        Assert.Contains("(8, -5, 0)", output.ToString());
    }
}
