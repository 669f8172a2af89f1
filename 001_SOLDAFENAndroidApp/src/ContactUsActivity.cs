/*
 * Builds a prefilled support email and hands it to an installed mail app. OnCreate binds the views
 * and fills the To, subject and body fields. The body lists device, OS, app and duration details,
 * and in connected mode it adds hardware, firmware and hearing aid lines. Each resume points the
 * shared permission checker at this activity and the accounts permission, and permission and
 * activity results are passed back to that checker. Send checks for a configured account, launches
 * a send intent and records the launch, so OnStop closes the screen once the mail app covers it.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Widget;
using System;
using ReusableCustomFont = SOLDAFEN.AndroidApp;
using System.Linq;
using System.Text;
using Android.Provider;
using Android.Accounts;

namespace SOLDAFEN.AndroidApp
{
    /// <summary>
    /// Handling Orientation in ConfigurationChanges keeps the activity from being recreated on
    /// rotation. AdjustPan pans the window so the focused field stays visible above the keyboard.
    /// </summary>
    [Activity(Theme = "@style/Theme.Default", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustPan)]
    public class ContactUsActivity : AppBaseActivity
    {
        private const string _systemType = "Android";

        /// <summary>
        /// This array is handed to the permission checker as its permission list on every resume.
        /// </summary>
        private readonly string[] _permissionGetAccounts = new string[]
        {
            Android.Manifest.Permission.GetAccounts
        };

        LinearLayout _layoutTo;
        LinearLayout _layoutSubject;
        EditText _editTextBody;
        EditText _editTextSubject;
        EditText _editTextTo;
        TextView _txtTo;
        TextView _txtSubject;
        Button _btnSendEmail;
        /// <summary>
        /// This is set only after StartActivity for the send intent returns without throwing.
        /// OnStop reads it.
        /// </summary>
        bool _isEmailSent;
        SOLDAFEN.AndroidApp.Managers.DynamicPermissionCheck _dynamicPermissionCheck;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            InitializeActionBar(Resource.String.contact_us, true);

            // Create your application here
            SetContentView(Resource.Layout.ContactUsLayout);
            InitUI();
            HandleUI();
        }

        protected override void OnResume()
        {
            base.OnResume();
            // The checker comes from GetInstance and is set up again on each resume before the
            // check runs. The two result callbacks below use this field, so they depend on
            // OnResume having run first.
            _dynamicPermissionCheck = SOLDAFEN.AndroidApp.Managers.DynamicPermissionCheck.GetInstance();
            _dynamicPermissionCheck.mContext = this;
            _dynamicPermissionCheck._permissionList = _permissionGetAccounts;
            _dynamicPermissionCheck.CheckContactPermission();
        }

        protected override void OnStop()
        {
            base.OnStop();

            // The form closes only once a send intent has started. Leaving for the add-account
            // screen keeps it open with its edits.
            if (_isEmailSent)
            {
                Finish();
            }

        }

        private void HandleUI()
        {
            // The fields are filled once, in OnCreate: the recipient from a resource, the subject
            // from the screen title, and the body from GetEmailContent.
            _editTextTo.Append(this.Resources.GetString(Resource.String.soldafen_email));

            _editTextSubject.Append(this.GetString(Resource.String.contact_us));

            _editTextBody.Append(GetEmailContent());

            // Touching anywhere in the To or Subject row moves focus to that row's field, so the
            // label area also works as a tap target.
            _layoutTo.Touch += delegate
            {
                _editTextTo.RequestFocus();
            };

            _layoutSubject.Touch += delegate
            {
                _editTextSubject.RequestFocus();
            };

            _btnSendEmail.Click += delegate
            {
                SendEmail();
            };
        }

        private void InitUI()
        {
            _layoutTo = FindViewById<LinearLayout>(Resource.Id.layoutTo);
            _layoutSubject = FindViewById<LinearLayout>(Resource.Id.layoutSubject);
            _editTextTo = FindViewById<EditText>(Resource.Id.editTextTo);
            _editTextSubject = FindViewById<EditText>(Resource.Id.editTextSubject);
            _editTextBody = FindViewById<EditText>(Resource.Id.editTextBody);
            _btnSendEmail = FindViewById<Button>(Resource.Id.btnSendEmail);
            _txtTo = FindViewById<TextView>(Resource.Id.txtTo);
            _txtSubject = FindViewById<TextView>(Resource.Id.txtSubject);

            _txtSubject.Typeface = ReusableCustomFont.RCFontManager.Body;
            _txtTo.Typeface = ReusableCustomFont.RCFontManager.Body;
            _editTextTo.Typeface = ReusableCustomFont.RCFontManager.Body;
            _editTextSubject.Typeface = ReusableCustomFont.RCFontManager.Body;
            _editTextBody.Typeface = ReusableCustomFont.RCFontManager.Body;
            _btnSendEmail.Typeface = ReusableCustomFont.RCFontManager.Body;
        }

        private string[] GetEmailAddresses()
        {
            // Space, comma, colon and semicolon all separate addresses. Neighbouring separators,
            // such as ", ", produce no empty entries, because Split drops them.
            char[] splitCharacters = { ' ', ',', ':', ';' };

            string toAddress = _editTextTo.Text.ToString();
            string[] toEmailAddresses = toAddress.Split(splitCharacters, StringSplitOptions.RemoveEmptyEntries);

            return toEmailAddresses;
        }

        /// <summary>
        /// The body is built in this order: intro text, two blank lines and a dashed separator.
        /// Next come four "label : value" lines. In connected mode a blank line follows, then the
        /// SR version lines, then the hearing aid lines. A blank line and the closing report text
        /// end the body.
        /// </summary>
        private string GetEmailContent()
        {
            string deviceType = ApplicationUtils.GetDeviceType();
            string androidVersion = ApplicationUtils.GetOsVersion();
            string txCloudVersion = ApplicationUtils.GetAppVersion();
            string duration = ApplicationUtils.GetDuration(this);

            var prepopulatedContent = new StringBuilder();

            prepopulatedContent.AppendLine(this.Resources.GetString(Resource.String.email_body));
            prepopulatedContent.AppendLine("");
            prepopulatedContent.AppendLine("");
            prepopulatedContent.AppendLine("--------------------------------");
            prepopulatedContent.AppendLine(this.Resources.GetString(Resource.String.email_support_device) + " : " + deviceType);
            prepopulatedContent.AppendLine(this.Resources.GetString(Resource.String.email_support_os) + " : " + "Android " + androidVersion);
            prepopulatedContent.AppendLine(this.Resources.GetString(Resource.String.email_support_app) + " : " + txCloudVersion);
            prepopulatedContent.AppendLine(this.Resources.GetString(Resource.String.email_support_duration) + " : " + duration);

            // The Core.SRRepository details are added only when AppMode is Connected. The SR
            // version lines are written before the hearing aid lines.
            if (Core.AppStatus.AppMode == Core.ApplicationMode.Connected)
            {
                prepopulatedContent.AppendLine("");

                AppendSRVersionInfo(prepopulatedContent);
                AppendHIInfo(prepopulatedContent);

            }

            prepopulatedContent.AppendLine("");
            prepopulatedContent.AppendLine(this.Resources.GetString(Resource.String.email_report_issue));

            return prepopulatedContent.ToString();
        }

        /// <summary>
        /// A Bimac system queries both sides and may write two name lines. Any other system queries
        /// only the side stored in PairedHISide and writes at most one line. If PairedHISide is
        /// neither side, no name line is written. An empty name adds no line.
        /// </summary>
        private void AppendHIInfo(StringBuilder prepopulatedContent)
        {
            string leftAidName = "";
            string rightAidName = "";
            string pairedNAidName = "";
            if (Core.AppStatus.HISystem == Core.EnumHISystem.Bimac)
            {
                leftAidName = Core.SRRepository.GetHIName(Core.EnumSide.Right);

                if (leftAidName.Length > 0)
                {
                    prepopulatedContent.AppendLine(this.Resources.GetString(Resource.String.left_hearing_aid) + " : " + leftAidName);
                }

                rightAidName = Core.SRRepository.GetHIName(Core.EnumSide.Left);
                if (rightAidName.Length > 0)
                {
                    prepopulatedContent.AppendLine(this.Resources.GetString(Resource.String.right_hearing_aid) + " : " + rightAidName);
                }

            }
            else if (Core.AppStatus.PairedHISide == Core.EnumSide.Right)
            {
                leftAidName = Core.SRRepository.GetHIName(Core.EnumSide.Right);

                if (leftAidName.Length > 0)
                {
                    prepopulatedContent.AppendLine(this.Resources.GetString(Resource.String.left_hearing_aid) + " : " + leftAidName);
                }
            }
            else if (Core.AppStatus.PairedHISide == Core.EnumSide.Left)
            {
                rightAidName = Core.SRRepository.GetHIName(Core.EnumSide.Left);

                if (rightAidName.Length > 0)
                {
                    prepopulatedContent.AppendLine(this.Resources.GetString(Resource.String.right_hearing_aid) + " : " + rightAidName);
                }
            }

            // The firmware is formatted as major.minor; for example, major 2 and minor 5 give
            // "2.5". The minor part is left out if its string is empty.
            string programMajor, programMinor;
            programMajor = Core.SRRepository.GetSRConfiguration().FWVersionMajor.ToString();
            programMinor = Core.SRRepository.GetSRConfiguration().FWVersionMinor.ToString();
            string programInfoString = "";
            if (!string.IsNullOrEmpty(programMajor))
            {
                programInfoString = programMajor;
                if (!string.IsNullOrEmpty(programMinor))
                {
                    programInfoString += "." + programMinor;
                }
                prepopulatedContent.AppendLine(this.Resources.GetString(Resource.String.current_program) + " " + this.Resources.GetString(Resource.String.firmware) + " : " + programInfoString);
            }
        }

        private void AppendSRVersionInfo(StringBuilder prepopulatedContent)
        {
            // HWInfo is parsed with the invariant culture, so "." is the decimal separator
            // whatever the device locale. Only the first decimal digit is reported. For example,
            // "3.2" gives 0.2 * 10 = 2, and "3.25" gives 2.5, which the cast truncates to 2.
            decimal hwInfoValue = Convert.ToDecimal(Core.SRRepository.Information.HWInfo, System.Globalization.CultureInfo.InvariantCulture);
            int revNumber = (int)((hwInfoValue - (int)hwInfoValue) * 10);
            string hwVersionInfo = revNumber.ToString();

            string swVersionInfo = Core.SRRepository.Information.SWInfo;

            if (hwVersionInfo.Length > 0)
            {
                prepopulatedContent.AppendLine(this.Resources.GetString(Resource.String.tx_cloud) + " " + this.Resources.GetString(Resource.String.settings_hardware) + " : " + hwVersionInfo);
            }

            if (swVersionInfo.Length > 0)
            {
                prepopulatedContent.AppendLine(this.Resources.GetString(Resource.String.tx_cloud) + " " + this.Resources.GetString(Resource.String.firmware) + " : " + swVersionInfo);
            }

        }

        /// <summary>
        /// The method shows an alert when the account manager reports no accounts, and otherwise
        /// launches a send intent. The tracking call at the end runs on every path, including the
        /// alert and the failed launch.
        /// </summary>
        private void SendEmail()
        {
            AccountManager accManager = AccountManager.Get(this);
            Account[] accounts = accManager.GetAccounts();
            if (accounts.Length <= 0)
            {
                this.ShowNoAccountsConfiguredAlert();
            }
            else
            {
                var email = new Intent(Android.Content.Intent.ActionSend);

                // The message/rfc822 type limits the candidates to apps that handle email
                // messages. The subject and body are read at send time, so the user's edits are
                // included.
                email.SetType("message/rfc822");
                email.PutExtra(Android.Content.Intent.ExtraEmail, this.GetEmailAddresses());
                email.PutExtra(Android.Content.Intent.ExtraSubject, _editTextSubject.Text.ToString());
                email.PutExtra(Android.Content.Intent.ExtraText, _editTextBody.Text.ToString());
                // NoHistory keeps the launched activity out of history once the user leaves it.
                // ClearWhenTaskReset clears it from the task when the task is reset.
                email.AddFlags(ActivityFlags.NoHistory | ActivityFlags.MultipleTask | ActivityFlags.ClearWhenTaskReset);

                try
                {
                    this.StartActivity(email);
                    // This line sits after StartActivity, so the flag stays false when no app
                    // handles the intent and ActivityNotFoundException is thrown.
                    _isEmailSent = true;
                }
                catch (ActivityNotFoundException ex)
                {
                    Core.SoldafenTracer.Instance.Log(Common.Core.LogLevel.Warn, "ActivityNotFoundException in SendEmail", ex);
                    this.ShowNoEmailClientInstalledAlert();
                }
            }

            //Track "Contact" link clicked
            if (Core.AppStatus.AppMode == Core.ApplicationMode.Demo)
            {
                OmnitureTracker.TrackContactUs("demo");
            }
            else
            {
                OmnitureTracker.TrackContactUs("connected");
            }
        }

        /// <summary>
        /// OK opens the system add-account screen. The dialog is cancelable, so back dismisses it
        /// without opening that screen. _isEmailSent stays false, so the form is still there on
        /// return.
        /// </summary>
        private void ShowNoAccountsConfiguredAlert()
        {
            AlertDialog.Builder builder = new AlertDialog.Builder(this);

            builder.SetPositiveButton(this.Resources.GetString(Resource.String.alert_ok), delegate (object sender, DialogClickEventArgs args)
            {
                Intent intentAddAccount = new Intent(Android.Provider.Settings.ActionAddAccount);
                this.StartActivity(intentAddAccount);
            });
            builder.SetMessage(this.Resources.GetString(Resource.String.no_email_account_configured));
            builder.SetTitle(this.Resources.GetString(Resource.String.no_email_account_configured_title));
            builder.SetCancelable(true);
            builder.Show();
        }

        private void ShowNoEmailClientInstalledAlert()
        {
            AlertDialog.Builder builder = new AlertDialog.Builder(this);

            // The OK handler is empty, so the button only dismisses the dialog.
            builder.SetPositiveButton(this.Resources.GetString(Resource.String.alert_ok), delegate (object sender, DialogClickEventArgs args)
            {

            });
            builder.SetMessage(this.Resources.GetString(Resource.String.no_email_client_installed));
            builder.SetTitle(this.Resources.GetString(Resource.String.no_email_client_installed_title));
            builder.SetCancelable(true);
            builder.Show();
        }
        /// <summary>
        /// The checker is a shared instance, so its isSavePairingAddress flag is reset before it
        /// handles a result raised from this screen.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            _dynamicPermissionCheck.isSavePairingAddress = false;
            _dynamicPermissionCheck.OnContatcRequestPermissionsResult(requestCode, permissions, grantResults);
        }
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            _dynamicPermissionCheck.isSavePairingAddress = false;
            _dynamicPermissionCheck.OnContactActivityResult(requestCode, resultCode, data);
        }

        /// <summary>
        /// Up navigation closes this activity directly.
        /// </summary>
        public override bool OnSupportNavigateUp()
        {
            Finish();
            return true;
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            Finish();
        }
    }
}
