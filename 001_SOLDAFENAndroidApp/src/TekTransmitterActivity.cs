/*
 * Lists transmitters from `SourceListManager`, refreshing the list at creation and on each resume,
 * and shows a message in place of the list when it is empty. The action-bar "Add" item opens the
 * add screen, and tapping a row opens the detail screen with that transmitter's slot id, name and
 * address. Page views and add taps are tracked as "demo" or "connected".
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;

using Java.Lang;
using SOLDAFEN.Core;
using Android.Views;
using Android.Support.V4.View;

namespace SOLDAFEN.AndroidApp
{
    [Activity(
        Label = "TekTransmitterActivity",
        Theme = "@style/Theme.Default",
        ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation
        )]
    public class TekTransmitterActivity : AppBaseActivity
    {
        ListView listView;
        IMenuItem actionItemAdd;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            InitializeActionBar(Resource.String.TekTransmitters_Title);
            SetContentView(Resource.Layout.TekTransmitterList);

            listView = FindViewById<ListView>(Resource.Id.tekTransmitter_listViewSettings);
            // The list is also rebuilt in `OnResume`, so on first display it is built twice.
            UpdateTekTransmitterList();

            listView.ItemClick += (object sender, AdapterView.ItemClickEventArgs e) =>
            {
                OnItemClick(sender, e);
            };


        }

        void OnAddButtonClicked()
        {
            StartActivity(new Intent(this, typeof(TekTransmitterAddActivity)));
            if (SOLDAFEN.Core.AppStatus.AppMode == ApplicationMode.Demo)
                OmnitureTracker.TrackTransmitter("add_transmitter", "demo");
            else
                OmnitureTracker.TrackTransmitter("add_transmitter", "connected");
        }

        protected override void OnResume()
        {
            base.OnResume();
            UpdateTekTransmitterList();
            if (SOLDAFEN.Core.AppStatus.AppMode == ApplicationMode.Demo)
                OmnitureTracker.TrackPage("Transmitter", "demo");
            else
                OmnitureTracker.TrackPage("Transmitter", "connected");
        }

        void UpdateTekTransmitterList()
        {
            var tekTransmitters = SourceListManager.GetTekTransmitters();
            // A null list leaves the previous adapter and the current visibilities untouched.
            if (tekTransmitters != null)
            {
                listView.Adapter = new TekTransmitterListAdapter(this, tekTransmitters);

                var transmitterView = FindViewById<View>(Resource.Id.tekTransmitter_view);
                var noTeKtransmitter = FindViewById<TextView>(Resource.Id.teKtransmitter_noTeKTransmitters);
                noTeKtransmitter.Typeface = RCFontManager.Body;
                // A non-empty list hides the message and makes `tekTransmitter_view` invisible but
                // still taking space. An empty list shows the message and removes that view from
                // layout.
                if (tekTransmitters.Count > 0)
                {
                    noTeKtransmitter.Visibility = ViewStates.Gone;
                    transmitterView.Visibility = ViewStates.Invisible;
                }
                else
                {
                    noTeKtransmitter.Visibility = ViewStates.Visible;
                    transmitterView.Visibility = ViewStates.Gone;
                }
            }
        }

        /// <summary>
        /// Fetches the list again and indexes it by the tapped position, which relies on it having
        /// the same order as when the adapter was built.
        /// </summary>
        void OnItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {

            var tekTransmitters = SourceListManager.GetTekTransmitters();
            var intent = new Intent(this, typeof(TekTransmitterDetailActivity));
            intent.PutExtra("transmitter_id", tekTransmitters[e.Position].SlotID);
            intent.PutExtra("transmitter_name", tekTransmitters[e.Position].Name);
            intent.PutExtra("transmitter_addr", tekTransmitters[e.Position].BTAddress);
            StartActivity(intent);
        }

		public override bool OnCreateOptionsMenu (IMenu menu)
		{
			// The title "Add" is the exact string `OnOptionsItemSelected` matches to recognise
			// this item.
			actionItemAdd = menu.Add(new Java.Lang.String("Add"));
			MenuItemCompat.SetShowAsAction (actionItemAdd, (int)ShowAsAction.Always);
			actionItemAdd.SetIcon (Resource.Drawable.add);
			return true;
		}

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            this.Finish();
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {

            // An item with no title finishes the screen; titled items other than "Add" do nothing
            // here.
            if (item.TitleFormatted != null)
            {
                var buttonName = item.TitleFormatted.ToString();
                switch (buttonName)
                {
					case "Add":
                        OnAddButtonClicked();
                        break;
                    default:
                        break;
                }
                
            }
            else
            {
                Finish();
            }
			
			// The base handler is still called for every item after the handling above.
			return base.OnOptionsItemSelected(item);
        }
    }
}
