/*
 * Works the Bluetooth classes, the status polling and the parser's handlers directly, for cases
 * where a link or listening fails or handlers pile up. DroppedLinkThread connects a socket through
 * the default adapter and builds a service and a communication thread on the main looper. It then
 * drops the streamer, so the thread's Run and Write meet a dead link. Some tests pass only by not
 * throwing; others read static state afterwards, namely status2Counter and the subscribers of
 * LYRDUnplugged.
 */
using System.Linq;
using System.Reflection;
using Android.Bluetooth;
using Android.OS;
using AndroidStandIn;
using SOLDAFEN.AndroidApp;
using SOLDAFEN.Core;
using Xunit;

namespace SOLDAFEN.Tests
{
    /// <summary>The Bluetooth link's threads when the link or listening fails, status polling started twice, the lanyard handlers after a switch to ARC, and the mic mute reset.</summary>
    public partial class AppTests
    {
        /// <summary>A communication thread on a link to the streamer that has just dropped, with its service.</summary>
        static (BTCommunicationThread, BTCommunicationService) DroppedLinkThread()
        {
            // Waits for the terms screen so the app is up before the socket is made.
            WaitFor("AppInfoActivity");
            var socket = BluetoothAdapter.DefaultAdapter.GetRemoteDevice(Streamer.Address).CreateInsecureRfcommSocketToServiceRecord(BTCommunicationService.MY_UUID);
            socket.Connect();
            var handler = new Handler(Looper.MainLooper);
            var service = new BTCommunicationService(null, handler);
            var thread = new BTCommunicationThread(socket, service, handler);
            // The link drops after the thread is built, so the thread holds a socket that was open
            // when it was made.
            Streamer.Drop();
            return (thread, service);
        }

        [Fact]
        public void ReadingFromADroppedLinkReportsTheLinkLost() => Start(home, static () =>
        {
            var (thread, service) = DroppedLinkThread();
            thread.Run();
            // Run returns once the read fails, and the service is back at STATE_LISTEN.
            Assert.Equal(BTCommunicationService.STATE_LISTEN, service.GetState());
        });

        [Fact]
        public void WritingToADroppedLinkDoesNotThrow() => Start(home, static () =>
        {
            var (thread, _) = DroppedLinkThread();
            // There is no assertion: the test fails only if Write lets an exception out.
            thread.Write(System.Text.Encoding.ASCII.GetBytes("RC+PROTOCOL?\r"));
        });

        [Fact]
        public void ListeningWithBluetoothOffEndsTheAcceptThreadAndItsCancel() => Start(home, static () =>
        {
            WaitFor("AppInfoActivity");
            // Bluetooth goes off after the app is up, so only the accept thread built below meets
            // it.
            BluetoothWorld.SetEnabled(false);
            var thread = new BTAcceptThread(new BTCommunicationService(null, new Handler(Looper.MainLooper)));
            thread.Run();
            // Cancel, called after Run has ended, must not throw either.
            thread.Cancel();
        });

        [Fact]
        public void StatusPollingStartedTwiceStopsWhenStopped() => Start(home, static () =>
        {
            ReadyHome();
            // The case under test is starting all requests again while ReadyHome's polling runs,
            // then stopping once.
            Phone.Run(ActionBarBaseActivity.StartAllRequests);
            Phone.Run(ActionBarBaseActivity.StopAllRequests);
            // The counter is cleared after the stop, so only status2 requests sent later count.
            // The 2.5-second wait gives any timer still running time to fire.
            PeriodicStatusRequest.status2Counter = 0;
            Phone.Wait(2.5);
            Assert.Equal(0, PeriodicStatusRequest.status2Counter);
        });

        [Fact]
        public void AfterFallbackToArcAndReconnectOnlyTheNewHomeHearsTheLanyard() => Start(home, static () =>
        {
            ArcHome();
            ArcSettings();
            Phone.Back();
            Phone.Back();
            // Counted before the streamer comes back in range, so ReconnectedHome can wait for one
            // more ConnectToSRActivity start.
            int connects = Started.Count(s => s == "ConnectToSRActivity");
            BluetoothWorld.InRange(Streamer.Address, true);
            ReconnectedHome(connects);
            // Reads the private static LYRDUnplugged delegate by reflection and lists its
            // subscribers.
            var handlers = ((System.Delegate)typeof(AnswerParser).GetField(nameof(AnswerParser.LYRDUnplugged), BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).GetInvocationList();
            // Every subscriber must be an activity that is not finishing, so no handler is left
            // from a closed home screen.
            Assert.All(handlers, h => Assert.False(((Android.App.Activity)h.Target).IsFinishing));
        });

        [Fact]
        public void ASourceFoundWithTheMicMutedUnmutesItWithoutFreezingTheScreen()
        {
            Start(home, static () =>
            {
                Streamer.Source = "LINE";
                ReadyHome();
                Phone.Check("toggleMicMute", true);
                // The first start only stores the muted state, both in the streamer and in
                // AppConfigurationManager, for the second start to find.
                Until(() => Both(hi => hi.MicMuted) && AppConfigurationManager.IsMicMuted, "mic muted at the streamer");
            });
            Start(home, static () =>
            {
                // Source and mute are set under the streamer's lock so the app reads them
                // together.
                lock (Streamer) { Streamer.Source = "LINE"; Streamer.Left.MicMuted = Streamer.Right.MicMuted = true; }
                WaitFor("HomeScreenActivity");
                var slowest = System.TimeSpan.Zero;
                // For 8 seconds, once every 100 ms, times an empty job on the UI thread; a blocked
                // UI thread shows up as a long time.
                for (var end = System.DateTime.UtcNow.AddSeconds(8); System.DateTime.UtcNow < end; System.Threading.Thread.Sleep(100))
                {
                    var watch = System.Diagnostics.Stopwatch.StartNew();
                    Phone.Run(() => { });
                    if (watch.Elapsed > slowest) slowest = watch.Elapsed;
                }
                Assert.True(slowest < System.TimeSpan.FromSeconds(2), $"the screen froze for {slowest}");
                // The mic ends unmuted both at the streamer and on the switch.
                Until(() => Both(hi => !hi.MicMuted) && !((Android.Widget.Switch)Phone.FindView("toggleMicMute")).Checked, "mic unmuted");
            }, bonded: true);
        }
    }
}
