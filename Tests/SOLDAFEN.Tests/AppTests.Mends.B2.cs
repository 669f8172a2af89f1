using Android.Bluetooth;
using Android.Widget;
using AndroidStandIn;
using SOLDAFEN.AndroidApp;
using Xunit;

namespace SOLDAFEN.Tests
{
    /// <summary>The phone-volume dialog's step buttons, the sound balance slider in ARC mode, a transmitter added without an answer.</summary>
    public partial class AppTests
    {
        [Fact]
        public void PhoneVolumeDialogStepButtonsMoveTheVolume() => Start(home, static () =>
        {
            ArcHome();
            Phone.MediaVolume(3);
            Phone.Tap("imgVolumeUp");
            Until(() => Phone.FindView("imgbtnAdd") != null, "the phone-volume dialog");
            Phone.Tap("imgbtnAdd");
            Phone.Tap("imgbtnAdd");
            Phone.Tap("imgbtnMinus");
            Assert.Equal(4, ((SeekBar)Phone.FindView("seekBarVolume")).Progress);
            Phone.Tap("btnPositive");
            Assert.Equal(4, VolumeManager.GetVolume());
        });

        [Fact]
        public void SoundBalanceSliderInArcModeShowsTheStoredBalance() => Start(home, static () =>
        {
            ArcHome();
            OpenMore();
            // The stored balance is the middle of 0..15; with sound balance steps of 2 the slider runs 0..8.
            Until(() => Phone.Screen().Contains("row 2: \"\" 4/8"), "the balance in the middle of the slider");
        }, before: static () =>
        {
            Streamer.Left.Config[5] |= 0x10;
            Streamer.Right.Config[5] |= 0x10;
        });

        [Fact]
        public void TransmitterAddedWhileTheStreamerIsAwayIsNotListed() => Start(home, static () =>
        {
            ConnectedHome();
            AddTransmitter("00-1B-2C-3D-4E-5F", "TV", static () => BluetoothWorld.InRange(Streamer.Address, false));
            Assert.Equal(0, Listed);
        });
    }
}
