/*
 * Drives the More screen's jobs through the UI and checks the screens and the Streamer's state.
 * AddTransmitter walks the add flow from the transmitter list through a QR scan and a name, with
 * an optional hook run just before Done. Listed counts the list adapter's rows. Tests of kept
 * settings call Start twice, the second time bonded, and check the setting after the fresh start.
 */
using System.Linq;
using Android.Widget;
using AndroidStandIn;
using SOLDAFEN.Core;
using Xunit;

namespace SOLDAFEN.Tests
{
    /// <summary>The More screen's jobs: TEK transmitters, language, rating the app, usage statistics.</summary>
    public partial class AppTests
    {
        static void AddTransmitter(string scanned, string name, System.Action beforeDone = null)
        {
            // The row titled barchivediscovery_help is the one that opens TekTransmitterActivity.
            MoreRow(Text("barchivediscovery_help"));
            WaitFor("TekTransmitterActivity");
            Phone.Tap("Add");
            WaitFor("TekTransmitterAddActivity");
            // Waits for idle so a permission prompt the screen raises is already up when checked;
            // granting it lets the scan go on.
            Phone.WaitIdle();
            if (Phone.PermissionPrompt != null) Phone.AnswerPermission(true);
            // The scan result is set before the scan button is tapped, so the tap gets it.
            Phone.ScanText(scanned);
            Phone.Tap("buttonScanQRCode");
            Phone.Type("editTextName", name);
            beforeDone?.Invoke();
            Phone.Tap("Done");
            WaitFor("TekTransmitterActivity");
        }

        /// <summary>
        /// Only valid while the transmitter list is shown; otherwise the as cast gives null and
        /// reading Adapter throws.
        /// </summary>
        static int Listed => (Phone.FindView("tekTransmitter_listViewSettings") as ListView).Adapter.Count;

        [Fact]
        public void ScannedTransmitterIsAddedToTheStreamerListedAndRemoved() => Start(home, static () =>
        {
            ConnectedHome();
            AddTransmitter("00-1B-2C-3D-4E-5F", "TV");
            // 00-1B-2C-3D-4E-5F reaches slot 1 of the streamer without dashes, and the list shows
            // the name with the slot number: TV 1.
            Until(() => Streamer.Transmitters[1] == "001B2C3D4E5F" && Phone.Screen().Contains("\"TV 1\""), "the transmitter in slot 1 and listed");
            Phone.TapRow("tekTransmitter_listViewSettings", 0);
            WaitFor("TekTransmitterDetailActivity");
            Assert.Equal("001B2C3D4E5F", (Phone.FindView("editTextBTAddress") as EditText).Text);
            Phone.Tap("buttonDisconnect");
            // Disconnect asks for confirmation; the positive button removes the transmitter.
            Phone.TapDialogButton("positive");
            WaitFor("TekTransmitterActivity");
            Until(() => Streamer.Transmitters[1] == null && Listed == 0, "the transmitter gone from the streamer and the list");
        });

        [Fact]
        public void StreamerWithFullSlotsRefusesAnotherTransmitter() => Start(home, static () =>
        {
            // Slots 1 and 2 are taken before connecting; slot 0 is still null after the add, as
            // the last check shows.
            Streamer.Transmitters[1] = "111111111111";
            Streamer.Transmitters[2] = "222222222222";
            ConnectedHome();
            AddTransmitter("333333333333", "Radio");
            // Waits a fixed second, because a refusal changes nothing that a wait could watch for.
            Phone.Wait(1);
            Assert.Equal(2, Listed);
            // All three slots are unchanged: 333333333333 was written nowhere.
            Assert.Equal(new[] { null, "111111111111", "222222222222" }, Streamer.Transmitters);
        });

        [Fact]
        public void ChosenLanguageHoldsAfterANewStart()
        {
            Start(home, static () =>
            {
                ConnectedHome();
                MoreRow(Text("barchivediscovery_updateSW"));
                WaitFor("LanguageSelectScreen");
                // Row 1 of the language list gives the de locale, as checked right after.
                Phone.TapRow("LanguageSelectListView", 1);
                WaitFor("MoreScreenActivity");
                Assert.Equal("de", Phone.Application.Resources.Configuration.Locale.Language);
            });
            Start(home, static () =>
            {
                WaitFor("HomeScreenActivity");
                Assert.Equal("de", Phone.Application.Resources.Configuration.Locale.Language);
                MoreRow(Text("barchivediscovery_updateSW"));
                WaitFor("LanguageSelectScreen");
                // The checkmark on row 1 shows that the kept choice is also the one marked in the
                // list.
                Assert.Matches(@"row 1: ""[^""]+"" @drawable/checkmark", Phone.Screen());
            }, bonded: true);
        }

        [Fact]
        public void RateOpensTheStoreAndTheAnswerIsKept()
        {
            Start(home, static () =>
            {
                ConnectedHome();
                MoreRow(Text("more_diagnostics"));
                // The row titled more_diagnostics opens the store with a market URI for the app's
                // id.
                Assert.StartsWith("market://details?id=", Phone.OutsideIntents.Last().Data.ToString());
                // This count makes the next start bring up the rating dialog.
                AppConfigurationManager.NumberOfAppLaunchesAfterInitialSetup = 19;   // the next start is the 20th
            });
            Start(home, static () =>
            {
                // On that start the rating dialog appears; PopUp_OK opens the store again and
                // records Rated.
                WaitForDialog(Text("dialog_title"));
                Phone.Tap("PopUp_OK");
                Assert.StartsWith("market://details?id=", Phone.OutsideIntents.Last().Data.ToString());
                Assert.Equal(RateTheAppState.Rated, AppConfigurationManager.RateTheAppState);
            }, bonded: true);
        }

        [Fact]
        public void UsageStatisticsOffStopsTrackingAndHolds()
        {
            Start(home, static () =>
            {
                ConnectedHome();
                OpenMore();
                var list = (ListView)Phone.FindView("more_screen_list_view");
                int row = MoreRowIndex(Text("more_usage_statistics"));
                // Unchecks the switch in the row view the adapter builds, on the UI thread,
                // without a tap.
                Phone.Run(() => ((CompoundButton)list.Adapter.GetView(row, null, list).FindViewById(SOLDAFEN.AndroidApp.Resource.Id.toggleListCellCompountButton)).Checked = false);
                Phone.Back();
                WaitFor("HomeScreenActivity");
                // Counted after tracking is off, so opening More again must send nothing new.
                int sent = Com.Adobe.Mobile.Analytics.Sent.Count;
                OpenMore();
                Assert.Equal(sent, Com.Adobe.Mobile.Analytics.Sent.Count);
            });
            Start(home, static () =>
            {
                WaitFor("HomeScreenActivity");
                OpenMore();
                Assert.Contains($"\"{Text("more_usage_statistics")}\" [off]", Phone.Screen());
                // On the next start nothing at all is sent, and the row shows off.
                Assert.Empty(Com.Adobe.Mobile.Analytics.Sent);
            }, bonded: true);
        }
    }
}
