/*
 * Checks the edge rules behind the jobs: the tap debounce, walls and stoppers that act in one
 * direction only, how a goal updates a stage record, and the counters that trigger a store review
 * and an interstitial. Each test runs the example through Runs.Example and reads its printed
 * lines.
 */
using System.Linq;
using Xunit;
using static Runs;

/// <summary>
/// The rules and error paths that the jobs rest on.
/// </summary>
public class Rules
{
    [Fact]
    public void TapsWithinAFifthOfASecondAreIgnored()
    {
        // The second tap comes 0.15 s after the first and is dropped, so there is one sound14 and
        // the cube keeps the first colour, Blue.
        string output = Example("", "Stage1", "tap", "wait 0.15", "tap", "show MainCube");
        Assert.Equal(1, Count(output, "sound: sound14"));
        Assert.Contains("colour RGBA(0.21, 0.66, 0.98, 1.00)", Shown(output, "MainCube")[0]);
    }

    [Fact]
    public void WallsAndDirectedStoppersActOnlyOnTheirOwnDirection()
    {
        // Unlike Kabe01, Kabe02 does not hold the cube on its first roll toward +x.
        string wall = Example("", "Stage1", "enter Kabe02", "tap", "wait 0.1", "show MainCube");
        Assert.StartsWith("MainCube: position (1.00, 0.50, 0.00)", Shown(wall, "MainCube")[0]);
        // CubeStopper2, entered during the second roll toward -z, does not stop the cube: no
        // sound08 is printed and the cube moves between the two shows.
        string stopper = Example("", "Stage1", "tap", "wait 0.2", "tap", "enter CubeStopper2", "wait 0.2", "show MainCube", "wait 0.2", "show MainCube");
        Assert.DoesNotContain("sound: sound08", stopper);
        Assert.NotEqual(Shown(stopper, "MainCube")[0], Shown(stopper, "MainCube")[1]);
    }

    [Fact]
    public void AGoalNeverLowersARecordAndASavedTenGivesWayToGems()
    {
        // Stage1 keeps its 3 although only one gem is taken. Stage2's saved 10 is replaced by 1.
        // Stage3, cleared with no gems, saves 10, and Stage4 keeps its 2.
        string output = Example("Stage1=3\nStage2=10\nStage4=2", "Stage1", "enter Houseki01", "enter Goal", "load Stage2", "enter Houseki01", "enter Goal",
            "load Stage3", "enter Goal", "load Stage4", "enter Goal", "pref Stage1", "pref Stage2", "pref Stage3", "pref Stage4");
        Assert.Contains("Stage1 = 3\nStage2 = 1\nStage3 = 10\nStage4 = 2\n", output);
    }

    [Fact]
    public void TheTenthClearAsksForAStoreReview()
    {
        // Each clear waits 1.6 s after the goal before reloading the stage.
        string[] clear = { "enter Goal", "wait 1.6", "load Stage1" };
        string output = Example("", "Stage1", Enumerable.Repeat(clear, 9).SelectMany(c => c).Concat(new[] { "pref ReviewCT" }).Concat(clear).ToArray());
        // The pref line after nine clears splits the output: no device line appears before it, and
        // a store review request appears after the tenth clear.
        int ninth = output.IndexOf("ReviewCT = 9");
        Assert.DoesNotContain("device:", output[..ninth]);
        Assert.Contains("device: store review requested", output[ninth..]);
    }

    [Fact]
    public void TheEighthFallShowsAnInterstitialUnlessAdsAreDisabled()
    {
        string[] fall = { "move MainCube 0 -2 0", "load Stage1" };
        // The counter reads 7 after seven falls, and the eighth fall shows an interstitial and
        // resets the counter to 0.
        string[] commands = Enumerable.Repeat(fall, 7).SelectMany(c => c).Concat(new[] { "pref AdViewCT" }).Concat(fall).Append("pref AdViewCT").ToArray();
        string output = Example("", "Stage1", commands);
        int seventh = output.IndexOf("AdViewCT = 7");
        Assert.DoesNotContain("ad: interstitial shown", output[..seventh]);
        // After it is shown, the interstitial is closed, destroyed and replaced by a freshly
        // loaded one.
        Assert.Contains("ad: interstitial shown\nad: interstitial closed\nad: interstitial destroyed\nad: interstitial loaded\n", output[seventh..]);
        Assert.EndsWith("AdViewCT = 0\n", output);
        // The same eight falls with DisableAds=1 show no interstitial.
        Assert.DoesNotContain("ad: interstitial shown", Example("DisableAds=1", "Stage1", commands));
    }
}
