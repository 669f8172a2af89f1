/*
 * Shows a list of legal entries; tapping one opens CustomerTextActivity, passing under "TITLE" the
 * string id that its switch expects for that screen. OnCreate sets the layout and attaches the
 * click handler once. OnResume builds a new single-section adapter each time and reports the page
 * to OmnitureTracker in demo or connected mode.
 */
using System;
using Android.App;
using Android.OS;
using Android.Content.PM;
using Android.Widget;
using Android.Content;
using Android.Views;
using belrorix.Droid.CustomUI;

namespace SOLDAFEN.AndroidApp
{
    [Activity(Label = "LegalScreen", 
        Theme = "@style/Theme.Default", 
        ScreenOrientation = ScreenOrientation.Portrait,
        ConfigurationChanges = Android.Content.PM.ConfigChanges.ScreenSize)]
    public class LegalScreen : AppBaseActivity
    {
        private SectionedListAdapter _adapter;
        private string[] _items;
        private ListView _listView;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            InitializeActionBar(Resource.String.sTitle153Legal, true);

            SetContentView(Resource.Layout.LegalScreen);

            _items = Resources.GetStringArray(Resource.Array.sLegalTableData);

            InitUI();

             _listView = FindViewById<ListView>(Resource.Id.listView);

        }//Eof

        /// <summary>
        /// UpdateUI runs here rather than in OnCreate, so the list data is rebuilt each time the
        /// screen becomes visible again.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();

            UpdateUI();

            // set omniture
            if (Core.AppStatus.AppMode == Core.ApplicationMode.Demo)
                OmnitureTracker.TrackPage("Imprint", "demo");
            else
                OmnitureTracker.TrackPage("Imprint", "connected");
        }//Eof

        private void InitUI()
        {
           _listView = FindViewById<ListView>(Resource.Id.listView);
 
            // The handler is attached once. OnResume replaces only the adapter, so it stays
            // attached. The row is identified by position, which means the LegalListItem values
            // must match the row positions the adapter produces. A position with no case does
            // nothing.
            _listView.ItemClick +=  (sender, e) => 
                {
 
                    switch(e.Position)
                    {
                        case (int)LegalListItem.Corporate:
                            {
                                // launch corporate information
                                Intent intent = new Intent(this, typeof(CustomerTextActivity));
                                // This id must be one that CustomerTextActivity's switch handles,
                                // or that screen is left without content.
                                intent.PutExtra("TITLE", Resource.String.sTitle130CorporateInformation);
                                this.StartActivity(intent);
                                break;
                            }
                        case (int)LegalListItem.Privacy:
                            {
                                // launch privacy text
                                Intent intent = new Intent(this, typeof(CustomerTextActivity));
                                intent.PutExtra("TITLE", Resource.String.sTitle131PrivacyPolicy);
                                this.StartActivity(intent);
                                break;
                            }
                        case (int)LegalListItem.Term:
                            {
                                // launch terms of use
                                Intent intent = new Intent(this, typeof(CustomerTextActivity));
                                intent.PutExtra("TITLE", Resource.String.sTitle133TermsOfUse);
                                this.StartActivity(intent);
                                break;
                            }
                    }
                };
        }//Eof

        /// <summary>
        /// A new adapter and list source are created on every call; the previous adapter is
        /// replaced, not updated.
        /// </summary>
        private void UpdateUI()
        {
            // set list data
            _adapter = new SectionedListAdapter(this);

            LegalScreenListSource src = new LegalScreenListSource(this);

            ListViewItemAdapter firstInternalAdapter = new ListViewItemAdapter(this);
            firstInternalAdapter.AddSectionList(src.ListSection1);
            _adapter.addSection(ListViewSections.Default, firstInternalAdapter);


            // Setting the adapter is what makes the ListView show the rebuilt rows.
            _listView.Adapter = _adapter;
        }//Eof

        #region Basemethod Overrides

        public override void OnBackPressed()
        {            
            base.OnBackPressed();
            Finish();
        }
        #endregion

    }//EoC
}
