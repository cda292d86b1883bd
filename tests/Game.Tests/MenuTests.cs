/*
 * Drives the game through HostRun, which takes a list of commands (click, wait, key, drag, scroll,
 * type, screen, show, scene) and returns the host's console text, and asserts on that text. Each
 * test starts from a new data directory or a prepared save, so nothing carries over between runs.
 * Scene paths are built by joining the prefixes below with widget names; a second instance of a
 * prefab shows up as (Clone)#1. Where several snapshots matter, the output is split on the echoed
 * "> show", so segment 0 is everything before the first show and segment n is the nth snapshot.
 * The feedback test also makes a self-signed certificate and runs a local SMTP server, using the
 * port, wait and process helpers at the end.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// The menus, outside services, camera, debug panel and moving parts, through the host.
/// </summary>
public class MenuTests
{
    /// <summary>
    /// A whole command rather than a path: it presses the intro's start button, and every game test
    /// follows it with "wait 10" before using the HUD.
    /// </summary>
    const string Start = "click Game/Views/Intro/BtnStart";
    const string Pause = "Game/UI/CanvasPause(Clone)/Panel/";
    /// <summary>
    /// These buttons exist in the output only after Game/UI/Debug/BtnShowHide has been clicked.
    /// </summary>
    const string Debug = "Game/UI/Debug/View/";

    [Fact]
    public void OptionsOpenPanelsSwitchQualityAndOpenLinks()
    {
        string dir = HostRun.NewDataDir();
        // One show captures every sub-panel opened above at once; the two link buttons each raise
        // their own message panel, and the second is a new clone, hence the #1 path and its second
        // confirm button.
        string output = HostRun.Run(dir, Start, "wait 10", "click Game/UI/Hud/BtnOptions", "wait 1",
            "click " + Pause + "BtnLanguage", "wait 1", "click Game/UI/UILanguage(Clone)/Panel/BtnEnglish",
            "click " + Pause + "BtnCredits", "click " + Pause + "BtnTerms", "click " + Pause + "BtnStats",
            "click " + Pause + "BtnQuality", "wait 1", "show",
            "click " + Pause + "BtnDiscord", "wait 1", "click Game/UI/UIMessagePanel(Clone)/Panel/BtnConfirm",
            "click " + Pause + "BtnFeedback", "wait 1", "click Game/UI/UIMessagePanel(Clone)#1/Panel/BtnConfirmSecond");
        Assert.Contains(Pause + "Title: Options", output);
        Assert.Contains("UILanguage(Clone)/Panel/BtnEnglish/Text: English", output);
        Assert.Contains("CanvasCredits(Clone)/Panel/Text: Thank you for playing!", output);
        Assert.Contains("CanvasPublicPolicyOptions(Clone)/Panel/Text: Video ads are optional", output);
        // 20% matches the 0.2 base offline rate that ProgressRuleTests checks in process.
        Assert.Contains("UIStatPanel(Clone)/Panel/w_stat_offline_base/Value: 20%", output);
        // No browser opens; the host logs the requested address, so only the prefix is matched.
        Assert.Contains("Application.OpenURL: https://discord.gg/", output);
        Assert.Contains("Application.OpenURL: https://play.google.com/store/apps/details?id=", output);
        // One press of BtnQuality leaves the quality preference stored as 0 in the data
        // directory's prefs file.
        Assert.Contains("i\tquality\t0", File.ReadAllText(Path.Combine(dir, "playerprefs.txt")));
        // Any logged exception fails the test even when every expected line is present.
        Assert.DoesNotContain("Exception", output);
    }

    [Fact]
    public void FeedbackMailsTheTextOverStartTlsOrShowsTheError()
    {
        string dir = HostRun.NewDataDir();
        // Nothing listens on this port yet, so the first run is refused; the server binds it
        // later.
        int port = FreePort();
        // A one-day self-signed certificate for localhost with a matching subjectAltName, so the
        // host's TLS check against the name "localhost" passes; key and certificate land in dir,
        // where the server reads them.
        Assert.Equal(0, Exec("openssl", "req -x509 -newkey rsa:2048 -nodes -days 1 -subj /CN=localhost -addext subjectAltName=DNS:localhost -keyout "
            + Path.Combine(dir, "key.pem") + " -out " + Path.Combine(dir, "cert.pem")));
        // Both runs reuse these commands; "type" fills the form's input before the submit.
        string[] send = { Start, "wait 10", "click Game/UI/Hud/BtnOptions", "wait 1", "click " + Pause + "BtnFeedback", "wait 1",
            "click Game/UI/UIMessagePanel(Clone)/Panel/BtnConfirm", "wait 1",
            "type Game/UI/UIFeedback(Clone)/Panel/Form/Input Hello from the feedback test",
            "click Game/UI/UIFeedback(Clone)/Panel/Form/BtnSubmit", "wait 1", "show" };
        // Passed to the host as environment settings; SSL_CERT_FILE makes the self-signed
        // certificate trusted for the STARTTLS step.
        string[] settings = { "FEEDBACK_SMTP_HOST=localhost", "FEEDBACK_SMTP_PORT=" + port, "SSL_CERT_FILE=" + Path.Combine(dir, "cert.pem") };
        Process server = null;
        try
        {
            // Another data directory and no server: the socket error text ends up in the form's
            // thanks label.
            string refused = HostRun.Run(settings, HostRun.NewDataDir(), send);
            Assert.Contains("UIFeedback(Clone)/Panel/Thanks/Text: Connection refused", refused);

            // The Mailbox handler stores each received message as a file in a Maildir at dir/mail,
            // which is read back below.
            server = Process.Start(new ProcessStartInfo("aiosmtpd", string.Format("-n -l 127.0.0.1:{0} --tlscert {1}/cert.pem --tlskey {1}/key.pem -c aiosmtpd.handlers.Mailbox {1}/mail", port, dir)));
            // Process.Start returns before the server listens; without this poll the host could be
            // refused again.
            WaitForPort(port);
            // The form stays open on its thanks; a second form sends what it holds: nothing.
            string sent = HostRun.Run(settings, dir, send.Concat(new[] { "click Game/UI/UIMessagePanel(Clone)/Panel/BtnConfirm", "wait 1",
                "click Game/UI/UIFeedback(Clone)#1/Panel/Form/BtnSubmit", "wait 1", "show" }).ToArray());
            Assert.Contains("UIFeedback(Clone)/Panel/Thanks/Text: Thanks for the feedback.", sent);
            Assert.Contains("UIFeedback(Clone)#1/Panel/Thanks/Text: Thanks for the feedback.", sent);
            // One file per submitted form, so two are expected.
            string[] mails = Directory.GetFiles(Path.Combine(dir, "mail", "new")).Select(File.ReadAllText).ToArray();
            Assert.Equal(2, mails.Length);
            // Only the first form held the typed text; the second form is sent empty.
            Assert.Single(mails, m => m.Contains("Hello from the feedback test"));
            Assert.All(mails, m => Assert.Contains("Subject: TechTree Feedback from WebGL", m));
        }
        finally
        {
            // Runs even when an assert fails, so the server never outlives the test; it stays null
            // if the first run failed before it started.
            if (server != null)
            {
                server.Kill();
                server.WaitForExit();
            }
        }
    }

    [Fact]
    public void EscapeThenNoClosesTheExitDecision()
    {
        // Escape opens the exit decision, BtnExit closes it, and a second Escape opens it again.
        string output = HostRun.Run(HostRun.NewDataDir(), Start, "wait 10", "key Escape", "wait 1",
            "click Game/UI/UIMessagePanel(Clone)/Panel/BtnExit", "wait 1", "show", "key Escape", "wait 1", "show");
        // shows[1] follows the close, shows[2] follows the second Escape.
        string[] shows = output.Split("> show");
        Assert.DoesNotContain("Exit Game", shows[1]);
        Assert.Contains("UIMessagePanel(Clone)/Panel/Message: Exit Game", shows[2]);
        // Neither way through the decision quits the application.
        Assert.DoesNotContain("Application.Quit()", output);
    }

    [Fact]
    public void PurchasesAreRefusedAsUnpaidAndGrantNothing()
    {
        // Buys through the debug button and through the gem shop, then checks the reward and
        // calendar buttons still work.
        string output = HostRun.Run(HostRun.NewDataDir(), Start, "wait 10", "click Game/UI/Debug/BtnShowHide",
            "click " + Debug + "BtnBuy300", "click Game/UI/Shop/BtnGems", "wait 1",
            "click Game/UI/CanvasBuyGems(Clone)/Panel/BtnBuy600", "wait 2", "show",
            "click " + Debug + "BtnReward", "click Game/UI/Rewards/BtnCalendar");
        // The host's store declines the payment; ProcessPurchase, the grant path, never shows up
        // and the bank stays empty.
        Assert.Contains("OnPurchaseFailed: FAIL. Product: 'consumable300', PurchaseFailureReason: PaymentDeclined", output);
        Assert.DoesNotContain("ProcessPurchase", output);
        Assert.Contains("bank: evolution 0 | ideas 0 | gems 0 |", output);
        Assert.Contains("DailyRewards: the rewards calendar opens", output);
    }

    [Fact]
    public void RewardedAdsRefuseOnNoFillAndCollectOnce()
    {
        // A save with income, an hour away: the welcome back offers double for an ad.
        string dir = ProgressTests.MakeDir(60, "bank=1000", "item_earth=1", "item_primordial_soup=1", "item_amino_acid=10");
        // ADS_FILL=0 makes the host's ad provider report no fill; no start click is needed because
        // the prepared save loads straight into the welcome back message.
        string output = HostRun.Run(new[] { "ADS_FILL=0" }, dir, "wait 12", "show", "click Game/UI/UIMessagePanel(Clone)/Panel/BtnConfirmSecond",
            "wait 1", "show", "click Game/UI/Debug/BtnShowHide", "click " + Debug + "BtnRewardVideo", "wait 1");
        Assert.Contains("Message: Welcome back!", output);
        Assert.Contains("UIPopup(Clone)/Text: Collect", output);
        // Without a loaded ad, the popup shows the plain collect and no doubled one.
        Assert.DoesNotContain("2XCollect", output);
        Assert.Contains("Reward video failed to load: No fill", output);
        // The failed load means no ad is ever shown.
        Assert.DoesNotContain("Ads: showing", output);
    }

    [Fact]
    public void CameraPansInBoundsAndLayoutFollowsTheScreen()
    {
        // Snapshots in order: 1 after T, 2 after RightArrow, 3 after three drags, 4 after a
        // fourth, 5 to 8 after each scroll, then 9 to 15 for the screen, HUD slide and photo
        // steps.
        string output = HostRun.Run(HostRun.NewDataDir(), Start, "wait 10", "key T", "wait 1", "show", "key RightArrow", "show",
            "drag Game/Views/Tree -100 0", "drag Game/Views/Tree -100 0", "drag Game/Views/Tree -100 0", "show",
            "drag Game/Views/Tree -100 0", "show",
            "click Game/Views/Tree/Space", "scroll 0 1", "show", "key Z", "scroll 0 -1", "show", "scroll 0 -50", "show", "scroll 0 50", "show",
            "screen 800 450", "show", "click Game/UI/Hud/Landscape/Slide/Handle", "wait 1", "show",
            "screen 450 800", "click Game/UI/Hud/Portrait/Slide/Handle", "wait 1", "show",
            "drag Game/UI/Hud/Portrait/Slide/Handle 0 20", "wait 1", "show", "drag Game/UI/Hud/Portrait/Slide/Handle 0 -100", "wait 1", "show",
            "click Game/UI/Photo/BtnPhoto", "show", "click Game/UI/Photo/PhotoGroup/BtnClose", "show");
        string[] shows = output.Split("> show");
        // Snapshots 1 to 4 are the pan checks; each must match the rig readout.
        Match[] cams = shows.Skip(1).Take(4).Select(s => Regex.Match(s, Rig)).ToArray();
        Assert.All(cams, CameraMainOnTheRig);
        float[] x = cams.Select(m => Number(m, 1)).ToArray();
        // RightArrow moves the rig one unit in x.
        Assert.Equal(x[0] + 1f, x[1], 2);
        // The tree's bounds are -20..220: the drags stop at its edge.
        Assert.InRange(x[2], 219.5f, 221f);
        // The fourth drag pushes past the edge and leaves x where it was.
        Assert.Equal(x[2], x[3]);
        // The wheel scrolls by 4 a turn; after Z it zooms by 4.6 a turn, within 50..80.
        float[] y = shows.Skip(4).Take(2).Select(s => float.Parse(Regex.Match(s, @"camera \S+ (\S+) zoom 50\.0").Groups[1].Value, CultureInfo.InvariantCulture)).ToArray();
        Assert.Equal(y[0] + 4f, y[1], 2);
        // After Z, one turn back gives 50 + 4.6 = 54.6; 50 turns out stop at 80 and 50 turns in
        // stop at 50.
        Assert.Contains(" zoom 54.6,", shows[6]);
        Assert.Contains(" zoom 80.0,", shows[7]);
        Assert.Contains(" zoom 50.0,", shows[8]);
        // Drops zoom snapshots 5 to 8, so from here index 5 is the 800x450 screen and 11 is after
        // the photo closes.
        shows = shows.Take(5).Concat(shows.Skip(9)).ToArray();
        // A wide screen lays out the landscape HUD in Split; one click on its handle hides it.
        Assert.Contains("| Landscape Split", shows[5]);
        Assert.Contains("Game/UI/Hud/Landscape/Slide/Dashboard/BtnLife/Text: Life", shows[5]);
        Assert.Contains("| Landscape Hidden", shows[6]);
        // After the switch to 450x800 and a click on the portrait handle the portrait HUD is in
        // Split.
        Assert.Contains("| Portrait Split", shows[7]);
        // From Split a drag up opens the panel fully; from there, ending below half the HUD hides it.
        Assert.Contains("| Portrait Maximize", shows[8]);
        Assert.Contains("| Portrait Hidden", shows[9]);
        // Photo mode shows only its close button; closing brings the photo button back.
        Assert.Contains("Game/UI/Photo/PhotoGroup/BtnClose/Text: Close", shows[10]);
        Assert.DoesNotContain("Game/UI/Photo/BtnPhoto/Text", shows[10]);
        Assert.Contains("Game/UI/Photo/BtnPhoto/Text: Photo", shows[11]);
    }

    [Fact]
    public void DemoSceneDragsItsOrthographicCameraAndTintsOneFace()
    {
        // Loads a separate scene; Mouse1 is the right button.
        string output = HostRun.Run(HostRun.NewDataDir(), "scene Demo", "wait 1", "show", "drag Highlight 100 0", "show", "key Mouse1", "show");
        Match[] shows = Regex.Matches(output, @"Readout/Camera: Camera.main (\S+) (\S+) (\S+) \| blue faces (\d+)").ToArray();
        Assert.Equal(3, shows.Length);
        // Exactly one face stays tinted in every snapshot.
        Assert.All(shows, m => Assert.Equal("1", m.Groups[4].Value));
        // Five steps of 100 px on an 800 px high screen of half-height 5: the camera moves 6.25 the
        // other way, so the point grabbed at the centre stays under the pointer.
        Assert.Equal(Number(shows[0], 1) - 6.25f, Number(shows[1], 1), 2);
        // A horizontal drag leaves y unchanged.
        Assert.Equal(Number(shows[0], 2), Number(shows[1], 2), 2);
        // The right button puts it back where it started.
        Assert.Equal(shows[0].Value, shows[2].Value);
    }

    [Fact]
    public void DebugPanelButtonsChangeTheGame()
    {
        // Snapshots: 1 before the panel opens, 2 after, 3 after speed 60, a planet tap and one
        // second, 4 after the rest.
        string output = HostRun.Run(HostRun.NewDataDir(), Start, "wait 10", "show", "click Game/UI/Debug/BtnShowHide", "show",
            "click " + Debug + "BtnTime60", "click Game/Views/Earth/Planet", "wait 1", "show",
            "click " + Debug + "BtnTime600", "click " + Debug + "BtnTime1", "click " + Debug + "BtnMoney",
            "click " + Debug + "BtnCulture", "click " + Debug + "BtnEnding", "click " + Debug + "BtnMars", "click " + Debug + "BtnUnlockAll",
            "wait 1", "click Game/UI/Debug/BtnShowHide", "show");
        string[] shows = output.Split("> show");
        // The panel and its FPS counter stay hidden until toggled.
        Assert.DoesNotContain("Debug/View", shows[1]);
        Assert.DoesNotContain("Debug/FPS/Counter", shows[1]);
        Assert.Contains("Game/UI/Debug/View/Speed: SPEED: 1", shows[2]);
        Assert.Contains("Game/UI/Debug/FPS/Counter: 60 FPS", shows[2]);
        Assert.Contains("Game/UI/Debug/View/Speed: SPEED: 60", shows[3]);
        Assert.Contains("bank: evolution 60 |", shows[3]);
        // Money 1e33, culture 1e13, ending 1e13 + 1e13 more and culture again; gems and metabits once.
        Assert.Contains("bank: evolution 1.00Dc | ideas 1.00Dc | gems 100 | metabits 100,000", shows[4]);
        // The last BtnShowHide hides the panel again.
        Assert.DoesNotContain("Debug/View", shows[4]);
        Assert.DoesNotContain("Exception", output);
    }

    [Fact]
    public void MovingPartsRunInTheFrameLoop()
    {
        string output = HostRun.Run(HostRun.NewDataDir(), Start, "wait 10", "click Game/Views/Earth/Planet", "key Alpha1",
            "click Game/UI/Debug/BtnShowHide", "click " + Debug + "BtnDeaths", "click " + Debug + "BtnMars", "wait 1",
            "click Game/UI/Hud/Garden/BtnMars", "wait 5", "show");
        Assert.Contains("view: GARDEN_MARS", output);
        // Camera.main stays with the Mars rig.
        CameraMainOnTheRig(Regex.Matches(output, Rig).Last());
        // Three death buttons are spawned and listed once each.
        Assert.Equal(3, Regex.Matches(output, "Deaths/BtnDeath\\(Clone\\)").Count);
        Assert.DoesNotContain("Exception", output);
        Assert.DoesNotContain("Error:", output);
    }

    /// <summary>
    /// Readout/Camera's rig x, y and Camera.main's x, y.
    /// </summary>
    const string Rig = @"camera (\S+) (\S+) zoom \S+, Camera.main (\S+) (\S+)";

    /// <summary>
    /// Camera.main sits where the rig is, as it moves with the rig.
    /// </summary>
    static void CameraMainOnTheRig(Match m)
    {
        // Both axes must agree to within 0.06.
        Assert.Equal(Number(m, 1), Number(m, 3), 0.06f);
        Assert.Equal(Number(m, 2), Number(m, 4), 0.06f);
    }

    static float Number(Match m, int group)
    {
        // Invariant culture keeps "." as the decimal point whatever the machine's locale.
        return float.Parse(m.Groups[group].Value, CultureInfo.InvariantCulture);
    }

    static int FreePort()
    {
        // Port 0 lets the system pick a free port; stopping the listener releases it for the host
        // and server.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    static void WaitForPort(int port)
    {
        // Up to 100 tries 100 ms apart, about ten seconds in all.
        for (int i = 0; i < 100; i++)
        {
            try
            {
                // A connect that succeeds means the server listens; the client is disposed at
                // once.
                using (new TcpClient("127.0.0.1", port))
                {
                    return;
                }
            }
            catch (SocketException)
            {
                System.Threading.Thread.Sleep(100);
            }
        }
        throw new TimeoutException("no SMTP server on port " + port);
    }

    static int Exec(string file, string args)
    {
        using (Process p = Process.Start(new ProcessStartInfo(file, args) { RedirectStandardError = true, UseShellExecute = false }))
        {
            // Draining stderr before waiting keeps the child from blocking on a full pipe; the
            // text itself is dropped.
            p.StandardError.ReadToEnd();
            p.WaitForExit();
            return p.ExitCode;
        }
    }
}
