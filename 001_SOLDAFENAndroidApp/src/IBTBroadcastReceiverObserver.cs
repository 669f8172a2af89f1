/*
 * Internal callback contract with a single OnReceive method that takes a Context and an Intent;
 * the alias makes Intent mean Android.Content.Intent.
 */
using Android.Content;
using Android.Media;
using Android.Util;
using Android.OS;

using SOLDAFEN.Core;
using Android.Bluetooth;
using Common.Core;

using Intent = Android.Content.Intent;

namespace SOLDAFEN.AndroidApp
{
	interface IBTBroadcastReceiverObserver
	{

		void OnReceive(Context context, Intent intent);
	}
}
