/*
 * Walks Phone through the More screen's help, legal and system-information pages and the app's
 * permission prompts, and checks what shows on screen. Most text checks wrap the string Text
 * returns in quotes, as the screen dump shows it, so a longer text that contains the string does
 * not match. Streamer versions are set before ConnectedHome so the connection reports them.
 * MoreRow picks a More row by the title resource it is given.
 */
using System.Linq;
using Android;
using Android.Content;
using Android.Webkit;
using AndroidStandIn;
using Xunit;

namespace SOLDAFEN.Tests
{
    /// <summary>The More screen's Help, Legal information and System information rows, and the runtime permissions.</summary>
    public partial class AppTests
    {
        [Fact]
        public void HelpShowsTheHelpPageAndTheAppInformationAndFaqTexts() => Start(home, static () =>
        {
            ConnectedHome();
            // The row titled terms_use is the one that opens HelpScreen.
            MoreRow(Text("terms_use"));
            WaitFor("HelpScreen");
            Phone.TapRow("help_listView", 1);
            WaitFor("WebViewActivity");
            var page = (WebView)Phone.FindView("webview");
            // Row 1 opens the bundled help page from the app's assets; its URL and title are
            // checked together.
            Assert.Equal(("file:///android_asset/html/index.html", "Help"), (page.Url, page.Title));
            // The closing quote pins the version to the end of the shown text, so a longer version
            // that starts the same way fails.
            Assert.Contains("App version: " + SOLDAFEN.AndroidApp.ApplicationUtils.GetAppVersion() + '"', Phone.Screen());
            Phone.Back();
            Phone.TapRow("help_listView", 2);
            WaitFor("CustomerTextActivity");
            // Rows 2 and 3 both open CustomerTextActivity; only the text they show tells them
            // apart.
            Assert.Contains($"action bar: \"{Text("sTitle129ApplicationInfo")}\"", Phone.Screen());
            Assert.Contains('"' + Text("StringAppBrandAppInfoText2") + '"', Phone.Screen());
            Phone.Back();
            Phone.TapRow("help_listView", 3);
            WaitFor("CustomerTextActivity");
            Assert.Contains('"' + Text("sFAQA1") + '"', Phone.Screen());
        });

        [Fact]
        public void ContactSendsWithAnAccountTheStreamersVersionsToTheEmailChooser() => Start(home, static () =>
        {
            (Streamer.HWVersion, Streamer.SWVersion) = ("2.3", "4.1");
            // ConnectedHome comes after the versions are set, so the link reports 2.3 and 4.1.
            ConnectedHome();
            MoreRow(Text("terms_use"));
            Phone.TapRow("help_listView", 4);
            WaitFor("ContactUsActivity");
            // Opening Contact asks only for GetAccounts; granting it lets the app look for a mail
            // account.
            Assert.Equal(new[] { Manifest.Permission.GetAccounts }, Phone.PermissionPrompt);
            Phone.AnswerPermission(true);
            Phone.Tap("btnSendEmail");
            // With no account yet, sending brings up this dialog, and its positive button sends
            // ActionAddAccount out of the app.
            WaitForDialog(Text("no_email_account_configured_title"));
            Phone.TapDialogButton("positive");
            Assert.Equal(Android.Provider.Settings.ActionAddAccount, Phone.OutsideIntents.Last().Action);
            Phone.Back();
            // Back returns from the add-account screen. An account is then added so that the
            // second tap goes on to the mail.
            Phone.AddAccount("user@example.com");
            Phone.Tap("btnSendEmail");
            var mail = Phone.OutsideIntents.Last();
            // message/rfc822 is the MIME type of an email message.
            Assert.Equal((Intent.ActionSend, "message/rfc822"), (mail.Action, mail.Type));
            string body = mail.GetStringExtra(Intent.ExtraText);
            // The hardware line keeps the first digit after the point: 2.3 gives 3.
            Assert.Contains($"{Text("tx_cloud")} {Text("settings_hardware")} : 3\n", body);
            // The firmware line shows the whole version, 4.1, unlike the hardware line.
            Assert.Contains($"{Text("tx_cloud")} {Text("firmware")} : 4.1\n", body);
        });

        [Fact]
        public void LegalRowsShowTheCorporateInformationPrivacyPolicyAndTermsOfUse() => Start(home, static () =>
        {
            ConnectedHome();
            MoreRow(Text("privacy_policy"));
            WaitFor("LegalScreen");
            // Each tuple holds the list row, its action-bar title resource and one line of its
            // body text.
            foreach (var (row, title, line) in new[] { (1, "sTitle130CorporateInformation", "sCop1"), (2, "sTitle131PrivacyPolicy", "sTLPp2"), (3, "sTitle133TermsOfUse", "sTC1") })
            {
                Phone.TapRow("listView", row);
                WaitFor("CustomerTextActivity");
                Assert.Contains($"action bar: \"{Text(title)}\"", Phone.Screen());
                Assert.Contains('"' + Text(line) + '"', Phone.Screen());
                Phone.Back();
                // Waiting for LegalScreen before the next tap keeps that tap off the text page
                // while it closes.
                WaitFor("LegalScreen");
            }
        });

        [Fact]
        public void SystemInformationShowsTheStreamersVersions() => Start(home, static () =>
        {
            (Streamer.HWVersion, Streamer.SWVersion) = ("2.3", "4.1");
            ConnectedHome();
            MoreRow(Text("omnia_app"));
            WaitFor("SystemInfoActivity");
            string screen = Phone.Screen();
            // Same versions as the contact test: the software shows whole as 4.1, and the hardware
            // shows 3, the digit after the point of 2.3.
            Assert.Contains($"\"{Text("barchivediscovery_SW")}\" \"4.1\"", screen);
            Assert.Contains($"\"{Text("barchivediscovery_HW")}\" \"3\"", screen);
            // Here the app version comes from the app instance's VersionName; the help page uses
            // ApplicationUtils.GetAppVersion.
            Assert.Contains($"\"{Text("barchivediscovery_app_vers")}\" \"{SOLDAFEN.AndroidApp.SOLDAFENApp.AppInstance.VersionName}\"", screen);
        });

        [Fact]
        public void DeniedStoragePermissionShowsTheDialogToTheAppsSettings() => Start(home, static () =>
        {
            // Without ConnectedHome the start stops at the terms screen, where the storage prompt
            // comes up.
            WaitFor("AppInfoActivity");
            Until(() => Phone.PermissionPrompt != null, "Android's storage permission prompt");
            Phone.AnswerPermission(false);
            WaitForDialog(Text("permissions_required"));
            Assert.Contains(Text("storage_read_write_permission_msg"), Phone.Screen());
            Phone.TapDialogButton("positive");
            var settings = Phone.OutsideIntents.Last();
            // The positive button opens the app's details in the system settings, addressed by a
            // package: URI built from the package name.
            Assert.Equal((Android.Provider.Settings.ActionApplicationDetailsSettings, "package:" + Phone.Application.PackageName), (settings.Action, settings.Data.ToString()));
        });
    }
}
