/*
 * Runs each test on a fresh Play, because xUnit builds a new JobTests instance for every fact and
 * this field initializer rebuilds the scene. Each test types lines as a player would and checks
 * the returned text report for spinning pick-ups, driving and turning, wall hits, bump and pick-up
 * counts, and the win text.
 */
using UnityEngine;
using Xunit;

public class JobTests
{
    Play play = new();

    /// <summary>
    /// Feeds every line to the same Play in order and keeps only the last report.
    /// </summary>
    string Step(params string[] lines) => System.Array.ConvertAll(lines, play.Step)[^1];

    [Fact]
    public void PickUpsSpin() => Assert.Contains("<0.26, 0.00, 0.97>", Step("wait 49", "look PickUp3"));

    [Fact]
    public void Drive() => Assert.Contains("<0.00, 0.00, 5.00>", Step("w 50", "s 25"));

    [Fact]
    public void Turn() => Assert.Contains("<10.00, 0.00, 0.00> heading <1.00, 0.00, 0.00>", Step("d", "w 10", "a", "wait 20", "w 50"));

    [Fact]
    public void WallsMarkAHit()
    {
        Assert.Matches(@"Wall1 \(Hit\).*<0.10, 0.10, 0.10>$", Step("hit Wall1"));
        // The Play constructor creates the Player first, so index 0 is the Player; retagging it
        // changes how the next wall reacts.
        Scene.objects[0].tag = "Ball";
        Assert.Matches(@"Wall2 \(Untagged\).*<1.00, 1.00, 1.00>$", Step("hit Wall2"));
    }

    [Fact]
    public void CountBumps() => Assert.StartsWith("Bumps: 1,", Step("hit Wall1", "hit Wall1", "hit Field"));

    [Fact]
    public void CollectPickUps()
    {
        Assert.Matches(@"(?s)Pick-ups: 1,.*<0.75, 0.75, 0.75>$", Step("take PickUp1"));
        Assert.EndsWith("no PickUp1 in the scene", Step("wait 20", "look PickUp1"));
    }

    [Fact]
    public void Win()
    {
        Assert.StartsWith("Bumps: 0, Pick-ups: 0, win text hidden", Step("wait"));
        // Takes 11 of the 12 pick-ups, one short of the total, so the win text must still be
        // hidden.
        for (int i = 1; i < 12; i++) play.Step("take PickUp" + i);
        Assert.Contains("hidden", Step("hit Field"));
        Assert.Contains("12, win text shows", Step("take PickUp12", "hit Field"));
    }
}
