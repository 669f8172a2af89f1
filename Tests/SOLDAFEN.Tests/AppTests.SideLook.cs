/*
 * Checks the side-look and zoom controls and two More-screen settings against both the Streamer
 * and the screen dump, which Shows searches. HomeWithSideLookRow waits until the side-look row is
 * visible; the second test shows that the row hides on another program. Some steps change the
 * Streamer under its lock, as the instruments would on their own, then wait for the screen to
 * follow.
 */
using Android.Views;
using AndroidStandIn;
using SOLDAFEN.Core;
using Xunit;

namespace SOLDAFEN.Tests
{
    /// <summary>Side look and zoom on the home screen's universal program; sound balance and key lock on the More screen.</summary>
    public partial class AppTests
    {
        static bool Shows(string text) => Phone.Screen().Contains(text);

        static void HomeWithSideLookRow()
        {
            ConnectedHome();
            // The pattern binds v only to a non-null View, so a missing row keeps the wait going.
            Until(() => Phone.FindView("layoutSideLook") is View v && v.Visibility == ViewStates.Visible, "the side-look row");
        }

        [Fact]
        public void SideLookDirectionAndZoomReachTheStreamerAndTheIconsFollow() => Start(home, static () =>
        {
            HomeWithSideLookRow();
            Phone.Tap("layoutSideLook");
            WaitFor("SideLookActivity");
            Phone.Tap("btnLeft");
            // Both instruments must report Left.
            Until(() => Streamer.Left.SideLook == (int)EnumSideLook.Left && Streamer.Right.SideLook == (int)EnumSideLook.Left, "the streamer looking left");
            // The hearing instruments turn to the back on their own: the screen follows their status.
            lock (Streamer) { Streamer.Left.SideLook = Streamer.Right.SideLook = (int)EnumSideLook.Back; }
            Until(() => Shows("imagesidelook ImageView @drawable/slnf_back"), "the back image");
            Phone.Tap("btnTop");
            // Tapping top shows the zoom slider; seeking 4 sets zoom 4 and turns the look to the
            // front.
            Until(() => Phone.FindView("layoutIZoom")?.Visibility == ViewStates.Visible, "the zoom slider");
            Phone.Seek("seekBarIZoom", 4);
            Until(() => Streamer.Left.Zoom == 4 && Streamer.Left.SideLook == (int)EnumSideLook.Front, "the streamer zooming to the front");
            Phone.Back();
            // The home screen shows the zoom level in its icon: zoom 4 gives u_light_4.
            Until(() => Shows("imageViewIntelliLookDirection ImageView @drawable/u_light_4"), "the home screen's zoom icon");
        });

        [Fact]
        public void OnAnotherProgramTheSideLookScreenClosesAndTheRowHides() => Start(home, static () =>
        {
            HomeWithSideLookRow();
            Phone.Tap("layoutSideLook");
            WaitFor("SideLookActivity");
            // Both programs change in one locked step, so the app never reads one instrument
            // changed and the other not.
            lock (Streamer) { Streamer.Left.Program = 1; Streamer.Right.Program = 1; }
            // The side-look screen closes by itself; Back is never tapped.
            WaitFor("HomeScreenActivity");
            Until(() => Phone.FindView("layoutSideLook")?.Visibility == ViewStates.Gone, "the side-look row to hide");
        });

        [Fact]
        public void SoundBalanceSliderReachesTheStreamerAndShowsAgain() => Start(home, static () =>
        {
            ConnectedHome();
            OpenMore();
            // Row 2 of the More list is the balance slider, set to 3.
            Phone.SeekInRow("more_screen_list_view", 2, 3);
            // Slider 3 of 15 is 5 steps below the middle: -5, sent as its 4-bit two's complement.
            Until(() => Streamer.Left.SoundBalance == 11 && Streamer.Right.SoundBalance == 11, "the streamer's balance");
            Phone.Back();
            OpenMore();
            // Row 2 has an empty label and shows the slider as 3 of 15.
            Until(() => Shows("row 2: \"\" 3/15"), "the balance shown again");
        });

        [Fact]
        public void KeyLockSwitchReachesTheStreamerAndShowsAgain() => Start(home, static () =>
        {
            ConnectedHome();
            OpenMore();
            // Row 7 holds the key-lock switch, titled with more_streaming.
            Phone.CheckInRow("more_screen_list_view", 7, true);
            Until(() => Streamer.KeyLock && AppConfigurationManager.IsKeyLockOn, "the key lock");
            Phone.Back();
            OpenMore();
            // The screen dump is the failure message, so a failed check shows what was on screen.
            Assert.True(Shows("row 7: \"" + Text("more_streaming") + "\" [on]"), Phone.Screen());
        });
    }
}
