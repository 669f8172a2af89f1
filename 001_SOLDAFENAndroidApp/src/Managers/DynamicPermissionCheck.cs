/*
 * Runs the runtime permission flow through one shared instance. Each check tests the first entry
 * of _permissionList. If the permission is missing, it shows the system prompt on a first attempt
 * without rationale. Otherwise it shows a non-cancelable dialog that opens the app's settings
 * page. The hosting activity must set mContext and forward its permission and activity results to
 * the matching On...Result methods. Those methods check again and either finish through
 * AllPermissionGranted or show the dialog again. On success, the code either attaches to an
 * existing shared pairing channel or saves the configured pairing address and lets
 * ConnectToSRActivity proceed.
 */
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.OS;
using Android.Support.V4.App;
using Autofac;
using Common.Core;
using SOLDAFEN.Core;
using Java.Lang;
using System;



namespace SOLDAFEN.AndroidApp.Managers
{
    class DynamicPermissionCheck
    {
        /// <summary>
        /// Request code for the settings page opened from the dialog. The On...ActivityResult
        /// methods act only on this code.
        /// </summary>
        private const int REQUEST_APP_SETTINGS = 100;
        /// <summary>
        /// Every check tests only element 0, while RequestPermissions is passed the whole array.
        /// </summary>
        public string[] _permissionList = { Manifest.Permission.ReadExternalStorage, Manifest.Permission.WriteExternalStorage };
        public Activity mContext { get; set; }
        /// <summary>
        /// Request code for RequestPermissions. The On...RequestPermissionsResult methods ignore
        /// results that carry any other code.
        /// </summary>
        private const int RequestId = 1006;
        /// <summary>
        /// This flag is static and is set back to false by every GetInstance call. While it is
        /// true, a missing permission leads to the settings dialog instead of the system prompt.
        /// </summary>
        private static bool _hasAskedPermissionBefore;
        private AlertDialog _alertDialog;
        /// <summary>
        /// Chooses AllPermissionGranted's path: save the pairing address and proceed, or only
        /// attach to an existing pairing channel.
        /// </summary>
        public bool isSavePairingAddress { get; set; }
        private static DynamicPermissionCheck _dynamicPermissionInstance;
        /// <summary>
        /// Each message string is filled in only when its check shows the dialog, and is reused
        /// when the dialog is shown again after returning from settings.
        /// </summary>
        string _storagePermissionMessage, _contactPermissionMessage, _cameraPermissionMessage;
        ISharedPairingChannel _sharedInstance;

        private DynamicPermissionCheck() { }

        public static DynamicPermissionCheck GetInstance()
        {
            // The instance is created on first use. Each call also clears the asked-before flag,
            // so the next check can show the system prompt again.
            if (_dynamicPermissionInstance == null)
            {
                _dynamicPermissionInstance = new DynamicPermissionCheck();
            }
            _hasAskedPermissionBefore = false;
            return _dynamicPermissionInstance;
        }

        /// <summary>
        /// resolving all the method/class using the IoC container 
        /// </summary>
        void ResolveContainerObjects()
        {
            // The scope is disposed when the block ends. ISharedPairingChannel is registered as a
            // single instance, so the field keeps the container's shared object.
            using (ILifetimeScope scope = Common.Core.IoC.IoCContainer.BeginLifetimeScope())
            {
                _sharedInstance = scope.Resolve<ISharedPairingChannel>();
            }
        }

        /* Function to initiate permission check. */
        public void InitiatePermissionCheck()
        {
            // A call made while a dialog is still referenced only dismisses that dialog. Because
            // DismissDialog clears the field, a second call then runs the check.
            if (_alertDialog != null)
            {
                DismissDialog();
            }
            else
            {
                CheckAppPermission();
            }
        }
        /* Function to check applicaton permission and call any process if permission is there. */
        public void CheckAppPermission()
        {
            DismissDialog();
            // Below API level 23, permissions are granted at install time, so only the pairing
            // channel is checked.
            if (Build.VERSION.SdkInt < BuildVersionCodes.M)
            {
                CheckPairingChannel();
            }
            else
            {
                string permission = _permissionList[0];
                if (mContext.CheckSelfPermission(permission) == Permission.Granted)
                {
                    CheckPairingChannel();

                    // Only when the context is ConnectToSRActivity does this clear the static
                    // check flag, save the configured pairing address and tell the activity to
                    // proceed.
                    if (mContext is ConnectToSRActivity)
                    {
                        SharedPairingChannel sharedPairingChannel = new SharedPairingChannel();
                        SharedPairingChannel._isPermissionCheckRequired = false;
                        sharedPairingChannel.SavePairingChannelID(ARC.Core.ConfigurationManager.Instance.PairingAdress);
                        ((ConnectToSRActivity)mContext).Proceed();
                    }
                }
                else
                {
                    // The system prompt appears only when no rationale is due and nothing has been
                    // asked since GetInstance. After a denial, the flag is set and the dialog
                    // sends the user to settings instead.
                    if (!mContext.ShouldShowRequestPermissionRationale(permission) && !_hasAskedPermissionBefore)
                    {
                        mContext.RequestPermissions(_permissionList, RequestId);
                    }
                    else
                    {
                        _storagePermissionMessage = mContext.GetString(Resource.String.storage_read_write_permission_msg);
                        ShowCustomPermissionAlert(_storagePermissionMessage);
                    }
                }
            }
        }

        public void CheckContactPermission()
        {
            DismissDialog();
            if (Build.VERSION.SdkInt >= BuildVersionCodes.M)
            {
                string permission = _permissionList[0];
                // Unlike CheckAppPermission, this does nothing when the permission is granted or
                // when the API level is below 23. It tests the same first entry of
                // _permissionList.
                if (mContext.CheckSelfPermission(permission) != Permission.Granted)
                {
                    if (!mContext.ShouldShowRequestPermissionRationale(permission) && !_hasAskedPermissionBefore)
                    {
                        mContext.RequestPermissions(_permissionList, RequestId);
                    }
                    else
                    {
                        _contactPermissionMessage = mContext.GetString(Resource.String.scan_address_permission_msg);
                        ShowCustomPermissionAlert(_contactPermissionMessage);
                    }
                }
            }
        }

        public void CheckCameraPermission()
        {
            DismissDialog();
            if (Build.VERSION.SdkInt >= BuildVersionCodes.M)
            {
                string permission = _permissionList[0];
                // Same flow as CheckContactPermission, but it shows the camera message when the
                // dialog is needed.
                if (mContext.CheckSelfPermission(permission) != Permission.Granted)
                {
                    if (!mContext.ShouldShowRequestPermissionRationale(permission) && !_hasAskedPermissionBefore)
                    {
                        mContext.RequestPermissions(_permissionList, RequestId);
                    }
                    else
                    {
                        _cameraPermissionMessage = mContext.GetString(Resource.String.access_camera_permmision_msg);
                        ShowCustomPermissionAlert(_cameraPermissionMessage);
                    }
                }
            }
        }

        /* Function to check pairing channel availability and attach to the same pairing channel. */
        private void CheckPairingChannel()
        {
            // Resolves from the root container. If a channel already exists, a new
            // SharedPairingChannel object attaches to it, otherwise nothing happens.
            ISharedPairingChannel sharedPairingChannel = Common.Core.IoC.IoCContainer.Resolve<ISharedPairingChannel>();
            if (sharedPairingChannel.IsPairingChannelExists())
            {
                SharedPairingChannel pairingChannel = new SharedPairingChannel();
                pairingChannel.SetExistingPairingChannel();
            }
        }

        //Function to show custom alert box to show permission rationale.
        private void ShowCustomPermissionAlert(string permissionMessage)
        {
            // The OK button opens this app's details page in system settings using
            // REQUEST_APP_SETTINGS, so the result comes back through one of the
            // On...ActivityResult methods.
            AlertDialog.Builder builder = new AlertDialog.Builder(mContext)
            .SetPositiveButton(mContext.GetString(Resource.String.ok_button), (sender, args) =>
            {
                //Function to show applicaton info page.
                Intent settingsIntent = new Intent(Android.Provider.Settings.ActionApplicationDetailsSettings, Android.Net.Uri.Parse("package:" + mContext.PackageName));
                settingsIntent.AddCategory(Intent.CategoryDefault);
                mContext.StartActivityForResult(settingsIntent, REQUEST_APP_SETTINGS);
                _alertDialog.Dismiss();
            })
            .SetMessage(permissionMessage)
            .SetTitle(mContext.GetString(Resource.String.permissions_required));
            _alertDialog = builder.Show();
            // Made non-cancelable after showing, so the dialog closes only through its button or
            // DismissDialog.
            _alertDialog.SetCancelable(false);
        }

        /* Function to receive permissions on READ/WRITE request. */
        public void OnRequestReadWriteFilePermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
        {
            switch (requestCode)
            {
                case RequestId:
                    {
                        // Only the first grant result is read. If the first permission is granted,
                        // the flow counts it as all permissions granted.
                        if (grantResults.Length > 0 && grantResults[0] == Permission.Granted)
                        {
                            AllPermissionGranted();
                        }
                        else
                        {
                            // After a denial, also one with never-ask-again that allows no
                            // rationale, the flag makes CheckAppPermission show the Settings
                            // dialog instead of prompting again.
                            if (permissions != null && permissions.Length >= 1)
                            {
                                _hasAskedPermissionBefore = true;
                                CheckAppPermission();
                            }
                        }
                        break;
                    }
            }
        }

        /* Function to receive application info page result. */
        public void OnActivityReadWriteFileResult(int requestCode, Result resultCode, Intent data)
        {
            if (_alertDialog != null)
            {
                _alertDialog.Dismiss();
                _alertDialog = null;
            }
            switch (requestCode)
            {
                case REQUEST_APP_SETTINGS:
                    {
                        // After the return from settings, the permission is tested again. If it is
                        // still missing, the storage dialog appears again, and this repeats until
                        // it is granted.
                        if (_permissionList != null && _permissionList.Length >= 1 && mContext.CheckSelfPermission(_permissionList[0]) == Permission.Granted)
                        {
                            AllPermissionGranted();
                        }
                        else
                        {
                            ShowCustomPermissionAlert(_storagePermissionMessage);
                        }
                        break;
                    }
            }
        }

        /* Function to receive contact permissions on request. */
        public async void OnContatcRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
        {
            switch (requestCode)
            {
                case RequestId:
                    {
                        // Only a denial is handled here. A grant leads to no further call from
                        // this method.
                        if (grantResults.Length > 0 && grantResults[0] != Permission.Granted)
                        {
                            if (permissions != null && permissions.Length >= 1)
                            {
                                // With the flag set, the repeated check shows the contact dialog
                                // instead of prompting again.
                                _hasAskedPermissionBefore = true;
                                CheckContactPermission();
                            }
                        }
                        break;
                    }
            }
        }

        /* Function to receive application info page result for contact permission. */
        public void OnContactActivityResult(int requestCode, Result resultCode, Intent data)
        {
            if (_alertDialog != null)
            {
                _alertDialog.Dismiss();
                _alertDialog = null;
            }
            switch (requestCode)
            {
                case REQUEST_APP_SETTINGS:
                    {
                        // A permission that is now granted ends the flow silently. A still-missing
                        // one shows the contact dialog again.
                        if (_permissionList != null && _permissionList.Length >= 1 && mContext.CheckSelfPermission(_permissionList[0]) != Permission.Granted)
                        {
                            ShowCustomPermissionAlert(_contactPermissionMessage);
                        }
                        break;
                    }
            }
        }

        /* Function to receive camera permissions on request. */
        public async void OnCameraRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
        {
            switch (requestCode)
            {
                case RequestId:
                    {
                        // Same handling as the contact result, but it repeats the camera check.
                        if (grantResults.Length > 0 && grantResults[0] != Permission.Granted)
                        {
                            if (permissions != null && permissions.Length >= 1)
                            {
                                _hasAskedPermissionBefore = true;
                                CheckCameraPermission();
                            }
                        }
                        break;
                    }
            }
        }

        /* Function to receive application info page result for camera permission. */
        public void OnCameraActivityResult(int requestCode, Result resultCode, Intent data)
        {
            if (_alertDialog != null)
            {
                _alertDialog.Dismiss();
                _alertDialog = null;
            }
            switch (requestCode)
            {
                case REQUEST_APP_SETTINGS:
                    {
                        // Same as the contact case, but it shows the camera message again.
                        if (_permissionList != null && _permissionList.Length >= 1 && mContext.CheckSelfPermission(_permissionList[0]) != Permission.Granted)
                        {
                            ShowCustomPermissionAlert(_cameraPermissionMessage);
                        }
                        break;
                    }
            }
        }

        /* Function to dismiss permission alert box. */
        public void DismissDialog()
        {
            try
            {
                // The dialog is dismissed only if it is showing. The finally block clears the
                // field in every case, including when it was not showing or when Dismiss threw.
                if (_alertDialog != null && _alertDialog.IsShowing)
                {
                    _alertDialog.Dismiss();
                    _alertDialog = null;
                }
            }
            catch (IllegalArgumentException ex)
            {
                ARC.Core.ArcTracer.Instance.Log(LogLevel.Error, "IllegalArgumentException : " + ex.Message);
            }
            catch (System.Exception e)
            {
                ARC.Core.ArcTracer.Instance.Log(LogLevel.Error, "Generic Exception : " + e.Message);
            }
            finally
            {
                _alertDialog = null;
            }
        }

        public void AllPermissionGranted()
        {
            // Fills _sharedInstance from a fresh scope before branching.
            ResolveContainerObjects();
            if (!isSavePairingAddress)
            {
                CheckPairingChannel();
            }
            else
            {
                SharedPairingChannel sharedPairingChannel = new SharedPairingChannel();
                // The static flag on SharedPairingChannel is cleared before the configured pairing
                // address is saved.
                SharedPairingChannel._isPermissionCheckRequired = false;
                sharedPairingChannel.SavePairingChannelID(ARC.Core.ConfigurationManager.Instance.PairingAdress);
                // The activity is told to proceed only when the context is ConnectToSRActivity.
                // Other contexts just save the address.
                if (mContext is ConnectToSRActivity)
                {
                    ((ConnectToSRActivity)mContext).Proceed();
                }
            }
        }
    }
}
