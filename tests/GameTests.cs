/*
 * Drives Game by typed command lines and checks the state line it reports. Play reloads scene 0
 * and feeds its lines to Game.Do, keeping only the last report, and tests then go on with further
 * Do calls on the same static state. Load does not reset Input.horizontal, so an arrow left held
 * carries into the next Play.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
    static string Play(params string[] lines)
    {
        Game.Load(0);
        return lines.Aggregate("", (state, line) => Game.Do(line));
    }

    [Fact]
    public void OpensFrozenUntilStart()
    {
        // Before start the wait is skipped, so no trash has spawned.
        Assert.Contains("[] timeScale 0", Play("wait 20"));
        Assert.Matches("timeScale 1 .+ button False", Game.Do("start"));
    }

    [Fact]
    public void ArrowsWalk()
    {
        Assert.Contains("-4 facing 180 walking True", Play("start", "left", "wait 1"));
        Game.Do("right");
        Assert.Contains(" 4 facing 0 walking True", Game.Do("wait 1"));
        Game.Do("stop");
        Assert.Contains(" 0 facing 0 walking False", Game.Do("wait 1"));
        // An arrow pressed while paused still takes effect after resuming.
        Assert.Contains("-4 facing 180 walking True", Play("start", "pause", "left", "pause", "wait 1"));
    }

    [Fact]
    public void ThreeKindsDropFaster()
    {
        Assert.Contains("[]", Play("start", "wait 2.98"));
        // After 9.02 s in all, one of each kind is live, oldest first.
        Assert.Matches(@"\[trash .+ y = 5, .+, trash1 .+, trash2 ", Game.Do("wait 6.04"));
        Assert.All(GameObject.live, t => Assert.InRange(t.transform.position.x, -8.47f, 5.25f));
        Assert.Equal(8.7f, Game.player.i, 3);
        Assert.Matches("trash2 .+, trash ", Game.Do("wait 3.02"));
    }

    [Fact]
    public void CatchingTrashScores()
    {
        Assert.StartsWith("score 1 hearts 3 trash []", Play("start", "wait 3.1", "catch"));
        Assert.True(Game.player.coineffect.isPlaying);
    }

    [Fact]
    public void PauseAndResume()
    {
        Assert.Contains("[] timeScale 0", Play("start", "pause", "wait 5"));
        Assert.Contains("[trash ", Play("start", "pause", "pause", "wait 3.1"));
    }

    [Fact]
    public void ThirdMissEndsTheGame()
    {
        // The miss removes the oldest object, leaving trash1 first, and costs one heart.
        Assert.StartsWith("score 0 hearts 2 trash [trash1", Play("start", "wait 9.1", "miss"));
        Assert.False(Game.ground.heart1);
        Game.Do("miss");
        Assert.True(Game.ground.heart3);
        Assert.Equal("game over, music True", Game.Do("miss"));
    }

    [Fact]
    public void RestartOpensTheGameAgain()
    {
        Game.Load(1);
        Assert.Matches(@"score 0 hearts 3 trash \[] timeScale 0 .+ button True", Game.Do("restart"));
    }

    [Fact]
    public void OnlyTrashCounts()
    {
        Play("start", "wait 3.1");
        // An object retagged away from trash neither scores when caught nor costs a heart when
        // missed, and stays live.
        GameObject.live[0].tag = "rock";
        Game.Do("catch");
        Assert.StartsWith("score 0 hearts 3 trash [trash ", Game.Do("miss"));
    }

    [Fact]
    public void IntervalStopsShrinkingAtThree()
    {
        Play("start");
        Game.player.i = 3.05f;
        Game.Do("wait 9.1");
        Assert.Equal(2.95f, Game.player.i, 3);
    }
}
