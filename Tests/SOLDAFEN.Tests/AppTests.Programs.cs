/*
 * Checks picking programs and sources, and renaming programs, through the program screen and the
 * home screen's label, against the Streamer's state. OpenProgramScreen waits until the home
 * screen's program row exists before tapping it. Shown gives null for a missing view, and Visible
 * is false both for a hidden view and a missing one. Ids with a slash, such as
 * ProgramLayout2/ProgramNameLabel, name a view inside a row.
 */
using Android.Views;
using Android.Widget;
using AndroidStandIn;
using Xunit;

namespace SOLDAFEN.Tests
{
    /// <summary>Programs and audio sources from the home screen, and renaming them.</summary>
    public partial class AppTests
    {
        /// <summary>From the connected home screen (once its first reading is done) to the program screen.</summary>
        static void OpenProgramScreen()
        {
            // Waits for the program row itself, so a dialog over the home screen is gone before
            // the tap.
            Until(() => Phone.FindView("layoutProgramSelect") != null, "the home screen without a dialog");
            Phone.Tap("layoutProgramSelect");
            WaitFor("ProgramSelectScreenActivity");
        }

        static string Shown(string id) => (Phone.FindView(id) as TextView)?.Text;

        static bool Visible(string id) => Phone.FindView(id)?.Visibility == ViewStates.Visible;

        [Fact]
        public void PickingTheSecondProgramShowsItOnHomeAndInTheStreamer() => Start(home, static () =>
        {
            ConnectedHome();
            OpenProgramScreen();
            Assert.Equal(Text("program_name_noisy_environment"), Shown("ProgramLayout2/ProgramNameLabel"));
            Phone.Tap("ProgramLayout2");
            WaitFor("HomeScreenActivity");
            // The second program is index 1 on both instruments; the label and both streamer
            // values must agree.
            Until(() => Shown("txtUniversal") == Text("program_name_noisy_environment") && Streamer.Left.Program == 1 && Streamer.Right.Program == 1,
                "the second program on the home screen and in the streamer");
            // Waits two seconds and checks the label again, so a later status answer that changes
            // it back fails the test.
            Phone.Wait(2);   // the next status answers keep it
            Assert.Equal(Text("program_name_noisy_environment"), Shown("txtUniversal"));
        });

        [Fact]
        public void PickingAPluggedSourceShowsItOnHome() => Start(home, static () =>
        {
            ConnectedHome();
            OpenProgramScreen();
            Until(() => Visible("SourceLayoutMLX"), "the plugged MLX input offered");
            // The name is read from the row before the tap, so the home label is compared with
            // whatever the row showed.
            string name = Shown("SourceLayoutMLX/ProgramNameLabel");
            Phone.Tap("SourceLayoutMLX");
            WaitFor("HomeScreenActivity");
            // Picking MLX also makes the mic-mute row visible.
            Until(() => Streamer.Source == "MLX" && Shown("txtUniversal") == name && Visible("layoutMicMute"), "the MLX source on the home screen");
        }, before: static () => Streamer.MlxPlugged = true);

        [Fact]
        public void TelecoilSourceIsRefusedWhenConnected() => Start(home, static () =>
        {
            ConnectedHome();
            OpenProgramScreen();
            // Both instruments start on program 3, the one that offers the telecoil row.
            Until(() => Visible("SourceLayoutTelecoil"), "the telecoil row of the telecoil program");
            Phone.Tap("SourceLayoutTelecoil");
            WaitFor("HomeScreenActivity");
            Phone.Wait(1);
            // After a fixed second the source is still NONE: the telecoil pick never reached the
            // streamer.
            Assert.Equal("NONE", Streamer.Source);
        }, before: static () => Streamer.Left.Program = Streamer.Right.Program = 3);

        [Fact]
        public void RenamedProgramSurvivesANewStart()
        {
            Start(home, static () =>
            {
                ConnectedHome();
                OpenProgramScreen();
                Phone.Tap("Edit");
                Phone.Type("ProgramLayout1/ProgramEditTextLabel", "Not kept");
                // Cancel drops the typed name, and the label keeps the default.
                Phone.Tap("Cancel");
                Assert.Equal(Text("program_name_Universal"), Shown("ProgramLayout1/ProgramNameLabel"));
                Phone.Tap("Edit");
                Phone.Type("ProgramLayout1/ProgramEditTextLabel", "Every day");
                // Accept shows the new name on the program screen at once, and on the home screen
                // after Back.
                Phone.Tap("Accept");
                Assert.Equal("Every day", Shown("ProgramLayout1/ProgramNameLabel"));
                Phone.Back();
                WaitFor("HomeScreenActivity");
                Until(() => Shown("txtUniversal") == "Every day", "the new name on the home screen");
            });
            Start(home, static () =>
            {
                WaitFor("HomeScreenActivity");
                OpenProgramScreen();
                Assert.Equal("Every day", Shown("ProgramLayout1/ProgramNameLabel"));
            }, bonded: true);
        }
    }
}
