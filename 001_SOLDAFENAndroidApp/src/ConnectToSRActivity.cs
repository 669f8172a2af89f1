/*
 * Runs the setup step that reads the SR over Bluetooth and then sends the user on. OnCreate marks
 * setup as running and, below API 23, starts the read at once through Proceed; on newer versions
 * the read waits for a call to the public Proceed, and permission results go to the shared
 * DynamicPermissionCheck. ConnectToSR awaits BTCommandSender.ReadSR on a worker thread and goes to
 * the home screen on Failure_None. Any other response goes to ShowErrorAlert, which picks a dialog
 * by response code whose buttons retry the read, switch to DM or ARC mode, restart pairing or quit
 * setup. Back clears AppStatus.IsSetupRunning and cancels cancelToken, so a late read result is
 * ignored and the setup screens that test that flag in OnRestart close themselves.
 */
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using SOLDAFEN.AndroidApp;
using SOLDAFEN.AndroidApp.Managers;
using SOLDAFEN.Core;

namespace SOLDAFEN.AndroidApp
{
    [Activity(Label = "ConnectToSRActivity", Theme = "@style/Theme.Default", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ConnectToSRActivity : ActionBarBaseActivity
    {
        /// <summary>
        /// Created in OnCreate and cancelled only by the Back key; ConnectToSR checks it after the
        /// read returns, so a result arriving after Back opens neither the home screen nor an
        /// alert.
        /// </summary>
        private CancellationTokenSource cancelToken;
        private TextView textViewConnectToSR;
        /// <summary>
        /// Holds whichever dialog was built last; each Show method overwrites it, so OnPause and
        /// the button handlers can only dismiss the most recent dialog.
        /// </summary>
        private AlertDialog alertDialog;
        /// <summary>
        /// Shared instance from DynamicPermissionCheck.GetInstance; the permission and
        /// activity-result callbacks fetch it again when it is null, so they still have an
        /// instance.
        /// </summary>
        private DynamicPermissionCheck _dynamicPermissionCheck;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            _dynamicPermissionCheck = DynamicPermissionCheck.GetInstance();
            InitializeActionBar(Resource.String.setup_screen_action_bar_title, false);
            SetContentView(Resource.Layout.SetupScreenConnectingToSRContent);
            textViewConnectToSR = FindViewById<TextView>(Resource.Id.textviewConnectToSR);
            textViewConnectToSR.Typeface = RCFontManager.Body;

            cancelToken = new CancellationTokenSource();
            // Shared flag read by OnRestart here and on the other setup screens; Back here or the
            // quit button of the demo-mode dialog sets it back to false.
            AppStatus.IsSetupRunning = true;
            SharedPairingChannel._isPermissionCheckRequired = true;
            // Runtime permissions start at API 23 (M); below that no permission request is needed,
            // so the read starts right away, while on M and later it waits for Proceed.
            if (Build.VERSION.SdkInt < BuildVersionCodes.M)
            {
                Proceed();
            }
            
        }

        protected override void OnRestart()
        {
            base.OnRestart();
            // When the user comes back after setup was ended, this screen closes itself instead of
            // showing a connecting screen with no read behind it.
            if (!AppStatus.IsSetupRunning)
            {
                Finish();
            }
        }
        protected override void OnPause()
        {
            base.OnPause();

            // Dismissing on pause keeps the dialog from outliving the visible window; nothing in
            // OnResume shows it again.
            if (alertDialog != null && alertDialog.IsShowing)
                alertDialog.Dismiss();
        }

        /// <summary>
        /// Declared async void, so Proceed and the dialog retry buttons do not wait for it, and an
        /// exception from the await is not returned to them.
        /// </summary>
        private async void ConnectToSR()
        {
            // Resets the mode before each attempt, including the retries started from the dialogs.
            SetAppMode(ApplicationMode.NotSet);

            // ReadSR blocks, so it runs on a thread-pool thread; the token only matters before the
            // task starts and does not stop ReadSR once running, which is why cancellation is
            // checked again below.
            var cmdResponse = await Task.Run(() => BTCommandSender.ReadSR(), cancelToken.Token);
            // After Back the token is cancelled, so whatever ReadSR returned is dropped and no
            // screen or dialog opens over a closing activity.
            if (!cancelToken.IsCancellationRequested)
            {
                // Failure_None is the only value treated as success; every other value goes to
                // ShowErrorAlert.
                if (cmdResponse.cmdSenderResponse == EnumCommandSenderResponse.Failure_None)
                {
                    OmnitureTracker.StartTracking();
                    SRRepository.InitStatusAnswerTimes();

                    var intent = new Intent(this, typeof(HomeScreenActivity));
                    // ClearTop removes any activities above an existing HomeScreenActivity in the
                    // task, and Finish then closes this screen so Back from home does not return
                    // to it.
                    intent.AddFlags(ActivityFlags.ClearTop);
                    intent.AddFlags(ActivityFlags.NewTask);
                    StartActivity(intent);
                    Finish();
                }
                else
                {
                    ShowErrorAlert(cmdResponse);
                }
            }
        }

        /// <summary>
        /// Same navigation as the success branch of ConnectToSR, used by the dialog buttons that
        /// continue in DM or ARC mode.
        /// </summary>
        private void NavigateToHomeScreen()
        {
            var intent = new Intent(this, typeof(HomeScreenActivity));
            intent.AddFlags(ActivityFlags.ClearTop);
            intent.AddFlags(ActivityFlags.NewTask);
            StartActivity(intent);
            Finish();
        }

        private void ReconnectToSR()
        {
            // The Bluetooth service is stopped before returning to ConnectionManagerActivity, so
            // the pairing screen starts without the service from this attempt still running.
            BTCommunicationManager.Instance.StopBluetoothService();

            var intent = new Intent(this, typeof(ConnectionManagerActivity));
            intent.AddFlags(ActivityFlags.ClearTop);
            StartActivity(intent);
            Finish();
        }

        /// <summary>
        /// Three codes (Failure_ReadVersion, FailureCheckPairingFailed,
        /// PreCheckReadNvprFailed_Exception) lead to the not-paired dialog, the nine DG and
        /// VerifyPairing codes in the long test to the incompatible dialog,
        /// DGFailure_ReadTemplateVersionMajorLow to its own prompt and DGFailure_LYRDPluggedOut to
        /// the unplugged alert; any other code shows no dialog.
        /// </summary>
        private void ShowErrorAlert(CommandSenderResponse response)
        {            
            if (response.cmdSenderResponse == EnumCommandSenderResponse.Failure_ReadVersion)
            {
                ShowHINotPairedAlert();
            }
            else if (response.cmdSenderResponse == EnumCommandSenderResponse.FailureCheckPairingFailed)
            {
                ShowHINotPairedAlert();
            }
            else if (response.cmdSenderResponse == EnumCommandSenderResponse.DGFailure_ReadVersion ||
                response.cmdSenderResponse == EnumCommandSenderResponse.DGFailure_Write ||
                response.cmdSenderResponse == EnumCommandSenderResponse.DGFailure_WriteSecurityCode ||
                response.cmdSenderResponse == EnumCommandSenderResponse.DGFailure_ReadStatusContinuously ||
                response.cmdSenderResponse == EnumCommandSenderResponse.VerifyPairing_ReadSRFailed ||
                response.cmdSenderResponse == EnumCommandSenderResponse.VerifyPairing_ReadSRVersionFailed ||
                response.cmdSenderResponse == EnumCommandSenderResponse.VerifyPairing_TemplateVersionMajorInvalid ||
                response.cmdSenderResponse == EnumCommandSenderResponse.VerifyPairing_TemplateVersionMajorMismatch ||
                response.cmdSenderResponse == EnumCommandSenderResponse.VerifyPairing_TemplateVersionMinorInvalid)
            {
                ShowIncompatibleHIAlert();
            }
            else if (response.cmdSenderResponse == EnumCommandSenderResponse.DGFailure_ReadTemplateVersionMajorLow)
            {
                ShowPromptTemplateVersionMajorLow();
            }
            else if (response.cmdSenderResponse == EnumCommandSenderResponse.PreCheckReadNvprFailed_Exception)
            {
                ShowHINotPairedAlert();
            }
            else if (response.cmdSenderResponse == EnumCommandSenderResponse.DGFailure_LYRDPluggedOut)
            {
                ShowLYRDUnpluggedAlert();
            }
        }

        /// <summary>
        /// The positive button, labelled from action_bar_back, dismisses the dialog and retries the
        /// read.
        /// </summary>
        private void ShowLYRDUnpluggedAlert()
        {
            AlertDialog.Builder builder = new AlertDialog.Builder(this);
            builder.SetPositiveButton(Resources.GetString(Resource.String.action_bar_back), delegate(object sender, DialogClickEventArgs args)
            {
                if (alertDialog != null && alertDialog.IsShowing)
                    alertDialog.Dismiss();
                ConnectToSR();
            });

            // The ARC choice is added only when SRStateManager.IsARCAvailable; otherwise retrying
            // is the only button.
            if (SRStateManager.IsARCAvailable)
            {
                builder.SetNegativeButton(Resources.GetString(Resource.String.yes_label), delegate(object sender, DialogClickEventArgs args)
                {
                    // Sets ARC mode, raises AppBaseActivity.TriggerArcCommand and copies
                    // LastPairedHISide into AppStatus.PairedHISide before dismissing the dialog
                    // and going home.
                    ActionBarBaseActivity.SetAppMode(ApplicationMode.ARC);
                    AppBaseActivity.TriggerArcCommand = true;
                    AppStatus.PairedHISide = AppConfigurationManager.LastPairedHISide;
                    if (alertDialog != null && alertDialog.IsShowing)
                        alertDialog.Dismiss();
                    NavigateToHomeScreen();
                });
            }

            builder.SetMessage(Resources.GetString(Resource.String.setupscreen_device_unplugged_alert_message))
            .SetTitle(Resources.GetString(Resource.String.device_unplugged_alert));

            // Cancel by Back or by an outside touch is switched off, so the user has to press a
            // button; IsFinishing is tested so no dialog is attached to a window that is going
            // away.
            alertDialog = builder.Create();
            alertDialog.SetCancelable(false);
            alertDialog.SetCanceledOnTouchOutside(false);
            if (!this.IsFinishing)
                alertDialog.Show();
        }

        /// <summary>
        /// Incompatible HI: the positive button retries the read, the negative one continues in DM
        /// mode and goes home.
        /// </summary>
        private void ShowIncompatibleHIAlert()
        {
            AlertDialog.Builder builder = new AlertDialog.Builder(this)
            .SetPositiveButton(Resources.GetString(Resource.String.action_bar_back), delegate(object sender, DialogClickEventArgs args)
            {
                if (alertDialog != null && alertDialog.IsShowing)
                    alertDialog.Dismiss();
                ConnectToSR();
            })
            .SetNegativeButton(Resources.GetString(Resource.String.no_label), delegate(object sender, DialogClickEventArgs args)
            {
                SetAppMode(ApplicationMode.DM);
                if (alertDialog != null && alertDialog.IsShowing)
                    alertDialog.Dismiss();
                NavigateToHomeScreen();
            })

            .SetMessage(Resources.GetString(Resource.String.setupscreen_incompatible_hi_message))
            .SetTitle(Resources.GetString(Resource.String.setupscreen_incompatible_hi_title));


            alertDialog = builder.Create();
            alertDialog.SetCancelable(false);
            alertDialog.SetCanceledOnTouchOutside(false);
            if (!this.IsFinishing)
                alertDialog.Show();
        }


        /// <summary>
        /// Same buttons as ShowIncompatibleHIAlert with the template-major-low texts; its DM button
        /// does not dismiss the dialog itself, OnPause does that when the home screen takes over.
        /// </summary>
        private void ShowPromptTemplateVersionMajorLow()
        {
            AlertDialog.Builder builder = new AlertDialog.Builder(this)
            .SetPositiveButton(Resources.GetString(Resource.String.action_bar_back), delegate(object sender, DialogClickEventArgs args)
            {
                if (alertDialog != null && alertDialog.IsShowing)
                    alertDialog.Dismiss();
                ConnectToSR();
            })
            .SetNegativeButton(Resources.GetString(Resource.String.no_label), delegate(object sender, DialogClickEventArgs args)
            {
                SetAppMode(ApplicationMode.DM);
                NavigateToHomeScreen();
            })
            .SetMessage(Resources.GetString(Resource.String.setupscreen_incompatible_hi_TemplateMajorLow_message))
            .SetTitle(Resources.GetString(Resource.String.setupscreen_incompatible_hi_TemplateMajorLow_2_title));

            alertDialog = builder.Create();
            alertDialog.SetCancelable(false);
            alertDialog.SetCanceledOnTouchOutside(false);
            if (!this.IsFinishing)
                alertDialog.Show();
        }

        /// <summary>
        /// Not paired: the positive button restarts pairing through ReconnectToSR, the negative one
        /// opens the demo-mode dialog, which then replaces this one in alertDialog.
        /// </summary>
        private void ShowHINotPairedAlert()
        {
            AlertDialog.Builder builder = new AlertDialog.Builder(this)
            .SetPositiveButton(Resources.GetString(Resource.String.action_bar_back), delegate(object sender, DialogClickEventArgs args)
            {
                if (alertDialog != null && alertDialog.IsShowing)
                    alertDialog.Dismiss();
                ReconnectToSR();
            })
            .SetNegativeButton(Resources.GetString(Resource.String.demo_mode_set_label), delegate(object sender, DialogClickEventArgs args)
            {
                if (alertDialog != null && alertDialog.IsShowing)
                    alertDialog.Dismiss();
                ShowDemoModeAlert();
            })
            .SetMessage(Resources.GetString(Resource.String.setupscreen_no_hi_message))
            .SetTitle(Resources.GetString(Resource.String.setupscreen_no_hi_title));

            alertDialog = builder.Create();
            alertDialog.SetCanceledOnTouchOutside(false);
            alertDialog.SetCancelable(false);

            if (!this.IsFinishing)
                alertDialog.Show();
        }

        /// <summary>
        /// Last choice after the not-paired dialog: the positive button, labelled from no_label,
        /// continues in DM mode; the negative one ends setup.
        /// </summary>
        private void ShowDemoModeAlert()
        {
            AlertDialog.Builder builder = new AlertDialog.Builder(this)
            .SetPositiveButton(Resources.GetString(Resource.String.no_label), delegate(object sender, DialogClickEventArgs args)
            {
                SetAppMode(ApplicationMode.DM);
                NavigateToHomeScreen();
            })
            .SetNegativeButton(Resources.GetString(Resource.String.setupscreen_demo_mode_cancel_button_label), delegate(object sender, DialogClickEventArgs args)
            {
                // Clearing IsSetupRunning makes the setup screens below this one finish in
                // OnRestart; IsQuitAppCalled is set for the code that acts on quitting.
                AppStatus.IsSetupRunning = false;
                AppStatus.IsQuitAppCalled = true;

                if (alertDialog != null && alertDialog.IsShowing)
                    alertDialog.Dismiss();
                Finish();
            })

            .SetMessage(Resources.GetString(Resource.String.setupscreen_demo_mode_message))
            .SetTitle(Resources.GetString(Resource.String.setupscreen_demo_mode_heading));

            alertDialog = builder.Create();
            alertDialog.SetCanceledOnTouchOutside(false);
            alertDialog.SetCancelable(false);

            if (!this.IsFinishing)
                alertDialog.Show();
        }

        public override bool OnKeyDown([GeneratedEnum] Android.Views.Keycode keyCode, Android.Views.KeyEvent e)
        {
            // Only Back is handled here; other keys pass straight to the base class.
            if (keyCode == Android.Views.Keycode.Back)
            {
                AppStatus.IsSetupRunning = false;
                cancelToken.Cancel();
            }

            // Back is still passed to the base class, so the activity closes as usual after the
            // flag is cleared and the read cancelled.
            return base.OnKeyDown(keyCode, e);
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {

            if (_dynamicPermissionCheck == null)
            {
                _dynamicPermissionCheck = DynamicPermissionCheck.GetInstance();
            }
            // isSavePairingAddress is set on the shared checker before the result is passed on;
            // the base implementation is not called.
            _dynamicPermissionCheck.isSavePairingAddress = true;

            _dynamicPermissionCheck.OnRequestReadWriteFilePermissionsResult(requestCode, permissions, grantResults);
        }
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            if (_dynamicPermissionCheck == null)
            {
                _dynamicPermissionCheck = DynamicPermissionCheck.GetInstance();
            }
            // Same as the permission callback: the flag is set, then the result goes to
            // OnActivityReadWriteFileResult instead of the base implementation.
            _dynamicPermissionCheck.isSavePairingAddress = true;
            _dynamicPermissionCheck.OnActivityReadWriteFileResult(requestCode, resultCode, data);
        }

        /// <summary>
        /// Public entry point that starts the read; OnCreate calls it directly only below API 23.
        /// </summary>
        public void Proceed()
        {
            ConnectToSR();
        }
    }
}
