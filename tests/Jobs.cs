/*
 * Drives the example game through scripted commands and checks its printed lines, with one test
 * per game feature. Most tests pass Runs.Example a PlayerPrefs text, a scene and commands such as
 * tap, wait, enter, hit, show and pref. They then pick out one object's lines with Shown, or count
 * exact lines with Count. The assertions match the printed text itself, so the two-decimal
 * formatting of positions, quaternions and colours is part of what is checked. Two tests use
 * InProcess instead, to send messages or call a purchase callback that no command reaches.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Runs;

/// <summary>
/// One test for each job of the game, played from the example.
/// </summary>
public class Jobs
{
    /// <summary>
    /// These are the printed forms of the cube's colours. The first test expects taps to step
    /// through them in this order and wrap around, so reordering them changes what it checks.
    /// </summary>
    const string Blue = "RGBA(0.21, 0.66, 0.98, 1.00)";
    const string Green = "RGBA(0.19, 0.73, 0.16, 1.00)";
    const string Orange = "RGBA(1.00, 0.70, 0.00, 1.00)";
    const string Purple = "RGBA(0.74, 0.23, 0.67, 1.00)";

    [Fact]
    public void TapsSteerThroughTheDirectionsAndAStoppedCubeGoesOn()
    {
        // Each tap is followed by a 0.2 s wait because Rules shows that taps within a fifth of a
        // second are ignored. The last tap comes after hitting CubeStopper, so the sixth colour
        // proves that a stopped cube still answers a tap.
        string output = Example("", "Stage1", "tap", "show MainCube", "wait 0.2", "tap", "show MainCube", "wait 0.2",
            "tap", "show MainCube", "wait 0.2", "tap", "show MainCube", "wait 0.2", "tap", "show MainCube",
            "hit CubeStopper", "wait 0.2", "tap", "show MainCube");
        // Taps one to five give Blue, Green, Orange, Purple and Blue, so the cycle has length four
        // and the sixth tap goes on to Green.
        string[] colours = { Blue, Green, Orange, Purple, Blue, Green };
        string[] shown = Shown(output, "MainCube");
        for (int i = 0; i < colours.Length; i++)
        {
            Assert.Contains($"colour {colours[i]}", shown[i]);
        }
        // Six taps must give six sound14 lines, so no tap is dropped, including the one after the
        // stop.
        Assert.Equal(6, Count(output, "sound: sound14"));
    }

    [Fact]
    public void EachRollTurnsTheCubeOverItsEdgeOneLengthInItsDirection()
    {
        // After each tap the cube hits and leaves CubeStopper, so it stops after one roll before
        // the next tap. The first show, at 0.05 s, catches the roll mid-turn.
        string output = Example("", "Stage1", "tap", "wait 0.05", "show MainCube", "wait 0.05", "hit CubeStopper", "part CubeStopper", "show MainCube", "wait 0.1",
            "tap", "wait 0.1", "hit CubeStopper", "part CubeStopper", "show MainCube", "wait 0.1",
            "tap", "wait 0.1", "hit CubeStopper", "part CubeStopper", "show MainCube", "wait 0.1",
            "tap", "wait 0.1", "hit CubeStopper", "part CubeStopper", "show MainCube");
        // Four frames at 14 degrees make 56 degrees, and a turn about -z stores -sin(28°) ≈ -0.47
        // and cos(28°) ≈ 0.88, which is what the next check matches.
        string[] shown = Shown(output, "MainCube");
        // Four frames of 14 degrees about -z.
        Assert.Contains("rotation (0.00, 0.00, -0.47, 0.88)", shown[0]);
        // After a full roll the cube sits one length along +x at resting height 0.5, turned 90
        // degrees, and -sin(45°) and cos(45°) both round to 0.71.
        Assert.StartsWith("MainCube: position (1.00, 0.50, 0.00), rotation (0.00, 0.00, -0.71, 0.71)", shown[1]);
        // The next rolls go -z, then -x, then +z, tracing a unit square back to the start.
        Assert.StartsWith("MainCube: position (1.00, 0.50, -1.00)", shown[2]);
        Assert.StartsWith("MainCube: position (0.00, 0.50, -1.00)", shown[3]);
        Assert.StartsWith("MainCube: position (0.00, 0.50, 0.00)", shown[4]);
        // There is one sound04 for each of the four rolls.
        Assert.Equal(4, Count(output, "sound: sound04"));
    }

    [Fact]
    public void AWallHoldsTheCubeUntilItLeaves()
    {
        // The cube enters Kabe01 before the tap, so 0.5 s later it has not left the start. Once it
        // exits, 0.1 s is enough for it to reach (1, 0.5, 0).
        string output = Example("", "Stage1", "enter Kabe01", "tap", "wait 0.5", "show MainCube", "exit Kabe01", "wait 0.1", "show MainCube");
        string[] shown = Shown(output, "MainCube");
        Assert.StartsWith("MainCube: position (0.00, 0.50, 0.00)", shown[0]);
        Assert.StartsWith("MainCube: position (1.00, 0.50, 0.00)", shown[1]);
    }

    [Fact]
    public void StoppersStopTheCubeAfterItsRoll()
    {
        // CubeStopper2 is entered during the first roll and stops the cube at (1, 0.5, 0). The
        // second tap rolls it toward -z until CubeStopper stops it one length on.
        string output = Example("", "Stage1", "tap", "enter CubeStopper2", "wait 0.2", "show MainCube", "tap", "hit CubeStopper", "wait 0.2", "show MainCube");
        string[] shown = Shown(output, "MainCube");
        Assert.StartsWith("MainCube: position (1.00, 0.50, 0.00)", shown[0]);
        Assert.StartsWith("MainCube: position (1.00, 0.50, -1.00)", shown[1]);
        // Two stoppers are met, but sound08 is printed only once.
        Assert.Equal(1, Count(output, "sound: sound08"));
    }

    [Fact]
    public void GemsLightTheNextStarRiseFadeAndGo()
    {
        // Entering the first gem lights star01r at once. At 0.3 s the gem has risen and faded, and
        // by 1.0 s its root object is gone. A second gem then lights star02r and leaves star03r
        // unlit.
        string output = Example("", "Stage1", "enter Houseki01", "show star01r", "wait 0.3", "show Houseki01", "wait 0.7", "show HousekiRoot01",
            "enter Houseki02", "show star02r", "show star03r");
        Assert.Equal(2, Count(output, "sound: sound06"));
        Assert.Contains("sprite Starpika", Shown(output, "star01r")[0]);
        Assert.Contains("animator star01r: Highlighted", output);
        Assert.Contains("animator star01r: Normal", output);
        // Only the gem's x and the first digit of its y are pinned, so the rise is checked loosely
        // while its alpha must be exactly 0.62.
        Assert.StartsWith("Houseki01: position (2.00, 3.", Shown(output, "Houseki01")[0]);
        Assert.Contains("colour RGBA(1.00, 1.00, 1.00, 0.62)", Shown(output, "Houseki01")[0]);
        Assert.Contains("no object HousekiRoot01", output);
        Assert.Contains("sprite Starpika", Shown(output, "star02r")[0]);
        // The appended comma lets "sprite Star," match the plain Star sprite whether or not it is
        // the last field, but never match Starpika.
        Assert.Contains("sprite Star,", Shown(output, "star03r")[0] + ",");
    }

    [Fact]
    public void TheGoalStopsTheCubeSavesTheGemsAndShowsTheClearScreen()
    {
        // One gem is taken, one tap is made and the goal is entered. The clear canvas is disabled
        // at first, enabled by 1.2 s and fully opaque by 2.7 s.
        string output = Example("", "Stage1", "enter Houseki01", "tap", "enter Goal", "show Goaleffect01(Clone)", "show CanvasClear", "wait 1.2", "show CanvasClear",
            "wait 1.5", "show CanvasClear", "show star01", "show star02", "show MainCube", "show GoalFlug", "pref Stage1", "pref ReviewCT");
        Assert.Contains("sound: sound03", output);
        // The effect clone shares x 8 and z -8 with GoalFlug while the cube is at (1, 0.5, 0), so
        // the effect is placed at the goal rather than at the cube.
        Assert.StartsWith("Goaleffect01(Clone): position (8.00, 1.75, -8.00)", Shown(output, "Goaleffect01(Clone)")[0]);
        string[] canvas = Shown(output, "CanvasClear");
        Assert.Contains("canvas disabled", canvas[0]);
        Assert.Contains("canvas enabled", canvas[1]);
        Assert.Contains("group alpha 1.00", canvas[2]);
        Assert.Contains("sprite Starpika", Shown(output, "star01")[0]);
        Assert.Contains("sprite Star,", Shown(output, "star02")[0] + ",");
        Assert.Equal(1, Count(output, "sound: sound07"));
        // The tap rolled the cube one length, and entering Goal left it there instead of letting
        // it roll on.
        Assert.StartsWith("MainCube: position (1.00, 0.50, 0.00)", Shown(output, "MainCube")[0]);
        Assert.StartsWith("GoalFlug: position (8.00, 1.05, -8.00)", Shown(output, "GoalFlug")[0]);
        // Stage1 saves 1, the single gem taken, and ReviewCT counts this first clear. The two pref
        // commands print consecutive lines.
        Assert.Contains("Stage1 = 1\nReviewCT = 1", output);
    }

    [Fact]
    public void TheCameraFollowsAndAFallIsReportedOnce()
    {
        // The camera is first shown with the cube at (3, 0.5, 2), at an offset of (-9.5, 13.5,
        // -9.5). After the cube drops to y -1.5 and then to -3, the camera stays where it was.
        string output = Example("", "Stage1", "move MainCube 3 0.5 2", "show Camera", "move MainCube 3 -1.5 2", "move MainCube 5 -3 5", "tap", "wait 1.2",
            "show Camera", "show MainCube", "show CanvasRakka", "pref AdViewCT");
        string[] camera = Shown(output, "Camera");
        Assert.StartsWith("Camera: position (-6.50, 14.00, -7.50)", camera[0]);
        Assert.Equal(camera[0], camera[1]);
        // Two moves below the floor report only one fall.
        Assert.Equal(1, Count(output, "sound: sound05"));
        // The tap after the fall produces no roll sound.
        Assert.DoesNotContain("sound: sound04", output);
        Assert.StartsWith("MainCube: position (5.00, -3.00, 5.00)", Shown(output, "MainCube")[0]);
        Assert.Contains(", -0.02), constraints", Shown(output, "MainCube")[0]);
        Assert.Contains("canvas enabled, group alpha 1.00", Shown(output, "CanvasRakka")[0]);
        // AdViewCT counts this fall, and Rules shows that the eighth fall brings an interstitial.
        Assert.Contains("AdViewCT = 1", output);
    }

    [Fact]
    public void AJumpMutesTheRollAndLocksTapsUntilTheLanding()
    {
        // The jump starts 0.25 s into the first roll. A tap during the jump must print neither
        // sound14 nor sound04, while a tap after hitting Chakuchi prints both.
        string output = Example("", "Stage1", "tap", "wait 0.25", "enter Bakuhatsu01", "show Explosion01(Clone)", "wait 0.5", "tap", "show MainCube",
            "hit Chakuchi", "tap", "wait 0.2");
        Assert.StartsWith("Explosion01(Clone): position (2.00, 0.00, 0.00)", Shown(output, "Explosion01(Clone)")[0]);
        // The first MainCube line is the show after the in-air tap, so the slice from sound02 to
        // it covers the jump and the ignored tap.
        int landing = output.IndexOf("MainCube:");
        string jumping = output[output.IndexOf("sound: sound02")..landing];
        Assert.DoesNotContain("sound04", jumping);
        Assert.DoesNotContain("sound14", jumping);
        Assert.Contains("sound: sound14", output[landing..]);
        Assert.Contains("sound: sound04", output[landing..]);
    }

    [Fact]
    public void SpeedPadsChangeTheRollByThreeDegreesAFrameAndGo()
    {
        // Both runs enter a pad before the tap. Three frames of 17 degrees make 51°, giving
        // -sin(25.5°) ≈ -0.43 and cos ≈ 0.90. Three frames of 11 degrees make 33°, giving
        // -sin(16.5°) ≈ -0.28 and cos ≈ 0.96.
        string faster = Example("", "Stage1", "enter SpeedUp", "tap", "wait 0.033", "show MainCube", "wait 1", "show SpeedUp");
        string slower = Example("", "Stage1", "enter SpeedDown", "tap", "wait 0.033", "show MainCube");
        // Three frames of 17 and of 11 degrees.
        Assert.Contains("rotation (0.00, 0.00, -0.43, 0.90)", Shown(faster, "MainCube")[0]);
        Assert.Contains("rotation (0.00, 0.00, -0.28, 0.96)", Shown(slower, "MainCube")[0]);
        Assert.Contains("sound: sound10", faster);
        Assert.Contains("sound: sound11", slower);
        // The speed-up pad is gone one second after use.
        Assert.Contains("no object SpeedUp", faster);
    }

    [Fact]
    public void TheFallingFloorIsReleasedFadesAndGoes()
    {
        // Hitting the floor prints sound09 and leaves it frozen. Within 0.1 s its constraints are
        // released while it is still opaque, by 0.6 s it has faded to 0.96 alpha, and by 1.1 s it
        // is gone.
        string output = Example("", "Stage1", "hit Ochibashi", "show Ochibashi", "wait 0.1", "show Ochibashi", "wait 0.5", "show Ochibashi", "wait 0.5", "show Ochibashi");
        string[] shown = Shown(output, "Ochibashi");
        Assert.Contains("sound: sound09", output);
        Assert.Contains("constraints FreezeAll", shown[0]);
        Assert.Contains("RGBA(1.00, 1.00, 1.00, 1.00), constraints None", shown[1]);
        Assert.Contains("RGBA(1.00, 1.00, 1.00, 0.96)", shown[2]);
        Assert.Contains("no object Ochibashi", output);
    }

    [Fact]
    public void TheFitterRollsWithTheCube()
    {
        // After hitting Fitter, one tap and 0.1 s leave Fitter parented to the cube at (1, -0.5,
        // 1).
        string output = Example("", "Stage1", "hit Fitter", "tap", "wait 0.1", "show Fitter");
        Assert.Contains("sound: sound12", output);
        Assert.StartsWith("Fitter: position (1.00, -0.50, 1.00)", Shown(output, "Fitter")[0]);
        // EndsWith requires the parent to be the last field printed.
        Assert.EndsWith("parent MainCube", Shown(output, "Fitter")[0]);
    }

    [Fact]
    public void TheShadowStaysHalfAboveTheCube()
    {
        // With the cube moved to (3, 2, 1), the shadow keeps the same x and z and sits 0.5 higher.
        string output = Example("", "Stage1", "move MainCube 3 2 1", "show Shadow");
        Assert.StartsWith("Shadow: position (3.00, 2.50, 1.00)", Shown(output, "Shadow")[0]);
    }

    [Fact]
    public void EffectsSpinStretchFadeAndGoInTime()
    {
        // Times count from scene load: Pre001 at 0.5 s, Houseki01 at 1.0 s, Pre001 again at 1.7 s,
        // and OBJDeleter at 2.9 s and 3.1 s. For Houseki01, 61 frames at 1.5 degrees make 91.5°,
        // and sin(45.75°) ≈ 0.72 with cos ≈ 0.70 give the checked y and w.
        string output = Example("", "Stage1", "wait 0.5", "show Pre001", "wait 0.5", "show Houseki01", "wait 0.7", "show Pre001",
            "wait 1.2", "show OBJDeleter", "wait 0.2", "show OBJDeleter");
        // At 0.5 s Pre001 is stretched tenfold on y and faded to 0.69 alpha.
        Assert.Contains("scale (1.00, 10.00, 1.00), colour RGBA(1.00, 1.00, 1.00, 0.69)", Shown(output, "Pre001")[0]);
        // Single holds because showing a missing object prints "no object Pre001" rather than a
        // "Pre001: " line.
        Assert.Single(Shown(output, "Pre001"));
        Assert.Contains("no object Pre001", output);
        // 61 frames of 1.5 degrees about y.
        Assert.Contains("rotation (0.00, 0.72, 0.00, 0.70)", Shown(output, "Houseki01")[0]);
        // OBJDeleter is present at 2.9 s and gone by 3.1 s.
        Assert.Single(Shown(output, "OBJDeleter"));
        Assert.Contains("no object OBJDeleter", output);
    }

    [Fact]
    public void HintsFadeOnTheFirstPressAndOnTheirTriggers()
    {
        // The navigation hint is opaque at first and transparent 2 s after the first tap. Two
        // seconds after entering navisc01, navinavi02 is opaque, and two seconds after navisc02 it
        // is transparent. Each trigger is removed once entered.
        string output = Example("", "Stage1", "show navigation", "tap", "wait 2", "show navigation", "enter navisc01", "wait 2", "show navinavi02", "show navisc01",
            "enter navisc02", "wait 2", "show navinavi02", "show navisc02");
        Assert.Contains("RGBA(1.00, 1.00, 1.00, 1.00)", Shown(output, "navigation")[0]);
        Assert.Contains("RGBA(1.00, 1.00, 1.00, 0.00)", Shown(output, "navigation")[1]);
        Assert.Contains("RGBA(1.00, 1.00, 1.00, 1.00)", Shown(output, "navinavi02")[0]);
        Assert.Contains("RGBA(1.00, 1.00, 1.00, 0.00)", Shown(output, "navinavi02")[1]);
        Assert.Contains("no object navisc01", output);
        Assert.Contains("no object navisc02", output);
    }

    [Fact]
    public void EachSoundEffectPlaysItsClip()
    {
        // The SE_ messages are sent straight to SoundManegers, which no command does, so this test
        // runs in process.
        string output = InProcess(() =>
        {
            Scenes.Load("Stage1");
            GameObject sounds = GameObject.Find("SoundManegers");
            for (int i = 1; i <= 25; i++)
            {
                // D3 pads the message name to three digits while the expected line uses two; for
                // example, i = 7 sends SE_007 and expects "sound: sound07".
                sounds.SendMessage($"SE_{i:D3}");
            }
            sounds.SendMessage("SE_stopper");
        });
        var played = Enumerable.Range(1, 25).Select(i => $"sound: sound{i:D2}").Append("sound: stopped");
        // Comparing the whole filtered sequence checks the order and that no extra sound lines
        // appear.
        Assert.Equal(played, output.Split('\n').Where(l => l.StartsWith("sound: ")));
    }

    [Fact]
    public void OneCommonsLoadsTheAdsAndTheBannerFollowsDisableAds()
    {
        // Loading Stage2 must not load either ad again. The banner is shown before the
        // interstitial loads, then the commands hide it and show it.
        string output = Example("", "Stage1", "load Stage2", "banner hide", "banner show");
        Assert.Equal(1, Count(output, "ad: banner loaded"));
        Assert.Equal(1, Count(output, "ad: interstitial loaded"));
        Assert.Contains("ad: banner shown\nad: interstitial loaded\nad: banner hidden\nad: banner shown\n", output);
        // With DisableAds=1, a request to show the banner hides it instead.
        string disabled = Example("DisableAds=1", "Stage1", "banner show");
        Assert.Contains("ad: banner hidden", disabled);
        Assert.DoesNotContain("ad: banner shown", disabled);
    }

    [Fact]
    public void TheRemoveAdsOfferFailsUnpaidAndGoesOncePaid()
    {
        // Buying without payment prints "store: not paid" and sound01, and leaves both MoneyPlus
        // and DisableAds 0 in place.
        string unpaid = Example("", "Stage1", "buy", "show MoneyPlus", "pref DisableAds");
        Assert.Contains("store: not paid\nsound: sound01\nMoneyPlus: ", unpaid);
        Assert.Contains("DisableAds = 0", unpaid);
        // If ads are already disabled at start, the offer is absent.
        Assert.Contains("no object MoneyPlus", Example("DisableAds=1", "Stage1", "show MoneyPlus"));
        string paid = InProcess(() =>
        {
            Commands.Run("load Stage1");
            // PurchaseComplete is called directly, which no command does. It hides the banner, and
            // MoneyPlus is gone within 0.1 s.
            GameObject.Find("MoneyPlus").GetComponent<MoneyPlus>().PurchaseComplete();
            Commands.Run("show MoneyPlus");
            Commands.Run("wait 0.1");
            Commands.Run("show MoneyPlus");
        });
        Assert.Contains("sound: sound01\nad: banner hidden\nMoneyPlus: ", paid);
        Assert.EndsWith("no object MoneyPlus\n", paid);
        // InProcess deleted all PlayerPrefs before play, so this 1 is not left over from an
        // earlier run.
        Assert.Equal(1, PlayerPrefs.GetInt("DisableAds"));
    }

    [Fact]
    public void TheEndingAddsUpTheBestGemCountsOfTheStages()
    {
        // The scene starts on Ending with five saved stage records, and Endegg's text must read
        // 12.
        string output = Example("Stage1=5\nStage2=10\nStage3=5\nStage15=2\nStage16=4", "Ending", "show Endegg");
        Assert.Contains("sound: sound13", output);
        Assert.EndsWith("text 12", Shown(output, "Endegg")[0]);
    }

    [Fact]
    public void SharesTheirTextAndUrl()
    {
        // The first share text contains " complete !! " and the titled one starts with "Cube
        // rolling App". Each is a quoted text followed by a URL ending in .html on the same line.
        string output = Example("", "Ending", "share", "share title");
        Assert.Matches("share: \".* complete !! .*\" \\S+\\.html\n", output);
        Assert.Matches("share: \"Cube rolling App .*\" \\S+\\.html\n", output);
    }
}
