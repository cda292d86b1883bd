/*
 * Each test builds bare GameObjects and checks transforms, a private static log or printed output,
 * most of them after driving the objects with PlayerLoop.Run for a number of seconds. Dispose runs
 * after every test and clears the static GameController fields and PlayerLoop, which would
 * otherwise carry into the next test. The purchase test instead feeds typed commands to
 * Program.Run and captures the Console output.
 */
using System;
using System.IO;
using System.Reflection;
using DebugStuff;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

/// <summary>
/// The rules the scene's moving parts, the debug job and the purchases rest on, in process:
/// BallTalk's pulse, the camera's wheel and shake, the log that ConsoleToGUI keeps and the gems a
/// paid purchase grants.
/// </summary>
public class MenuRuleTests : IDisposable
{
    public void Dispose()
    {
        GameController.isAscending = false;
        GameController.camHandler = null;
        PlayerLoop.Reset();
    }

    [Fact]
    public void BallTalkPulsesEveryFourSecondsOnlyDuringAscension()
    {
        BallTalk talk = new GameObject("BallTalk").AddComponent<BallTalk>();
        talk.ball = new GameObject("Ball");
        talk.ballRa = talk.ball.AddComponent<RotationAxis>();
        talk.wire = new GameObject("Wire");
        talk.colors = new[] { Color.cyan };
        talk.colWires = new[] { Color.white };
        // Before ascension the ball keeps its unit scale over 2.1 seconds, while its RotationAxis
        // speed has been made positive.
        PlayerLoop.Run(2.1f);
        Assert.Equal(Vector3.one, talk.ball.transform.localScale);
        Assert.True(talk.ballRa.speed > 0);

        GameController.isAscending = true;
        // The 2.1 seconds spent before isAscending was set must not count: 3.9 seconds more (6.0
        // in all) still gives no pulse, and 0.2 beyond that (4.1 since ascending) does.
        PlayerLoop.Run(3.9f);
        Assert.Equal(Vector3.one, talk.ball.transform.localScale);
        PlayerLoop.Run(0.2f);
        Assert.True(talk.ball.transform.localScale.x > 1.1f);
        PlayerLoop.Run(0.2f);
        Assert.True(talk.wire.transform.localScale.x > 1.3f);
        PlayerLoop.Run(1f);
        Assert.Equal(1, talk.ball.transform.localScale.x, 3);
        Assert.Equal(1, talk.wire.transform.localScale.x, 3);
    }

    [Fact]
    public void TheWheelAndTheShakeMoveTheCameraFromItsOwnPlace()
    {
        CameraHandler rig = new GameObject("CameraRig").AddComponent<CameraHandler>();
        rig.transform.position = new Vector3(10, 20, -50);
        GameController.camHandler = rig;
        GameView view = new GameObject("Tree").AddComponent<GameView>();
        view.BoundsX = new float[] { -20, 220 };
        view.BoundsZ = new float[] { -20, 120 };
        view.ScrollCamera(new Vector2(0, 1), 4);
        // A scroll of (0, 1) with 4 lifts the rig by 4 on y, from 20 to 24; Assert.Equal goes
        // through Vector3.Equals, so the match must be exact, not the approximate ==.
        Assert.Equal(new Vector3(10, 24, -50), rig.transform.position);

        // A shake stays within its magnitude of the camera's place, and one started during another
        // still ends where the camera was.
        GameObject camera = new GameObject("Main Camera");
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>().transform.position = new Vector3(10, 24, -50);
        PeriodicShake shake = camera.AddComponent<PeriodicShake>();
        shake.PlayShake();
        PlayerLoop.Run(0.2f);
        // The lower bound 0.0001 proves the camera did move.
        Assert.InRange(Vector3.Distance(new Vector3(10, 24, -50), camera.transform.position), 0.0001f, 0.15f);
        shake.PlayShake();
        PlayerLoop.Run(1f);
        // Exact equality again: after the overlapping shakes the camera is back at (10, 24, -50),
        // not at a point the second shake started from.
        Assert.Equal(new Vector3(10, 24, -50), camera.transform.position);
    }

    [Fact]
    public void ConsoleKeepsTheNewestLogFirstAndTrimsPast5000()
    {
        // myLog is a private static string, so it carries over between tests; it is cleared before
        // and after this test.
        FieldInfo log = typeof(ConsoleToGUI).GetField("myLog", BindingFlags.NonPublic | BindingFlags.Static);
        log.SetValue(null, "");
        ConsoleToGUI console = new GameObject("Console").AddComponent<ConsoleToGUI>();
        try
        {
            UnityEngine.Debug.Log("first");
            UnityEngine.Debug.Log("second");
            Assert.Equal("second\nfirst\n", log.GetValue(null));

            UnityEngine.Debug.Log(new string('x', 4990));
            string kept = (string)log.GetValue(null);
            // The 4990 x's plus a newline make 4991 characters ahead of the 13 of
            // "second\nfirst\n", 5004 in all, past 5000, so the log is cut to 4000 characters
            // starting with the newest message.
            Assert.Equal(4000, kept.Length);
            Assert.StartsWith("xxx", kept);

            // Once the component is disabled, a log line leaves myLog as it was.
            console.enabled = false;
            UnityEngine.Debug.Log("not kept");
            Assert.Equal(kept, log.GetValue(null));
        }
        finally
        {
            log.SetValue(null, "");
        }
    }

    [Fact]
    public void APaidPackGrantsItsGemsAndAnUnpaidOneNothing()
    {
        string saved = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        try
        {
            Environment.SetEnvironmentVariable("GAME_DATA_DIR", HostRun.NewDataDir());
            Console.SetOut(output);
            // Only consumable300 is marked paid, so the later consumable600 purchase is declined.
            StoreStandIn.MarkPaid("consumable300");
            Program.Run(new StringReader("click Game/Views/Intro/BtnStart\nwait 10\nclick Game/UI/Debug/BtnShowHide\n"
                + "click Game/UI/Debug/View/BtnBuy300\nwait 1\nshow\nclick Game/UI/Debug/View/BtnBuy600\nwait 1\nshow"));
        }
        finally
        {
            Console.SetOut(console);
            Environment.SetEnvironmentVariable("GAME_DATA_DIR", saved);
        }
        // Splitting at "> show" gives three parts: output up to the first show, between the two
        // shows, and after the second; gems at 150 in both later parts shows the declined pack
        // added nothing.
        string[] shows = output.ToString().Split("> show");
        Assert.Contains("ProcessPurchase: PASS. Product: 'consumable300'", shows[0]);
        Assert.Contains("| gems 150 |", shows[1]);
        Assert.Contains("OnPurchaseFailed: FAIL. Product: 'consumable600', PurchaseFailureReason: PaymentDeclined", shows[1]);
        Assert.Contains("| gems 150 |", shows[2]);
    }
}
