/*
 * Builds the row lists for two settings screens. Each row is a ListViewItem with display text, an
 * id, a row type and sometimes an extra value such as an icon, a second text or a toggle state.
 * The constructors pick a fill method from the current app mode and fill the lists only once. The
 * rows therefore reflect the device and configuration state at construction time, and a fresh
 * object is needed to pick up changes. MoreScreenListSource fills five sections with different
 * rows per mode. SystemInfoListSource fills a firmware version section and an app version section,
 * using fixed values in Demo mode and device values in any other mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Content.Res;
using SOLDAFEN.Core;
using Android.Content;

namespace SOLDAFEN.AndroidApp
{
	/// <summary>
	/// Five row lists, one per section of the screen. The first section (header plus sound balance
	/// row) is the same in every mode.
	/// </summary>
	public class MoreScreenListSource
	{
		//Field variables
		IList<ListViewItem> listSectionSB;
		IList<ListViewItem> listSection2;
		IList<ListViewItem> listSection3;
		IList<ListViewItem> listSection4;
		IList<ListViewItem> listSection5;

		/// <summary>
		/// Used only to read string resources for row text.
		/// </summary>
		Context context;

		public MoreScreenListSource (Context pContext)
		{
			context = pContext;

			listSectionSB = new List<ListViewItem> ();
			listSection2 = new List<ListViewItem> ();
			listSection3 = new List<ListViewItem> ();
			listSection4 = new List<ListViewItem> ();
			listSection5 = new List<ListViewItem> ();

			// If AppMode is none of these three modes, every list stays empty but is still
			// non-null.
			if (AppStatus.AppMode == ApplicationMode.Demo) {
				InitDemoSectionLists ();
			} else if (AppStatus.AppMode == ApplicationMode.BT) {
				InitBTModeSectionLists ();
			} else if (AppStatus.AppMode == ApplicationMode.ARC) {
				InitARCModeSectionLists ();
			}
		}

		private void InitBTModeSectionLists()
		{
			//Section 1 content
			listSectionSB.Add(new ListViewItem(context.Resources.GetString(Resource.String.soundbalance).ToUpper(), ListViewItemsId.MoreScreen.HeaderSoundBalance, ListViewItemType.WithHeader));
			// The sound balance row has empty text, so what it shows comes from its row type.
			listSectionSB.Add(new ListViewItem("", ListViewItemsId.MoreScreen.SounBalance, ListViewItemType.WithSoundBalance));

			//Section 2 content
			SRBatteryLevel batLvl = (SRBatteryLevel)CommandUtils.BattertStatusToLevel (SRRepository.Information.BatteryStatus);

			// A dual system gets one row per side. Otherwise only the paired side is listed, and
			// if PairedHISide is neither Left nor Right no hearing aid row is added. Each label is
			// joined with ": ", for example "<side label>: <aid name>".
			if (AppStatus.HISystem == EnumHISystem.Dual) {
				listSection2.Add (new ListViewItem (string.Join (": ", new String[] { context.Resources.GetString (Resource.String.barchivediscovery_left_hi), SRRepository.GetHIName (EnumSide.Left) }), ListViewItemsId.MoreScreen.LeftHIBatteryStatus, ListViewItemType.WithImage, GetLeftHIStatusIcon()));
				listSection2.Add (new ListViewItem (string.Join (": ", new String[] { context.Resources.GetString (Resource.String.barchivediscovery_right_hi), SRRepository.GetHIName (EnumSide.Right) }), ListViewItemsId.MoreScreen.RightHIBatteryStatus, ListViewItemType.WithImage, GetRightHIStatusIcon()));
			} else {
				if (AppStatus.PairedHISide == EnumSide.Left) {
					listSection2.Add (new ListViewItem (string.Join (": ", new String[] { context.Resources.GetString (Resource.String.barchivediscovery_left_hi), SRRepository.GetHIName (EnumSide.Left) }), ListViewItemsId.MoreScreen.LeftHIBatteryStatus, ListViewItemType.WithImage, GetLeftHIStatusIcon()));
				} else if (AppStatus.PairedHISide == EnumSide.Right) {
					listSection2.Add (new ListViewItem (string.Join (": ", new String[] { context.Resources.GetString (Resource.String.barchivediscovery_right_hi), SRRepository.GetHIName (EnumSide.Right) }), ListViewItemsId.MoreScreen.RightHIBatteryStatus, ListViewItemType.WithImage, GetRightHIStatusIcon()));
				}
			}
			// The relay icon comes from batLvl, which is the stored battery status converted to a
			// level and cast to SRBatteryLevel.
			listSection2.Add(new ListViewItem(context.Resources.GetString(Resource.String.barchivediscovery_ss_battery), ListViewItemsId.MoreScreen.SmartRelayBatteryStatus, ListViewItemType.WithImage, ImageFactory.GetSRBatteryStatusImage(batLvl)));
			listSection2.Add(new ListViewItem(context.Resources.GetString(Resource.String.more_streaming), ListViewItemsId.MoreScreen.KeyLock, ListViewItemType.WithToggle));

			//Section 3 content
			if(SRStateManager.IsARCAvailable == true)
			{
				// The second text is the lowercased On or Off string. In BT mode it follows
				// SRStateManager.IsARCAvailable, while the other two modes read
				// AppConfigurationManager.IsARCModeOn.
				listSection3.Add(new ListViewItem(context.Resources.GetString(Resource.String.more_arc_discovery), ListViewItemsId.MoreScreen.ARCMode, ListViewItemType.WithTwoText,
					context.Resources.GetString(Resource.String.On).ToLower()));
			} else
			{
				listSection3.Add(new ListViewItem(context.Resources.GetString(Resource.String.more_arc_discovery), ListViewItemsId.MoreScreen.ARCMode, ListViewItemType.WithTwoText,
					context.Resources.GetString(Resource.String.Off).ToLower()));
			}
			// Only this row in section 3 carries an icon resource.
			listSection3.Add(new ListViewItem(context.Resources.GetString(Resource.String.barchivediscovery_help), ListViewItemsId.MoreScreen.TekTransmitters, ListViewItemType.WithSingleText, Resource.Drawable.ic_more_help));
			listSection3.Add(new ListViewItem(context.Resources.GetString(Resource.String.more_hearingAidTest), ListViewItemsId.MoreScreen.Setup, ListViewItemType.WithSingleText));
			listSection3.Add(new ListViewItem(context.Resources.GetString(Resource.String.barchivediscovery_updateSW), ListViewItemsId.MoreScreen.Language, ListViewItemType.WithSingleText));
			listSection3.Add(new ListViewItem(context.Resources.GetString(Resource.String.more_diagnostics), ListViewItemsId.MoreScreen.RateApp, ListViewItemType.WithSingleText));
			// The toggle starts from the stored usage statistics setting. The demo list builds the
			// same row without passing a state.
			listSection3.Add(new ListViewItem(context.Resources.GetString(Resource.String.more_usage_statistics), ListViewItemsId.MoreScreen.UsageStatistics, ListViewItemType.WithToggle, 
				AppConfigurationManager.IsUsageStatisticsEnabled));
			// A footer row with the usage statistics description closes section 3.
			listSection3.Add(new ListViewItem(context.Resources.GetString(Resource.String.more_usage_statistics_desc), ListViewItemsId.MoreScreen.FooterUsageStatistics, ListViewItemType.WithFooter));

			//Section 4 content
			listSection4.Add(new ListViewItem(context.Resources.GetString(Resource.String.terms_use), ListViewItemsId.MoreScreen.Help, ListViewItemType.WithSingleText));
            // Rows are told apart by the id paired with each string, not by their text, so
            // changing a row's meaning means changing its id argument.
            listSection4.Add(new ListViewItem(context.Resources.GetString(Resource.String.privacy_policy), ListViewItemsId.MoreScreen.Imprint, ListViewItemType.WithSingleText));
            listSection4.Add(new ListViewItem(context.Resources.GetString(Resource.String.omnia_app), ListViewItemsId.MoreScreen.Version, ListViewItemType.WithSingleText));
            
			//Section 5 content
			listSection5.Add(new ListViewItem(context.Resources.GetString(Resource.String.more_basic_mode), ListViewItemsId.MoreScreen.DemoMode, ListViewItemType.WithToggle));
		}

		/// <summary>
		/// ARC mode has no hearing aid or battery rows: section 2 holds only the discovery row, and
		/// the transmitters row is left out of section 3.
		/// </summary>
		private void InitARCModeSectionLists()
		{
			//Section 1 content
			listSectionSB.Add(new ListViewItem(context.Resources.GetString(Resource.String.soundbalance).ToUpper(), ListViewItemsId.MoreScreen.HeaderSoundBalance, ListViewItemType.WithHeader));
			listSectionSB.Add(new ListViewItem("", ListViewItemsId.MoreScreen.SounBalance, ListViewItemType.WithSoundBalance));

			// Unlike BT mode, ARC mode shows the configured ARC setting, not the device's ARC
			// availability.
			if(AppConfigurationManager.IsARCModeOn == true)
			{
				listSection2.Add(new ListViewItem(context.Resources.GetString(Resource.String.more_arc_discovery), ListViewItemsId.MoreScreen.ARCMode, ListViewItemType.WithTwoText,
					context.Resources.GetString(Resource.String.On).ToLower()));
			} else
			{
				listSection2.Add(new ListViewItem(context.Resources.GetString(Resource.String.more_arc_discovery), ListViewItemsId.MoreScreen.ARCMode, ListViewItemType.WithTwoText,
					context.Resources.GetString(Resource.String.Off).ToLower()));
			}
         
			// In ARC mode section 3 starts directly with this row, because the ARC row sits in
			// section 2.
			listSection3.Add(new ListViewItem(context.Resources.GetString(Resource.String.more_hearingAidTest), ListViewItemsId.MoreScreen.Setup, ListViewItemType.WithSingleText));
			listSection3.Add(new ListViewItem(context.Resources.GetString(Resource.String.barchivediscovery_updateSW), ListViewItemsId.MoreScreen.Language, ListViewItemType.WithSingleText));
			listSection3.Add(new ListViewItem(context.Resources.GetString(Resource.String.more_diagnostics), ListViewItemsId.MoreScreen.RateApp, ListViewItemType.WithSingleText));
			listSection3.Add(new ListViewItem(context.Resources.GetString(Resource.String.more_usage_statistics), ListViewItemsId.MoreScreen.UsageStatistics, ListViewItemType.WithToggle,
				AppConfigurationManager.IsUsageStatisticsEnabled));
			listSection3.Add(new ListViewItem(context.Resources.GetString(Resource.String.more_usage_statistics_desc), ListViewItemsId.MoreScreen.FooterUsageStatistics, ListViewItemType.WithFooter));

			//Section 4 content
			listSection4.Add(new ListViewItem(context.Resources.GetString(Resource.String.terms_use), ListViewItemsId.MoreScreen.Help, ListViewItemType.WithSingleText));
            listSection4.Add(new ListViewItem(context.Resources.GetString(Resource.String.privacy_policy), ListViewItemsId.MoreScreen.Imprint, ListViewItemType.WithSingleText));
            listSection4.Add(new ListViewItem(context.Resources.GetString(Resource.String.omnia_app), ListViewItemsId.MoreScreen.Version, ListViewItemType.WithSingleText));

			//Section 5 content
			listSection5.Add(new ListViewItem(context.Resources.GetString(Resource.String.more_basic_mode), ListViewItemsId.MoreScreen.DemoMode, ListViewItemType.WithToggle));
		}

		private void InitDemoSectionLists()
		{
			//Section 1 content
            listSectionSB.Add(new ListViewItem(context.Resources.GetString(Resource.String.soundbalance).ToUpper(), ListViewItemsId.MoreScreen.HeaderSoundBalance, ListViewItemType.WithHeader));
            listSectionSB.Add(new ListViewItem("", ListViewItemsId.MoreScreen.SounBalance, ListViewItemType.WithSoundBalance));

			//Section 2 content
			listSection2.Add(new ListViewItem(context.Resources.GetString(Resource.String.barchivediscovery_left_hi), ListViewItemsId.MoreScreen.LeftHIBatteryStatus, ListViewItemType.WithImage, Resource.Drawable.batterystatus_strongbattery));
			listSection2.Add(new ListViewItem(context.Resources.GetString(Resource.String.barchivediscovery_right_hi), ListViewItemsId.MoreScreen.RightHIBatteryStatus, ListViewItemType.WithImage, Resource.Drawable.batterystatus_mediumbattery));
			listSection2.Add(new ListViewItem(context.Resources.GetString(Resource.String.barchivediscovery_ss_battery), ListViewItemsId.MoreScreen.SmartRelayBatteryStatus, ListViewItemType.WithImage, Resource.Drawable.stationbatterystatus_good));
			listSection2.Add(new ListViewItem(context.Resources.GetString(Resource.String.more_streaming), ListViewItemsId.MoreScreen.KeyLock, ListViewItemType.WithToggle));
			//Section 3 content
			if (AppConfigurationManager.IsARCModeOn == true)
			{
				listSection3.Add(new ListViewItem(context.Resources.GetString(Resource.String.more_arc_discovery), ListViewItemsId.MoreScreen.ARCMode, ListViewItemType.WithTwoText,
					context.Resources.GetString(Resource.String.On).ToLower()));
			} else
			{
				listSection3.Add(new ListViewItem(context.Resources.GetString(Resource.String.more_arc_discovery), ListViewItemsId.MoreScreen.ARCMode, ListViewItemType.WithTwoText,
					context.Resources.GetString(Resource.String.Off).ToLower()));
			}
			listSection3.Add(new ListViewItem(context.Resources.GetString(Resource.String.barchivediscovery_help), ListViewItemsId.MoreScreen.TekTransmitters, ListViewItemType.WithSingleText, Resource.Drawable.ic_more_help));
			listSection3.Add(new ListViewItem(context.Resources.GetString(Resource.String.more_hearingAidTest), ListViewItemsId.MoreScreen.Setup, ListViewItemType.WithSingleText));
			listSection3.Add(new ListViewItem(context.Resources.GetString(Resource.String.barchivediscovery_updateSW), ListViewItemsId.MoreScreen.Language, ListViewItemType.WithSingleText));
			listSection3.Add(new ListViewItem(context.Resources.GetString(Resource.String.more_diagnostics), ListViewItemsId.MoreScreen.RateApp, ListViewItemType.WithSingleText));
			// No toggle state is passed here, unlike the BT and ARC lists.
			listSection3.Add(new ListViewItem(context.Resources.GetString(Resource.String.more_usage_statistics), ListViewItemsId.MoreScreen.UsageStatistics, ListViewItemType.WithToggle));
			listSection3.Add(new ListViewItem(context.Resources.GetString(Resource.String.more_usage_statistics_desc), ListViewItemsId.MoreScreen.FooterUsageStatistics, ListViewItemType.WithFooter));

			//Section 4 content
			listSection4.Add(new ListViewItem(context.Resources.GetString(Resource.String.terms_use), ListViewItemsId.MoreScreen.Help, ListViewItemType.WithSingleText));
            listSection4.Add(new ListViewItem(context.Resources.GetString(Resource.String.privacy_policy), ListViewItemsId.MoreScreen.Imprint, ListViewItemType.WithSingleText));
            listSection4.Add(new ListViewItem(context.Resources.GetString(Resource.String.omnia_app), ListViewItemsId.MoreScreen.Version, ListViewItemType.WithSingleText));

			//Section 5 content
			listSection5.Add(new ListViewItem(context.Resources.GetString(Resource.String.more_basic_mode), ListViewItemsId.MoreScreen.DemoMode, ListViewItemType.WithToggle));
		}

		/// <summary>
		/// While the left side's connection state is SEARCH, the charging drawable is shown.
		/// Otherwise the stored battery level of the left aid is mapped to an icon.
		/// </summary>
		int GetLeftHIStatusIcon()
		{
			if(SRStateManager.HIConectionStateLeft == HIConnectionState.SEARCH)
				return Resource.Drawable.batterystatus_being_charged;

			HIBatteryLevel level = SRRepository.StatusLeft.BatteryHI;

			return ImageFactory.GetBatteryStatusImage(level);
		}

		/// <summary>
		/// Mirrors GetLeftHIStatusIcon, but uses the right side's connection state and status.
		/// </summary>
		int GetRightHIStatusIcon()
		{
			if(SRStateManager.HIConectionStateRight == HIConnectionState.SEARCH)
				return Resource.Drawable.batterystatus_being_charged;

			HIBatteryLevel level = SRRepository.StatusRight.BatteryHI;

			return ImageFactory.GetBatteryStatusImage(level);
		}

		/// <summary>
		/// Each getter returns the list object itself, so callers that change it change the rows
		/// this source holds.
		/// </summary>
		public IList<ListViewItem> ListSectionSB {
			get {
				return listSectionSB;
			}
		}

		public IList<ListViewItem> ListSection2 {
			get {
				return listSection2;
			}
		}
		public IList<ListViewItem> ListSection3 {
			get {
				return listSection3;
			}
		}
		public IList<ListViewItem> ListSection4 {
			get {
				return listSection4;
			}
		}

		public IList<ListViewItem> ListSection5 {
			get {
				return listSection5;
			}
		}
	}

	/// <summary>
	/// Two sections: firmware version rows and an app version row.
	/// </summary>
	public class SystemInfoListSource
	{
		//Field variables
		IList<ListViewItem> listSection1;
		IList<ListViewItem> listSection2;

		Context context;
		public SystemInfoListSource (Context pContext)
		{
			context = pContext;

			listSection1 = new List<ListViewItem> ();
			listSection2 = new List<ListViewItem> ();

			InitSectionLists ();
		}

		private void InitSectionLists()
		{
			// Every mode other than Demo, including ARC, takes the branch that reads device
			// values.
			if(AppStatus.AppMode == ApplicationMode.Demo)
			{
				
				InitWithDemoValues ();
			} else
			{
				InitWithBTModeValues ();
			}
		}

		private void InitWithDemoValues()
		{
			// Ids come from ListItemId here and from ListViewItemsId in MoreScreenListSource; both
			// need to stay in step with the handlers.
			listSection1.Add(new ListViewItem(context.Resources.GetString(Resource.String.barchivediscovery_versions).ToUpper(), (int)(ListItemId.listViewItemId19), ListViewItemType.WithHeader));
			// Demo mode shows fixed "1.0" for both the software and hardware versions.
			listSection1.Add(new ListViewItem(context.Resources.GetString(Resource.String.barchivediscovery_SW), (int)(ListItemId.listViewItemId20), ListViewItemType.WithTwoText,"1.0"));
			listSection1.Add(new ListViewItem(context.Resources.GetString(Resource.String.barchivediscovery_HW), (int)(ListItemId.listViewItemId21), ListViewItemType.WithTwoText,"1.0"));
			listSection2.Add(new ListViewItem(context.Resources.GetString(Resource.String.barchivediscovery_app_vers).ToUpper(), (int)(ListItemId.listViewItemId23), ListViewItemType.WithHeader));
			listSection2.Add(new ListViewItem(context.Resources.GetString(Resource.String.barchivediscovery_app_vers), (int)(ListItemId.listViewItemId24), ListViewItemType.WithTwoText, SOLDAFENApp.AppInstance.VersionName));

			//Omnia Reporting
			OmnitureTracker.TrackPage ("Versions", "demo");
		}

		private void InitWithBTModeValues()
		{
			listSection1.Add(new ListViewItem(context.Resources.GetString(Resource.String.barchivediscovery_versions).ToUpper(), (int)(ListItemId.listViewItemId19), ListViewItemType.WithHeader));
			listSection1.Add(new ListViewItem(context.Resources.GetString(Resource.String.barchivediscovery_SW), (int)(ListItemId.listViewItemId20), ListViewItemType.WithTwoText, SRRepository.Information.SWInfo));
            // The hardware string is parsed with the invariant culture, so "." is the decimal
            // separator whatever the device locale is. Text that is not a number throws
            // FormatException.
            decimal hwVersion = Convert.ToDecimal(SRRepository.Information.HWInfo, System.Globalization.CultureInfo.InvariantCulture);
            // Only the first digit after the point is kept, and the whole part is dropped. For
            // example, "2.3" gives 0.3 × 10 = 3 and shows "3", and "1.25" gives 2.5 cast to 2 and
            // shows "2".
            int decimalValue = (int)((hwVersion - (int)hwVersion) * 10);
			listSection1.Add(new ListViewItem(context.Resources.GetString(Resource.String.barchivediscovery_HW), (int)(ListItemId.listViewItemId21), ListViewItemType.WithTwoText, decimalValue.ToString()));
			listSection2.Add(new ListViewItem(context.Resources.GetString(Resource.String.barchivediscovery_app_vers).ToUpper(), (int)(ListItemId.listViewItemId23), ListViewItemType.WithHeader));
			// The app version row uses the installed version name, the same as in Demo mode.
			listSection2.Add(new ListViewItem(context.Resources.GetString(Resource.String.barchivediscovery_app_vers), (int)(ListItemId.listViewItemId24), ListViewItemType.WithTwoText, SOLDAFENApp.AppInstance.VersionName));

			//Omnia Reporting
			OmnitureTracker.TrackPage ("Versions", "connected");
		}

		/// <summary>
		/// Unlike the More screen lists, these have setters, so a caller can replace a whole
		/// section.
		/// </summary>
		public IList<ListViewItem> ListSection1 {
			get {
				return listSection1;
			}
			set {
				listSection1 = value;
			}
		}

		public IList<ListViewItem> ListSection2 {
			get {
				return listSection2;
			}
			set {
				listSection2 = value;
			}
		}
	}
}
