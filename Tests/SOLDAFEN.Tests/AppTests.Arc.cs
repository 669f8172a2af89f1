/*
 * Tests of ARC mode, checking the tones the phone plays in place of streamer commands. The helpers
 * bring the app there: ArcHome takes a ready home screen into ARC mode, ArcSettings opens the ARC
 * settings screen, and ReconnectedHome waits for a new connect run. Each test reads the
 * Phone.PlayedAudio count before an action, so only audio that the action causes is checked.
 */
using System;
using System.Linq;
using Android.Bluetooth;
using AndroidStandIn;
using ARC.Core;
using Common.Core;
using SOLDAFEN.Core;
using Xunit;

namespace SOLDAFEN.Tests
{
    /// <summary>ARC mode: the home screen's commands leave as tones through the phone's speaker when the streamer is not there.</summary>
    public partial class AppTests
    {
        /// <summary>After a connected first start: the streamer drops the link and the user answers the lost-link dialog with "No" (go on without it).</summary>
        static void ArcHome()
        {
            ReadyHome();
            Streamer.Drop();
            WaitForDialog(Text("str_BT_WARNING_LOST_CONNECTION_TITLE"));
            Phone.Tap("custom_alert_button_positive");
            Until(() => AppStatus.AppMode == ApplicationMode.ARCMode, "ARC mode");
        }

        /// <summary>Waits until the app has connected anew (ConnectToSRActivity once more) and shows the connected home screen.</summary>
        static void ReconnectedHome(int connects)
        {
            // connects is the number of ConnectToSRActivity starts counted before the reconnect
            // began, so waiting for more than it demands a fresh start; 1 earlier needs a second.
            // The mode check keeps a home screen still in ARC mode from passing.
            Until(() => Started.Count(s => s == "ConnectToSRActivity") > connects && Phone.CurrentActivity?.GetType().Name == "HomeScreenActivity"
                && AppStatus.AppMode == ApplicationMode.SOLDAFENMode, "the connected home screen");
        }

        /// <summary>Opens the settings' "ARC mode" row (SoundSettingsActivity) from the home screen; its place in the More list differs by mode.</summary>
        static void ArcSettings()
        {
            MoreRow(Text("more_arc_discovery"));
            WaitFor("SoundSettingsActivity");
        }

        [Fact]
        public void BroadcastLevelIsKeptAcrossStarts()
        {
            // The first run picks row 2 of the broadcast level list. The second run, with the
            // device bonded, checks that the row still has the checkmark and that the tone gain
            // became GainArray[2], so the choice survived the restart.
            Start(home, static () =>
            {
                ReadyHome();
                ArcSettings();
                Phone.TapRow("soundSettings_listViewBC", 2);
            });
            Start(home, static () =>
            {
                WaitFor("HomeScreenActivity");
                Until(() => !Phone.Screen().Contains("ProgressBar"), "the home screen's first read");
                ArcSettings();
                Assert.Contains($"row 2: \"{Text("high")}\" @drawable/checkmark", Phone.Screen());
                Assert.Equal(Constants.GainArray[2], ToneGenerationParameters.Instance.Gain);
            }, bonded: true);
        }

        [Fact]
        public void RefusingBluetoothAtTheNextStartOpensArcMode()
        {
            Start(home, ReadyHome);
            Start(home, static () =>
            {
                // The before hook turns Bluetooth off ahead of this start, so the app asks the
                // system to enable it. Answering no and tapping alertOpenARC must then land on
                // home in ARC mode, where mute plays a tone.
                Until(() => Phone.OutsideIntents.Any(i => i.Action == "android.bluetooth.adapter.action.REQUEST_ENABLE"), "the Bluetooth request");
                Phone.AnswerOutside(false);
                Phone.Tap("alertOpenARC");
                WaitFor("HomeScreenActivity");
                Assert.Equal(ApplicationMode.ARCMode, AppStatus.AppMode);
                int played = Phone.PlayedAudio.Count;
                Phone.Tap("btnVolumeMute");
                Until(() => Phone.PlayedAudio.Count > played, "a tone");
            }, bonded: true, before: static () => BluetoothWorld.SetEnabled(false));
        }

        [Fact]
        public void VolumeChangeInArcModePlaysItsTone() => Start(home, static () =>
        {
            ArcHome();
            int played = Phone.PlayedAudio.Count;
            Phone.Tap("imgVolumeUp");
            Until(() => Phone.PlayedAudio.Count > played, "a tone");
            // The expected tone carries the pairing address and the volume code, VL_00 plus the
            // current program's level. Level 4, for example, gives VL_00 + 4, built with
            // ToneGenerationParameters.Instance.
            byte code = (byte)((int)CommandVolume.VL_00 + SRStateManager.currentProgram.VolumeControlLevel);
            // Rules out an unset pairing address before the tone is compared.
            Assert.NotEqual(0, ConfigurationManager.Instance.PairingAdress);
            Assert.Equal(AcousticTone.Create(new[] { ConfigurationManager.Instance.PairingAdress, code }, ToneGenerationParameters.Instance), Phone.PlayedAudio.Last());
        });

        [Fact]
        public void MuteToneFollowsTheBroadcastLevelChosen() => Start(home, static () =>
        {
            ArcHome();
            ArcSettings();
            // Picks level 2 of the broadcast list, then goes back twice to reach the home screen.
            Phone.TapRow("soundSettings_listViewBC", 2);
            Phone.Back();
            Phone.Back();
            WaitFor("HomeScreenActivity");
            int played = Phone.PlayedAudio.Count;
            Phone.Tap("imgVolumeUp");
            Until(() => Phone.PlayedAudio.Count > played, "the volume tone");
            Phone.Tap("btnVolumeMute");
            Until(() => Phone.PlayedAudio.Count > played + 1, "the mute tone");
            // Reads the PCM as 16-bit samples in the machine's byte order and returns the largest
            // absolute sample.
            static int Peak(byte[] pcm) => Enumerable.Range(0, pcm.Length / 2).Max(i => Math.Abs((int)BitConverter.ToInt16(pcm, 2 * i)));
            // The volume tone must peak above the default gain (GainArray[1]) scaled to the full
            // 16-bit range. The mute tone right after must peak the same, so the chosen level
            // applies to every tone.
            Assert.True(Peak(Phone.PlayedAudio[played]) > Constants.GainArray[1] * short.MaxValue + 1);
            Assert.Equal(Peak(Phone.PlayedAudio[played]), Peak(Phone.PlayedAudio[played + 1]));
        });

        [Fact]
        public void HeadsetBlocksArcCommands() => Start(home, static () =>
        {
            ArcHome();
            int played = Phone.PlayedAudio.Count;
            // With a wired headset plugged in, the mute tap shows the audio stream dialog instead
            // of playing a tone. The half-second wait gives a late tone time to appear before the
            // count is compared.
            Phone.Headset("wired");
            Phone.Tap("btnVolumeMute");
            WaitForDialog(Text("title_audio_stream"));
            Phone.Wait(0.5);
            Assert.Equal(played, Phone.PlayedAudio.Count);
        });

        [Fact]
        public void LeavingArcByReconnectReachesConnectedHome() => Start(home, static () =>
        {
            ArcHome();
            ArcSettings();
            // Switching ARC off and confirming leads to the reconnect choice. The connect count is
            // taken before the reconnect tap, so the start that the tap causes gets counted.
            Phone.Check("toggleButtonARCMode", false);
            Phone.TapDialogButton(Text("yes"));
            int connects = Started.Count(s => s == "ConnectToSRActivity");
            Phone.TapDialogButton(Text("reconnect"));
            ReconnectedHome(connects);
        });

        [Fact]
        public void StreamerComingBackReconnectsFromArcMode() => Start(home, static () =>
        {
            ArcHome();
            int connects = Started.Count(s => s == "ConnectToSRActivity");
            // Only the streamer coming into range starts the reconnect here; no tap is made.
            BluetoothWorld.InRange(Streamer.Address, true);
            ReconnectedHome(connects);
        });
    }
}
