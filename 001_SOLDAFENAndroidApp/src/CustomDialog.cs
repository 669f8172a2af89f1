/*
 * Builds volume dialogs from one shared layout with a title, message, seek bar, minus and plus
 * icons, and two buttons. Each builder creates a new Dialog on the given context rather than
 * showing this instance. It starts the seek bar at the current volume and wires the step icons.
 * The positive button writes the bar's value as the new volume. GetMaxVolumeDialog returns null
 * once the user has blocked it with its negative button, so callers must check for null before
 * showing it.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Views;

namespace SOLDAFEN.AndroidApp
{
	public class CustomDialog : Dialog
	{
		public CustomDialog(Context context) : base(context)
		{
			
		}

		/// <summary>
		/// Title and message keep the layout's own text; only their fonts are set. The negative
		/// button is hidden and outside touches do not close the dialog.
		/// </summary>
		public Dialog GetCustomDialog(Context context)
		{
			Dialog dlgCustom = new Dialog(context);
			dlgCustom.RequestWindowFeature((int)WindowFeatures.NoTitle);
			dlgCustom.SetContentView(Resource.Layout.AdjustVolume);
			dlgCustom.SetCanceledOnTouchOutside(false);
			var txtTitle = dlgCustom.FindViewById<TextView>(Resource.Id.tvTitle);
			txtTitle.Typeface = RCFontManager.BodyBold;
			var txtMessage = dlgCustom.FindViewById<TextView>(Resource.Id.tvMessage);
			txtMessage.Typeface = RCFontManager.Body;

			SeekBar seekBarVolume = dlgCustom.FindViewById<SeekBar>(Resource.Id.seekBarVolume);
			// Starting from the current volume means confirming without moving the bar writes the
			// same level back.
			seekBarVolume.Progress = VolumeManager.GetVolume ();

			AttachStepButtons(dlgCustom, seekBarVolume);

			var btnPositive = dlgCustom.FindViewById<Button>(Resource.Id.btnPositive);
			btnPositive.Typeface = RCFontManager.Body;
			btnPositive.Click += (sender, e) =>
			{
				ApplyVolume(seekBarVolume.Progress);
				// Only this handler changes the volume; other ways of dismissing the dialog leave
				// it as it was.
				dlgCustom.Cancel();
			};
			var btnNegative = dlgCustom.FindViewById<Button>(Resource.Id.btnNegative);
			btnNegative.Visibility = Android.Views.ViewStates.Gone;
			seekBarVolume.BringToFront ();
			return dlgCustom;
		}

		/// <summary>
		/// Unlike GetCustomDialog, this dialog does not disable closing on an outside touch, and
		/// such a close neither sets a volume nor blocks the alert.
		/// </summary>
		public Dialog GetMaxVolumeDialog(Context context)
		{
			if (!SOLDAFEN.Core.AppConfigurationManager.IsMaxVolumeAlertBlocked) 
			{
				Dialog dlgCustom = new Dialog (context);
				dlgCustom.RequestWindowFeature ((int)WindowFeatures.NoTitle);
				dlgCustom.SetContentView (Resource.Layout.AdjustVolume);
				var txtTitle = dlgCustom.FindViewById<TextView> (Resource.Id.tvTitle);
				txtTitle.SetText (Resource.String.TxtMaxVolumeTitle);
				txtTitle.Typeface = RCFontManager.BodyBold;
				var txtMessage = dlgCustom.FindViewById<TextView> (Resource.Id.tvMessage);
				txtMessage.SetText (Resource.String.TxtMaxVolumeMessage);
				txtMessage.Typeface = RCFontManager.Body;

				SeekBar seekBarVolume = dlgCustom.FindViewById<SeekBar> (Resource.Id.seekBarVolume);
				seekBarVolume.Progress = VolumeManager.GetVolume ();

				AttachStepButtons(dlgCustom, seekBarVolume);

				var btnPositive = dlgCustom.FindViewById<Button> (Resource.Id.btnPositive);
				btnPositive.Typeface = RCFontManager.Body;
				btnPositive.Click += (sender, e) => {
					ApplyVolume (seekBarVolume.Progress);
					dlgCustom.Cancel ();
				};
				var btnNegative = dlgCustom.FindViewById<Button> (Resource.Id.btnNegative);
				btnNegative.SetText (Resource.String.TxtMaxVolumeNegative);
				btnNegative.Typeface = RCFontManager.Body;
				btnNegative.Visibility = Android.Views.ViewStates.Visible;
				btnNegative.Click += (sender, e) => {
					// Once set, the flag makes every later call return null until something clears
					// it.
					SOLDAFEN.Core.AppConfigurationManager.IsMaxVolumeAlertBlocked = true;
					dlgCustom.Cancel ();
				};
				seekBarVolume.BringToFront ();
				return dlgCustom;
			} 
			else {
				return null;
			}
		}

		/// <summary>
		/// The minus and plus buttons of the shared layout step the seek bar by one.
		/// </summary>
		private void AttachStepButtons(Dialog dlgCustom, SeekBar seekBarVolume)
		{
			ImageView imgbtnMinus = dlgCustom.FindViewById<ImageView> (Resource.Id.imgbtnMinus);
			imgbtnMinus.Click += (object sender, EventArgs e) => {
				// The checks keep Progress within 0..Max. For example, with Max 15 and Progress
				// 15, plus does nothing, and with Progress 0, minus does nothing.
				if (seekBarVolume.Progress > 0) 
				{
					seekBarVolume.Progress -= 1;
				}
			};
			ImageView imgbtnAdd = dlgCustom.FindViewById<ImageView> (Resource.Id.imgbtnAdd);
			imgbtnAdd.Click += (object sender, EventArgs e) => {
				if (seekBarVolume.Progress < seekBarVolume.Max) 
				{
					seekBarVolume.Progress += 1;
				}
			};
		}

		/// <summary>
		/// Both positive handlers route here, so this is the single place where a dialog writes the
		/// volume.
		/// </summary>
		private void ApplyVolume(int volumeLevel)
		{
			VolumeManager.SetVolume(volumeLevel);
		}



	}
}
