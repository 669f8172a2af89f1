/*
 * Reads and sets the music stream volume through AudioManager and warns with a dialog when the
 * level is too low or at the device maximum. Levels are raw stream indexes from 0 to
 * GetMaxDeviceVolume, not percentages.
 */
using System.Runtime.CompilerServices;
using Android.App;
using Android.Content;
using Android.Media;
using Android.Widget;
using Android.OS;

namespace SOLDAFEN.AndroidApp
{
	public class VolumeManager
	{
		public VolumeManager ()
		{
		}

		/// <summary>
		/// This threshold is a raw index, so its share of the full range depends on each device's
		/// maximum.
		/// </summary>
		public static int MinimumVolumeLevel = 8;

		public static void SetVolume (int volumeLevel) {
			var audioManager = (AudioManager)SOLDAFENApp.AppInstance.ApplicationContext.GetSystemService (Context.AudioService);
			// Flags of 0 change the level without showing the system volume UI.
			audioManager.SetStreamVolume (Stream.Music, volumeLevel, 0);
		}

		public static int GetVolume () {
			var audioManager = (AudioManager)SOLDAFENApp.AppInstance.ApplicationContext.GetSystemService (Context.AudioService);
			return audioManager.GetStreamVolume (Android.Media.Stream.Music);
		}

		public static int GetMaxDeviceVolume () {
			var audioManager = (AudioManager)SOLDAFENApp.AppInstance.ApplicationContext.GetSystemService (Context.AudioService);
			return audioManager.GetStreamMaxVolume (Stream.Music);
		}

		public static Dialog ShowVolumeDialog(Context context) {
			// For example, with a maximum of 15, level 5 shows the low-volume dialog, 15 shows the
			// max-volume dialog, and 10 returns null. On a device whose maximum is below 8, the
			// low check wins at full volume because it is tested first.
			if (GetVolume () < MinimumVolumeLevel) {
				Dialog customDiaglog = new CustomDialog(context).GetCustomDialog(context);
				customDiaglog.SetCanceledOnTouchOutside (false);
				customDiaglog.Show ();
				return customDiaglog;			
			}
			else if(GetVolume() == GetMaxDeviceVolume()){
				Dialog customDiaglog = new CustomDialog(context).GetMaxVolumeDialog(context);
				// GetMaxVolumeDialog may return null, and that null is passed back to the caller
				// unchanged.
				if (customDiaglog != null) {
					customDiaglog.SetCanceledOnTouchOutside (false);
					customDiaglog.Show ();
				}
				return customDiaglog;
			}
			return null;		
		}
	}
}
