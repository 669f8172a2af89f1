/*
 * Collects small facts about the app and device for display and reporting. These are the time
 * since first launch as localized text, the OS version, the manufacturer and model, the app type
 * and brand names, the version name cut to four or three parts, the configured language, and the
 * ordered list of app-info text resources. Each method is static and independent of the others.
 * The values come from AppConfigurationManager, SOLDAFENDatabase, SOLDAFENApp.AppInstance and the
 * Android Build properties.
 */
using Android.Content;
using Android.OS;
using SOLDAFEN.Core;
using System;
using System.Collections.Generic;
using System.Text;

namespace SOLDAFEN.AndroidApp
{
	/// <summary>
	/// A bunch of utility functions
	/// </summary>
	public class ApplicationUtils
	{
		/// <summary>
		/// Gets the duration.Duration calculates the days from the timestamp of first launch.From that it computes the
		/// number of years,months and days.
		/// </summary>
		/// <returns>The duration.</returns>
		/// <param name="context">Context.</param>
		public static string GetDuration(Context context)
		{
			// Get current cal time

			DateTime date = DateTime.Now.ToUniversalTime();

			// Now is converted to UTC before subtracting, so TimestampOfFirstLaunch must also be
			// in UTC for the span to be right.
			TimeSpan diff = date.Subtract (AppConfigurationManager.TimestampOfFirstLaunch);
			double days = diff.TotalDays;

			// Years and months use fixed lengths of 365 and 30 days. Example: 400.5 days gives 1
			// year; 400.5 % 365 = 35.5 gives 1 month; 35.5 % 30 = 5.5 truncates to 5 days.
			double totalYears = Math.Truncate(days / 365);

			double totalMonths = Math.Truncate((days %365)/30);

			double remainingDays = Math.Truncate((days %365)%30);

			// Each part above zero is appended with a leading space and its localized unit, so a
			// non-empty result starts with a space.
			StringBuilder sb=new StringBuilder();
			if (totalYears > 0) {
				sb.Append (" "+ totalYears + context.GetString(Resource.String.StringDurationYear));
			}
			if (totalMonths > 0) {
				sb.Append (" "+ totalMonths + context.GetString(Resource.String.StringDurationMonth));
			}
			// The less-than-a-day text is used only when all three parts are zero, as under one
			// day or with a negative span. Exactly 365 days gives just the year part and no days
			// text.
			if (remainingDays > 0) {
				sb.Append (" "+ remainingDays + context.GetString(Resource.String.StringDurationDays));
			}
			else if( totalYears <= 0 && totalMonths <= 0 && remainingDays <= 0){

				sb.Append( context.GetString(Resource.String.StringDurationLessThanDay));

			}

			return sb.ToString ();

		}

		/// <summary>
		/// Gets the OsVersion.
		/// </summary>
		/// <returns>The OsVersion.</returns>
		public static string GetOsVersion()
		{
			return global::Android.OS.Build.VERSION.Release;
		}

		/// <summary>
		/// Gets the type of the device.
		/// </summary>
		/// <returns>The device type.</returns>
		public static string GetDeviceType()
		{
			var manuf = Android.OS.Build.Manufacturer;
			var model = Android.OS.Build.Model;
			return manuf + " " + model;
		}

		/// <summary>
		/// Gets the type of the app.
		/// </summary>
		/// <returns>The app type.</returns>
		public static string GetAppType()
		{
			// A fixed identifier that does not depend on brand or build.
			return "RCApps_SOLDAFEN";
		}

		/// <summary>
		/// Gets the app version.
		/// </summary>
		/// <returns>The app version.</returns>
		public static string GetAppVersion()
		{
			var apppversion = SOLDAFENApp.AppInstance.VersionName;
			string _appversion = apppversion;
			// A null or empty name yields an empty string, and a name without a dot is returned
			// unchanged.
			if (string.Empty == apppversion  || apppversion == null) {
				_appversion = string.Empty;
			} else if (apppversion.Contains ("."))
			{
				string[] split = apppversion.Split('.');
				var major = split[0];
				var minor = split[1];
				var bugfix = split[2];
				var reserved = split[3];

				_appversion = major + "." + minor + "." + bugfix + "." + reserved;
			}
			return _appversion;
		}

		/// <summary>
		/// Gets the app version for version check.
		/// </summary>
		/// <returns>The app version for version check.</returns>
		public static string GetAppVersionForVersionCheck()
		{
			var apppversion = SOLDAFENApp.AppInstance.VersionName;
			string _appversion = apppversion;
			if (string.Empty == apppversion  || apppversion == null) {
				_appversion = string.Empty;
			} else if (apppversion.Contains ("."))
			{
				string[] split = apppversion.Split('.');
				var major = split[0];
				var minor = split[1];
				var bugfix = split[2];


				_appversion = major + "." + minor + "." + bugfix ;
			}
			return _appversion;
		}

		/// <summary>
		/// Gets the app language.
		/// </summary>
		/// <returns>The app language.</returns>
		public static string GetAppLanguage()
		{
			var language = AppConfigurationManager.Language;
			return language;
		}

		/// <summary>
		/// Gets the app brand.
		/// </summary>
		/// <returns>The app brand.</returns>
		public static string GetAppBrand()
		{
			var brand = SOLDAFENDatabase.Brand;
			// Any brand code other than the three listed maps to "Unknown".
			switch (brand) {
			case EnumBrandCode.Siemens:
				return "Siemens";
			case EnumBrandCode.Evvidor:
				return "Evvidor";
			case EnumBrandCode.SyleVo:
				return "SyleVo";
			default:
				return "Unknown";
			}
		}


		/// <summary>
		/// Returns the app-info page as 17 pairs of a string resource id and the style to render it
		/// with, in display order. Entries 1, 14 and 16 are headings, and entries 6 to 10, 12 and
		/// 13 are bullet points. The list holds resource ids, not resolved text.
		/// </summary>
		public static List<Tuple<int,EnumTextStyle>> GetAppInfoText()
		{

			List<Tuple<int,EnumTextStyle>> appinfotext=new List<Tuple<int, EnumTextStyle>>();

			appinfotext.Add(new Tuple<int, EnumTextStyle>(Resource.String.StringAppBrandAppInfoText1,EnumTextStyle.Heading ));	    
			appinfotext.Add(new Tuple<int, EnumTextStyle>(Resource.String.StringAppBrandAppInfoText2,EnumTextStyle.Normal ));	   
			appinfotext.Add(new Tuple<int, EnumTextStyle>(Resource.String.StringAppBrandAppInfoText3 ,EnumTextStyle.Normal));	   
			appinfotext.Add(new Tuple<int, EnumTextStyle>(Resource.String.StringAppBrandAppInfoText4 ,EnumTextStyle.Normal));	   
			appinfotext.Add(new Tuple<int, EnumTextStyle>(Resource.String.StringAppBrandAppInfoText5 ,EnumTextStyle.Normal));	   
			appinfotext.Add(new Tuple<int, EnumTextStyle>(Resource.String.StringAppBrandAppInfoText6 ,EnumTextStyle.BulletPoint));	    
			appinfotext.Add(new Tuple<int, EnumTextStyle>(Resource.String.StringAppBrandAppInfoText7 ,EnumTextStyle.BulletPoint));	    
			appinfotext.Add(new Tuple<int, EnumTextStyle>(Resource.String.StringAppBrandAppInfoText8 ,EnumTextStyle.BulletPoint));	    
			appinfotext.Add(new Tuple<int, EnumTextStyle>(Resource.String.StringAppBrandAppInfoText9 ,EnumTextStyle.BulletPoint));	    
			appinfotext.Add(new Tuple<int, EnumTextStyle>(Resource.String.StringAppBrandAppInfoText10,EnumTextStyle.BulletPoint));	    
			appinfotext.Add(new Tuple<int, EnumTextStyle>(Resource.String.StringAppBrandAppInfoText11,EnumTextStyle.Normal ));	    
			appinfotext.Add(new Tuple<int, EnumTextStyle>(Resource.String.StringAppBrandAppInfoText12,EnumTextStyle.BulletPoint));	    
			appinfotext.Add(new Tuple<int, EnumTextStyle>(Resource.String.StringAppBrandAppInfoText13 ,EnumTextStyle.BulletPoint));	    
			appinfotext.Add(new Tuple<int, EnumTextStyle>(Resource.String.StringAppBrandAppInfoText14,EnumTextStyle.Heading ));	   
			appinfotext.Add(new Tuple<int, EnumTextStyle>(Resource.String.StringAppBrandAppInfoText15,EnumTextStyle.Normal ));	   
			appinfotext.Add(new Tuple<int, EnumTextStyle>(Resource.String.StringAppBrandAppInfoText16,EnumTextStyle.Heading ));	  
			appinfotext.Add(new Tuple<int, EnumTextStyle>(Resource.String.StringAppBrandAppInfoText17,EnumTextStyle.Normal));	   

			return appinfotext;
		}

	}
}
