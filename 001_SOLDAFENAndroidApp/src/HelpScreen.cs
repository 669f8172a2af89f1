/*
 * Shows the help menu as a list and opens the screen that matches each tapped row. Each resume
 * rebuilds the list with a new sectioned adapter and tracks a page view tagged with the app mode.
 * Taps are routed by list position, and the constants below fix which index opens which screen.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Views.InputMethods;
using Android.Provider;
using Android.Annotation;
using Android.Net;

namespace SOLDAFEN.AndroidApp
{
    [Activity (Label="LegalScreen", ScreenOrientation=ScreenOrientation.Portrait, ConfigurationChanges=Android.Content.PM.ConfigChanges.Orientation, Theme="@style/Theme.Default")]
    public class HelpScreen : AppBaseActivity
    {
        /// <summary>
        /// These values are list positions as ItemClick reports them. Position 0 does nothing, and
        /// a position outside 0 to 4 matches no case, so it is ignored.
        /// </summary>
        private const int sectionHeader = 0;
        private const int easyTekHelp = 1;
        private const int appInfo = 2;
        private const int faq = 3;
        private const int contactUs = 4;

        private SectionedListAdapter _adapter;
        private string[] _items;
        ListView _listView;

        protected override void OnCreate (Bundle bundle)
        {
            base.OnCreate (bundle);
            InitializeActionBar(Resource.String.menu_help, true);

            // Create your application here
            SetContentView(Resource.Layout.helpScreen);
            _items = Resources.GetStringArray(Resource.Array.helpscreenItems);

            InitUI();

            _listView = FindViewById<ListView>(Resource.Id.help_listView);

            
        }

        protected override void OnResume()
        {
            base.OnResume();

            UpdateUI();

            if (SOLDAFEN.Core.AppStatus.AppMode == SOLDAFEN.Core.ApplicationMode.Demo)
            {
                OmnitureTracker.TrackPage("Help", "demo");
            }
            else
            {
                OmnitureTracker.TrackPage("Help", "connected");
            }

        }

        private void InitUI()
        {
            _listView = FindViewById<ListView>(Resource.Id.help_listView);

            // e.Position is the row index in the sectioned adapter, and it counts any header row.
            _listView.ItemClick += delegate(object sender,  AdapterView.ItemClickEventArgs e)
            { 
                switch(e.Position)
                {
                    case easyTekHelp:
                        if (SOLDAFEN.Core.AppStatus.AppMode == SOLDAFEN.Core.ApplicationMode.Demo)
                        {
                            OmnitureTracker.TrackPage("easyTek Help", "demo");
                        }
                        else
                        {
                            OmnitureTracker.TrackPage("easyTek Help", "connected");
                        }

                        // The help page opens in WebViewActivity with the page name "index.html".
                        // The title is passed as an int resource id, not as text.
                        Intent helpIntent = new Intent(this, typeof(WebViewActivity));
                        helpIntent.PutExtra("EXTRA_URL", "index.html");
                        helpIntent.PutExtra("TITLE", Resource.String.help_item_help);
                        StartActivity(helpIntent);
                    break;
                    case appInfo:
                        // App info and FAQ both open CustomerTextActivity; only the TITLE resource
                        // id differs between them.
                        Intent appInfoIntent = new Intent(this, typeof(CustomerTextActivity));
                        appInfoIntent.PutExtra("TITLE", Resource.String.sTitle129ApplicationInfo);
                        StartActivity(appInfoIntent);
                        break;
                    case faq:
                        Intent faqIntent = new Intent(this, typeof(CustomerTextActivity));
                        faqIntent.PutExtra("TITLE", Resource.String.sTitle132FAQ);
                        StartActivity(faqIntent);
                    break;
                    case contactUs:
                        Intent contactUsIntent = new Intent(this, typeof(ContactUsActivity));
                        StartActivity(contactUsIntent);
                        break;
                    case sectionHeader:
                        break;
                }
            };
        }
        public override void OnBackPressed ()
        {
            base.OnBackPressed();
            Finish();
        }
       
        /// <summary>
        /// Each call creates a new SectionedListAdapter and a new HelpScreenListSource, so
        /// returning to the screen rebuilds the rows instead of reusing the old adapter.
        /// ListSection1 goes into the single Default section.
        /// </summary>
        private void UpdateUI()
        {
            _adapter = new SectionedListAdapter(this);
            HelpScreenListSource source = new HelpScreenListSource(this);
            
            ListViewItemAdapter defaultAdapter = new ListViewItemAdapter(this);
            defaultAdapter.AddSectionList(source.ListSection1);

            _adapter.addSection(ListViewSections.Default, defaultAdapter);
            _listView.Adapter = _adapter;
        }
    }
}
