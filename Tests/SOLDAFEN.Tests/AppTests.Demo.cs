/*
 * Drives the app's demo mode end to end through Phone, then checks the screens it reaches and the
 * Streamer's state. Three private helpers give shared starting points: RefuseBluetooth declines
 * the request to switch Bluetooth on after the terms, DemoHomeFromSetup takes setup's demo button
 * to the home screen, and ShowsDemoIcon reads the notification image from the screen dump. A test
 * that needs a Bluetooth state sets it in the before callback. The last test calls Start twice, so
 * the second, bonded launch sees what the first one stored.
 */
using System.Linq;
using Android.Bluetooth;
using Android.Widget;
using AndroidStandIn;
using Xunit;

namespace SOLDAFEN.Tests
{
    /// <summary>Demo mode: the ways in (Bluetooth refused, setup's Demo mode, the More screen's switch), its home screen, the demo walk-through and the way out.</summary>
    public partial class AppTests
    {
        /// <summary>
        /// Waits until the app has sent ActionRequestEnable out of the app before answering, so the
        /// refusal answers that request and not an earlier one.
        /// </summary>
        static void RefuseBluetooth()
        {
            AgreeToTerms();
            Until(() => Phone.OutsideIntents.Any(i => i.Action == BluetoothAdapter.ActionRequestEnable), "the request to switch Bluetooth on");
            Phone.AnswerOutside(false);
        }

        static void DemoHomeFromSetup()
        {
            AcceptTerms();
            Phone.Tap("button_setupScreen1DemoMode");
            WaitFor("HomeScreenActivity");
        }

        /// <summary>
        /// The view id, the view type and the drawable are matched as one string, so another image
        /// in the notification slot does not count as the demo icon.
        /// </summary>
        static bool ShowsDemoIcon() => Phone.Screen().Contains("imgNotification ImageView @drawable/notification_demo_mode");

        [Fact]
        public void BluetoothRefusedAndContinueOpensTheDemoHomeScreen() => Start(home, static () =>
        {
            RefuseBluetooth();
            // After the refusal, alertContinueRCLite carries the quit text. That is why the next
            // test taps it to end the app and this test taps alertOpenARC to go on.
            Assert.Equal(Text("RC_TXT_QUIT"), ((Button)Phone.FindView("alertContinueRCLite")).Text);
            Phone.Tap("alertOpenARC");
            WaitFor("HomeScreenActivity");
            Assert.True(ShowsDemoIcon());
            // No streamer has been read, so the home screen shows the first program's name.
            Assert.Equal(Text("program_name_Universal"), ((TextView)Phone.FindView("txtUniversal")).Text);
        }, before: static () => BluetoothWorld.SetEnabled(false));

        [Fact]
        public void BluetoothRefusedAndQuitEndsTheApp() => Start(home, static () =>
        {
            RefuseBluetooth();
            Phone.Tap("alertContinueRCLite");
            // A null CurrentActivity means no activity is left: the app has ended.
            Assert.Null(Phone.CurrentActivity);
        }, before: static () => BluetoothWorld.SetEnabled(false));

        [Fact]
        public void NoBluetoothAdapterAlertsAndEndsTheApp() => Start(home, static () =>
        {
            AgreeToTerms();
            // With BluetoothWorld.Present false, this alert follows the terms directly, with no
            // request to switch Bluetooth on before it.
            WaitForDialog(Text("ARCDialogTitle"));
            Phone.TapDialogButton("positive");
            Assert.Null(Phone.CurrentActivity);
        }, before: static () => BluetoothWorld.Present = false);

        [Fact]
        public void DemoProgramAndVolumeShowOnTheHomeScreen() => Start(home, static () =>
        {
            DemoHomeFromSetup();
            Phone.Tap("layoutProgramSelect");
            WaitFor("ProgramSelectScreenActivity");
            Phone.Tap("ProgramLayout2");
            WaitFor("HomeScreenActivity");
            Assert.Equal(Text("program_name_noisy_environment"), ((TextView)Phone.FindView("txtUniversal")).Text);
            Phone.Seek("seekBarVolume", 5);
            Assert.Equal(5, ((SeekBar)Phone.FindView("seekBarVolume")).Progress);
            // The pick only shows on screen: the streamer's left program stays 0 after
            // ProgramLayout2 is chosen.
            Assert.Equal(0, Streamer.Left.Program);
        });

        [Fact]
        public void DemoPairingGuideWalksThroughBackToTheHomeScreen() => Start(home, static () =>
        {
            DemoHomeFromSetup();
            Phone.Tap("imgMoreMenu");
            WaitFor("MoreScreenActivity");
            // Row 11 of the More list opens the demo pairing guide. The index follows the list's
            // order, so adding or moving a row changes it.
            Phone.TapRow("more_screen_list_view", 11);
            WaitFor("SetupScreenDemo1Activity");
            Phone.Tap("button_setupScreen1StartSetup");
            Phone.Tap("button_setupScreen2Continue");
            // FindSRDemoActivity moves on to SetupFinishScreenActivity by itself; nothing is
            // tapped between the two waits.
            WaitFor("FindSRDemoActivity");
            WaitFor("SetupFinishScreenActivity");
            Phone.Tap("button_setupScreen6Finish");
            WaitFor("HomeScreenActivity");
            Assert.True(ShowsDemoIcon());
        });

        [Fact]
        public void LeavingDemoModeGoesToTheBluetoothCheck() => Start(home, static () =>
        {
            DemoHomeFromSetup();
            Phone.Tap("imgNotification");
            WaitForDialog(Text("title_dialog_exit_demo"));
            Phone.TapDialogButton("positive");
            WaitFor("SetupScreen01Activity");
            // Counts two starts: one from the first launch and one from leaving demo mode, so
            // leaving runs the Bluetooth check again.
            Assert.Equal(2, Started.Count(a => a == "BluetoothCheckActivity"));
        });

        [Fact]
        public void DemoSwitchedOnInConnectedModeOpensTheDemoHomeOnTheNextStart()
        {
            Start(home, static () =>
            {
                ConnectedHome();
                // Waits for the menu icon, which is only tapped once the home screen's first read
                // is done.
                Until(() => Phone.FindView("imgMoreMenu") != null, "the home screen's first read");
                Phone.Tap("imgMoreMenu");
                WaitFor("MoreScreenActivity");
                // Row 21 is the demo switch. Checking it brings up the demo guide dialog, and its
                // positive button turns demo mode on.
                Phone.CheckInRow("more_screen_list_view", 21, true);
                WaitForDialog(Text("demo_mode_guide_title"));
                Phone.TapDialogButton("positive");
                WaitFor("HomeScreenActivity");
                Assert.True(ShowsDemoIcon());
            });
            Start(home, static () =>
            {
                WaitFor("HomeScreenActivity");
                // The second launch goes from the Bluetooth check straight to the home screen,
                // with no terms and no setup, because demo mode was kept from the first launch.
                Assert.Equal(new[] { "Splash", "BluetoothCheckActivity", "HomeScreenActivity" }, Started);
                Assert.True(ShowsDemoIcon());
            }, bonded: true);
        }
    }
}
