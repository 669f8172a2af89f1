/*
 * Shows the app-info text screen and records the user's agreement to it. Every resume records a
 * page view tagged with the current app mode. On the first resume it builds one styled text row
 * for each (string id, style) pair and wires the Agree button. Agree stores the UTC time of first
 * launch, marks the terms accepted, opens the Bluetooth check screen and closes this one.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using System.Collections.Generic;
using SOLDAFEN.Core;
using Common.Core;
using Android.Content.PM;

namespace SOLDAFEN.AndroidApp
{
	[Activity(Label = "AppInfoActivity",Theme = "@style/Theme.Default", ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation)]
    public class AppInfoActivity : AppBaseActivity
    {
        Button btnAgree;

        protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			InitializeActionBar (Resource.String.TxtAppInfoActivityTitle, false); 
            SetContentView(Resource.Layout.AppInfo);
        }

		protected override void OnResume ()
		{
			base.OnResume ();
			var language = AppConfigurationManager.Language;
            if (AppStatus.AppMode == ApplicationMode.Demo)
            {
                OmnitureTracker.TrackPage("App Info", "demo");
            }

            else
            {
                OmnitureTracker.TrackPage("App Info", "connected");
            }
			// The text rows and the Click handler are added on the first resume only; btnAgree is
			// set then, so a screen that returns keeps one of each.
			if (btnAgree != null) return;
			LinearLayout linearLayoutMain = FindViewById<LinearLayout> (Resource.Id.linearLayoutMain);
			List<Tuple<int,EnumTextStyle>> list = ApplicationUtils.GetAppInfoText ();
			AddTextViewsToLinearLayout (list, linearLayoutMain);

            btnAgree = FindViewById<Button>(Resource.Id.btnAgree);
            btnAgree.Typeface = RCFontManager.Body;
            btnAgree.Click += (object sender, EventArgs e) =>
            {
				// DateTime.Now is converted with ToUniversalTime, so the stored first-launch
				// timestamp is in UTC whatever the device's time zone.
				var time = DateTime.Now;
				var timstamp = time.ToUniversalTime ();
				AppConfigurationManager.TimestampOfFirstLaunch = timstamp;
                AppConfigurationManager.IsTermsAccepted = true;                
                StartActivity(typeof(BluetoothCheckActivity));
                // Finishing removes this screen from the back stack, so Back on the Bluetooth
                // check screen does not return to the terms.
                Finish();

            };
        }

        /// <summary>
        /// Rows are added in list order, each inflated from the row layout and given its text by
        /// resource id. Every added row gets the primary colour whatever its style.
        /// </summary>
        private void AddTextViewsToLinearLayout (List<Tuple<int,EnumTextStyle>> list, LinearLayout layout)
		{			
			for (int i = 0; i < list.Count; i++) {
				int contentId = list [i].Item1;
				EnumTextStyle style = list [i].Item2;
				string content = Resources.GetString (contentId);
				// A pair whose string resolves to empty adds no row, so it leaves no blank gap in
				// the layout.
				if (content.Length > 0) {					
					TextView txtView = (TextView)LayoutInflater.Inflate (Resource.Layout.AppInfoRow, null);					
					txtView.SetText (list [i].Item1);

					switch (style) {
						case EnumTextStyle.Normal:
							txtView.Typeface = RCFontManager.Body;
							break;
						case EnumTextStyle.Heading:
							txtView.SetPadding (0, (int)Resources.GetDimension (Resource.Dimension.paddingNormal), 0, 0);
							txtView.Typeface = RCFontManager.BodyBold;
							break;
						case EnumTextStyle.Title:
							// GetDimension returns pixels, so the size is applied with the Px
							// unit; the int cast drops any fraction.
							txtView.SetTextSize (Android.Util.ComplexUnitType.Px, (int)Resources.GetDimension (Resource.Dimension.gilroy_regular_topangle));
							txtView.SetPadding (0, (int)Resources.GetDimension (Resource.Dimension.paddingNormal), 0, (int)Resources.GetDimension (Resource.Dimension.paddingSmall));
							txtView.Typeface = RCFontManager.BodyBold;
							break;
						case EnumTextStyle.BulletPoint:
							txtView.SetPadding ((int)Resources.GetDimension (Resource.Dimension.paddingNormal), 0, 0, 0);
							txtView.Typeface = RCFontManager.Body;
							break;
						// Styles with no case keep the row layout's own font, size and padding.
						default:
							break;
					}
					txtView.SetTextColor (Resources.GetColor (Resource.Color.colorPrimary));
					layout.AddView (txtView);
				}
			}
        }

		/// <summary>
		/// Back closes the screen without touching IsTermsAccepted, so the terms stay unaccepted.
		/// </summary>
		public override void OnBackPressed ()
		{
			base.OnBackPressed ();
			Finish ();
		}
    }
}
