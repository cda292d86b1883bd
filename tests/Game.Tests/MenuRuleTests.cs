using System;
using System.Reflection;
using DebugStuff;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

/// <summary>
/// The rules the camera and debug jobs rest on, in process: the mouse wheel's scroll and zoom
/// limits, and the log that ConsoleToGUI keeps.
/// </summary>
public class MenuRuleTests : IDisposable
{
    public void Dispose()
    {
        GameController.isAscending = false;
        Input.SetAxis("Mouse ScrollWheel", 0);
        GameController.camHandler = null;
        PlayerLoop.Reset();
    }

    [Fact]
    public void WheelScrollsWithinBoundsAndAfterZZoomsWithinLimits()
    {
        GameObject events = new GameObject("EventSystem");
        events.AddComponent<EventSystem>();
        events.AddComponent<StandaloneInputModuleV2>();
        CameraHandler rig = new GameObject("Rig").AddComponent<CameraHandler>();
        rig.enabled = false;
        rig.offsetTransform = new GameObject("Offset").transform;
        rig.offsetTransform.SetParent(rig.transform, false);
        rig.FocalDist = 60;
        GameController.camHandler = rig;
        GameView view = new GameObject("View").AddComponent<GameView>();
        view.allowPan = true;
        view.allowMouseScroll = true;
        view.BoundsZ = new float[] { -5, 10 };

        // The wheel scrolls up by 4 a frame, to the upper bound.
        Input.SetAxis("Mouse ScrollWheel", 1);
        PlayerLoop.Step();
        Assert.Equal(4, rig.transform.position.y, 3);
        PlayerLoop.Run(0.2f);
        Assert.Equal(10, rig.transform.position.y, 3);
        Assert.Equal(60, rig.FocalDist, 3);

        // Z turns the wheel to zoom: 4.6 closer a frame, down to minZoom, and out to maxZoom.
        Input.SetAxis("Mouse ScrollWheel", 0);
        Input.PressKey(KeyCode.Z);
        PlayerLoop.Step();
        Input.SetAxis("Mouse ScrollWheel", 1);
        PlayerLoop.Step();
        Assert.Equal(55.4f, rig.FocalDist, 3);
        PlayerLoop.Run(0.2f);
        Assert.Equal(view.minZoom, rig.FocalDist);
        Input.SetAxis("Mouse ScrollWheel", -1);
        PlayerLoop.Run(1f);
        Assert.Equal(view.maxZoom, rig.FocalDist);
        Assert.Equal(10, rig.transform.position.y, 3);

        // Z again: back to scrolling (the setting is shared by every view).
        Input.SetAxis("Mouse ScrollWheel", 0);
        Input.PressKey(KeyCode.Z);
        PlayerLoop.Step();
        Input.SetAxis("Mouse ScrollWheel", -1);
        PlayerLoop.Step();
        Assert.Equal(6, rig.transform.position.y, 3);
        Assert.Equal(view.maxZoom, rig.FocalDist);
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
        PlayerLoop.Run(2.1f);
        Assert.Equal(Vector3.one, talk.ball.transform.localScale);
        Assert.True(talk.ballRa.speed > 0);

        GameController.isAscending = true;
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
    public void ConsoleKeepsTheNewestLogFirstAndTrimsPast5000()
    {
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
            Assert.Equal(4000, kept.Length);
            Assert.StartsWith("xxx", kept);

            console.enabled = false;
            UnityEngine.Debug.Log("not kept");
            Assert.Equal(kept, log.GetValue(null));
        }
        finally
        {
            log.SetValue(null, "");
        }
    }
}
