/*
 * Shows system information as a list with two sections, Hardware and Software. `UpdateUI` runs on
 * every resume and builds a new source and new adapters, so the values are read again each time
 * the screen returns.
 */
using Android.App;
using Android.OS;
using Android.Widget;

namespace SOLDAFEN.AndroidApp
{
    [Activity(
        Label = "SystemInfoActivity",
        Theme = "@style/Theme.Default",
        ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation
		        )]
	public class SystemInfoActivity : AppBaseActivity
	{		
		SectionedListAdapterVersion _adapter;
		ListView _listView;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			InitializeActionBar (Resource.String.system_information_page_title);			
			SetContentView (Resource.Layout.SystemInformation);
			_listView = FindViewById<ListView> (Resource.Id.systemInfo_listViewSettings);			
		}
		protected override void OnResume ()
		{
			base.OnResume ();
			UpdateUI ();
		}
		public override void OnBackPressed ()
		{
			base.OnBackPressed ();
			this.Finish ();
		}
		void UpdateUI ()
		{
			SystemInfoListSource source = new SystemInfoListSource (this);
			_adapter = new SectionedListAdapterVersion (this);
			ListViewItemAdapter adapter = new ListViewItemAdapter (this);
			adapter.AddSectionList (source.ListSection1);
			ListViewItemAdapter adapter2 = new ListViewItemAdapter (this);
			adapter2.AddSectionList (source.ListSection2);
			// Sections appear in the order added: Hardware from `ListSection1` first, then
			// Software from `ListSection2`.
			_adapter.addSection (ListViewSections.SystemInfoScreen.Hardware, adapter);
			_adapter.addSection (ListViewSections.SystemInfoScreen.Software, adapter2);
			_listView.Adapter = _adapter;
		}
	}
}
