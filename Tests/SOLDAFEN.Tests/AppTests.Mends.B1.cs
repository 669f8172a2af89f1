/*
 * Covers single cases around start-up and display: the terms screen after a trip to the app's
 * settings, pairing when the shared folder cannot be made, the first language on a Taiwan locale,
 * battery icons, the hardware digit under a German culture, and the version warning after the
 * screen was off. Each test puts the app in its state through Start's before hook, Phone.Run on
 * the UI thread or two starts in a row. It then reads the screen dump, Started or
 * AppConfigurationManager.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using AndroidStandIn;
using SOLDAFEN.Core;
using Xunit;

namespace SOLDAFEN.Tests
{
    /// <summary>The terms screen returned to from the app's settings, the shared pairing file, the first start's language, the hearing instruments' battery icons,
    /// the hardware digit on a German phone, the version warning after the screen was off.</summary>
    public partial class AppTests
    {
        [Fact]
        public void TermsScreenBackFromTheAppsSettingsShowsItsTextOnceAndAgreeStartsTheCheckOnce() => Start(home, static () =>
        {
            WaitFor("AppInfoActivity");
            Until(() => Phone.PermissionPrompt != null, "Android's storage permission prompt");
            // Denying brings up the permissions dialog. Its positive button leaves for the app's
            // settings, and AnswerOutside(true) comes back from them.
            Phone.AnswerPermission(false);
            WaitForDialog(Text("permissions_required"));
            Phone.TapDialogButton("positive");
            Phone.AnswerOutside(true);
            WaitFor("AppInfoActivity");
            // Exactly one match: coming back must not add the terms text a second time.
            Assert.Single(Regex.Matches(Phone.Screen(), Regex.Escape('"' + Text("StringAppBrandAppInfoText2") + '"')));
            Phone.Tap("btnAgree");
            WaitFor("SetupScreen01Activity");
            // This Assert.Single overload checks that exactly one started activity equals
            // BluetoothCheckActivity.
            Assert.Single(Started, "BluetoothCheckActivity");
        });

        /// <summary>
        /// ConnectedHome is the whole body: the test passes by reaching the connected home screen
        /// with the folder blocked.
        /// </summary>
        [Fact]
        public void PairingReachesHomeWhenTheSharedStorageFolderCannotBeMade() => Start(home, ConnectedHome, before: static () =>
        {
            // A file where the shared folder's parent should be: the folder cannot be made.
            string personal = Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.Create);
            File.WriteAllText(Path.Combine(personal, "sdcard"), "");
        });

        [Fact]
        public void FirstLanguageOfATaiwanPhoneIsTraditionalChinese() => Start(home, static () =>
        {
            WaitFor("AppInfoActivity");
            Phone.Run(() =>
            {
                // The locale is set before InitLanguage, both on the UI thread, so InitLanguage
                // reads Taiwan.
                Phone.Application.Resources.Configuration.Locale = Java.Util.Locale.Taiwan;
                SOLDAFEN.AndroidApp.LocalizationManager.InitLanguage(Phone.Application);
            });
            var locale = Phone.Application.Resources.Configuration.Locale;
            // The stored language is zh_TW, and the resources' locale splits into zh and TW.
            Assert.Equal(("zh_TW", "zh", "TW"), (AppConfigurationManager.Language, locale.Language, locale.Country));
        });

        [Fact]
        public void MoreScreenShowsAFullHearingInstrumentFullAndAnUnknownOneEmpty() => Start(home, static () =>
        {
            (Streamer.Left.Battery, Streamer.Right.Battery) = (6, 7);
            // Left battery 6 must show the full icon and right battery 7 the empty one.
            ReadyHome();
            OpenMore();
            string screen = Phone.Screen();
            // The \b boundary stops state_10 or state_0 from matching a longer drawable name, and
            // [^"]* lets any text stand before the instrument label.
            Assert.Matches(@"""[^""]*HI 312 Left"" @drawable/u_battery_state_10\b", screen);
            Assert.Matches(@"""[^""]*HI 312 Right"" @drawable/u_battery_state_0\b", screen);
        });

        [Fact]
        public void SystemInformationOnAGermanPhoneShowsTheHardwareDigit() => Start(home, static () =>
        {
            (Streamer.HWVersion, Streamer.SWVersion) = ("2.3", "4.1");
            // de-DE writes decimals with a comma; the hardware line must still show 3 for 2.3.
            Phone.Run(() => CultureInfo.CurrentCulture = new CultureInfo("de-DE"));
            ConnectedHome();
            MoreRow(Text("omnia_app"));
            WaitFor("SystemInfoActivity");
            Assert.Contains($"\"{Text("barchivediscovery_HW")}\" \"3\"", Phone.Screen());
        });

        [Fact]
        public void VersionWarningOkAfterTheScreenWasOffStartsTheTermsOnce()
        {
            // The first start ends once the warning is stored. The second start, with the same
            // lowestUnwarned, shows it as a dialog.
            Start(home, static () => Until(() => AppConfigurationManager.IsAlert, "the stored warning"), lowestUnwarned: "2.0.0.0");
            Start(home, static () =>
            {
                WaitForDialog("Update available");
                // The screen goes off and on before OK is tapped, and AppInfoActivity must still
                // start only once.
                Phone.ScreenOffAndOn();
                Phone.TapDialogButton("positive");
                WaitFor("AppInfoActivity");
                Assert.Single(Started, "AppInfoActivity");
            }, lowestUnwarned: "2.0.0.0");
        }
    }
}
