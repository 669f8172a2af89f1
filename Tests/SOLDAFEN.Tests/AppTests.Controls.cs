/*
 * Tests of the connected home screen's controls against Streamer: each test changes a control or
 * the streamer, then waits until the other side and the screen agree. Both checks a condition on
 * the left and right instruments together, and Bar gives a seek bar's maximum and progress. The
 * seek bars run opposite to the instrument values, which equal the bar's maximum minus its
 * progress.
 */
using System.Linq;
using Android.Widget;
using AndroidStandIn;
using SOLDAFEN.Core;
using Xunit;

namespace SOLDAFEN.Tests
{
    /// <summary>The connected home screen's controls: volume, mute, tinnitus masker, mic mute, battery and the lost link.</summary>
    public partial class AppTests
    {
        static SeekBar Bar(string id) => (SeekBar)Phone.FindView(id);

        static bool Both(System.Func<StreamerStandIn.HearingInstrument, bool> f) => f(Streamer.Left) && f(Streamer.Right);

        [Fact]
        public void VolumeReachesTheStreamerAndComesBackAndMuteTogglesStandby() => Start(home, static () =>
        {
            ReadyHome();
            Phone.Seek("seekBarVolume", 3);
            // For a bar with maximum 10, progress 3 means a value of 7 at each ear.
            Until(() => Both(hi => hi.Volume == Bar("seekBarVolume").Max - 3), "the dragged volume at the streamer");
            Phone.Tap("imgVolumeDown");
            // After the minus tap the ears hold Max − 2, one above the dragged value.
            Until(() => Both(hi => hi.Volume == Bar("seekBarVolume").Max - 2), "the minus step at the streamer");
            foreach (var hi in new[] { Streamer.Left, Streamer.Right }) hi.Volume = 5;
            // Setting the ears directly must flow back to the bar with the same inversion.
            Until(() => Bar("seekBarVolume").Progress == Bar("seekBarVolume").Max - 5, "the streamer's volume on the seek bar");

            Phone.Tap("btnVolumeMute");
            Until(() => Both(hi => hi.StandBy) && Phone.Screen().Contains("btnVolumeMute ImageView background @drawable/button_mute_pressed"), "standby and the mute image");
            Phone.Tap("btnVolumeMute");
            // The newline ends the match, so button_mute_pressed does not count as button_mute.
            Until(() => Both(hi => !hi.StandBy) && Phone.Screen().Contains("btnVolumeMute ImageView background @drawable/button_mute\n"), "awake and the mute image");
        });

        [Fact]
        public void TinnitusMaskerLevelReachesTheStreamerAndTheRowFollowsTheProgram() => Start(home, static () =>
        {
            // Program 3 is set before the home screen starts, so its first read shows the masker
            // row.
            foreach (var hi in new[] { Streamer.Left, Streamer.Right }) hi.Program = 3;
            ReadyHome();
            Until(() => Phone.FindView("layoutTinnitus").Visibility == Android.Views.ViewStates.Visible, "the tinnitus row");
            Phone.Seek("seekbarTinitus", 5);
            Until(() => Both(hi => hi.Tinnitus == Bar("seekbarTinitus").Max - 5), "the masker level at the streamer");
            // After three seconds the bar must still show 5, so later status reads have not moved
            // it.
            Phone.Wait(3);
            Assert.Equal(5, Bar("seekbarTinitus").Progress);
            // Program 0 must hide the masker row.
            foreach (var hi in new[] { Streamer.Left, Streamer.Right }) hi.Program = 0;
            Until(() => Phone.FindView("layoutTinnitus").Visibility == Android.Views.ViewStates.Gone, "the row hidden on a program without masker");
        });

        [Fact]
        public void MicMuteWithASourceReachesTheStreamer() => Start(home, static () =>
        {
            // In this test, the line source is what makes the mic mute row show.
            Streamer.Source = "LINE";
            ReadyHome();
            Until(() => Phone.FindView("layoutMicMute").Visibility == Android.Views.ViewStates.Visible, "the mic mute row with the line source");
            Phone.Check("toggleMicMute", true);
            // Muting must reach both ears, the stored flag and the switch.
            Until(() => Both(hi => hi.MicMuted) && AppConfigurationManager.IsMicMuted && ((Switch)Phone.FindView("toggleMicMute")).Checked, "mic muted at the streamer");
            Phone.Check("toggleMicMute", false);
            Until(() => Both(hi => !hi.MicMuted) && !AppConfigurationManager.IsMicMuted, "mic unmuted at the streamer");
        });

        [Fact]
        public void LowStreamerBatteryShowsOnHomeAndMore() => Start(home, static () =>
        {
            // With the streamer's battery at 3, home shows the low battery icon and the More
            // screen's battery row shows state 0.
            Streamer.Battery = 3;
            ReadyHome();
            Until(() => Phone.Screen().Contains("imgNotification ImageView @drawable/u_hearing_lowbattery"), "the low battery icon");
            Phone.Tap("imgMoreMenu");
            WaitFor("MoreScreenActivity");
            Until(() => Phone.Screen().Contains($"\"{Text("barchivediscovery_ss_battery")}\" @drawable/u_battery_state_0"), "the streamer's battery row");
        });

        [Fact]
        public void DroppedLinkOffersReconnectAndReconnectingReachesHome() => Start(home, static () =>
        {
            ReadyHome();
            Streamer.Drop();
            WaitForDialog(Text("str_BT_WARNING_LOST_CONNECTION_TITLE"));
            Phone.Tap("custom_alert_button_reconnect");
            // Two HomeScreenActivity starts mean home was opened again after the reconnect, and
            // ConnectionManagerActivity must have run on the way.
            Until(() => Started.Count(a => a == "HomeScreenActivity") == 2 && Phone.CurrentActivity?.GetType().Name == "HomeScreenActivity", "home again");
            Assert.Contains("ConnectionManagerActivity", Started);
        });
    }
}
