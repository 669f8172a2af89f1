/*
 * Builds the settings screen as a list of sections (sound balance, battery status, settings,
 * about, demo mode) and opens the matching screen when a row is tapped. OnResume subscribes to
 * static mode, toggle, sound balance and connection events, rebuilds the list and queues battery
 * status requests; OnPause removes those same handlers and reports tracking and demo mode state.
 * Every event handler moves its work onto the UI thread before touching the shared adapter. The
 * demo mode rows raise events that open yes/no dialogs, which either switch the app mode and leave
 * the screen or just redraw the list.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Util;
using Android.Widget;
using Android.Bluetooth;
using ARC.Core;
using SOLDAFEN.Core;
using Android.Media;
using Android.Provider;
using System.Threading.Tasks;


namespace SOLDAFEN.AndroidApp
{
	[Activity (Theme = "@style/Theme.Default", ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation)]			
	public class MoreScreenActivity : AppBaseActivity
	{
		private const int REQ_SETUP_WIZARD = 10;

		/// <summary>
		/// Created once in OnCreate and reused for the life of the activity: UpdateUI clears and
		/// refills it, and the event handlers only ask it to redraw.
		/// </summary>
		SectionedListAdapter adapter; 
		ListView listView;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);			

			InitializeActionBar(Resource.String.more_screen_title, true);
			SetContentView (Resource.Layout.more_screen_listview);
			
			// The adapter must exist before OnResume calls UpdateUI, which fills it and attaches
			// it to the list view.
			adapter = new SectionedListAdapter(this);

			InitUI();			
		}

		protected override void OnResume()
		{
			base.OnResume ();			

			// Each += here is paired with a -= in OnPause, so these static events reach this
			// activity only while it is in the foreground and do not keep a paused activity
			// referenced.
			AppBaseActivity.ARCModeActive += ARCModeIsActive;			
			ListRowToggle.ExitDemoMode += ExitDemoMode;
            ListRowToggle.DemoModeActive += DemoModeActive;
			ListRowSoundBalance.SoundBalanceChange += HandleSoundBalanceChange;

			// Connect and disconnect share one handler, since either change means battery data and
			// list rows must be refreshed.
			PeriodicStatusRequest.HIDisconnected += HandleHIConnection;
			PeriodicStatusRequest.HIConnected += HandleHIConnection;

			// The list is drawn at once with the current data, then GetBatteryInfo queues new
			// requests and redraws again once they are queued.
			UpdateUI();
			GetBatteryInfo();

			if (AppStatus.AppMode == ApplicationMode.DemoMode)
			{
				OmnitureTracker.TrackPage("Settings", "demo");            
			}
			else
			{
				OmnitureTracker.TrackPage("Settings", "connected");
			}
		}

        /// <summary>
        /// Queueing runs on a worker task; the await then resumes on the calling thread, which is
        /// the UI thread for both callers here, so the UpdateUI after it is safe to run there.
        /// Because the method is async void, callers cannot await it or catch its exceptions.
        /// </summary>
        async void GetBatteryInfo()
        {
            await Task.Factory.StartNew(() =>
            {
                // Asks both sides for the status register that holds billboard and color data,
                // then queues a separate battery status request.
                BaseCommand batteryStatusRequests = new RequestStatusDataFrameCommand(EnumSide.Binaural, EnumStatusRegisterNumber.BillboardAndColor);
                CommandQueue.EnqueueCommand(ref batteryStatusRequests);

                BaseCommand batteryTypeRequests = new GetBatteryStatusCommand();
                CommandQueue.EnqueueCommand(ref batteryTypeRequests);
            });

            UpdateUI();
        }

		protected override void OnRestart ()
		{
			base.OnRestart ();			
		}

		void HandleSoundBalanceChange ()
		{
			// The event may be raised on any thread, and the adapter must only be told to redraw
			// on the UI thread.
			this.RunOnUiThread (() =>
			{
				adapter.NotifyDataSetChanged ();
			});
		}

        void HandleHIConnection()
        {
            this.RunOnUiThread(() => 
            {
                GetBatteryInfo();
                UpdateUI();
            });
        }

		protected override void OnPause()
		{
			base.OnPause ();

			AppBaseActivity.ARCModeActive -= ARCModeIsActive;			
			ListRowToggle.ExitDemoMode -= ExitDemoMode;
            ListRowToggle.DemoModeActive -= DemoModeActive;
			ListRowSoundBalance.SoundBalanceChange -= HandleSoundBalanceChange;

			PeriodicStatusRequest.HIDisconnected -= HandleHIConnection;
			PeriodicStatusRequest.HIConnected -= HandleHIConnection;

			// Clears any status register 1 answer handlers still registered on the parser when
			// this screen leaves the foreground.
			AnswerParser.ClearStatusRegister1AnswerHandlers ();

			// track settings before leaving
			if(AppConfigurationManager.IsUsageStatisticsEnabled)
				OmnitureTracker.EnableTracking();
			else
				OmnitureTracker.DisableTracking();

			// Only DemoMode counts as demo on; NoHIMode and ConnectedMode both report demomode_off
			// under the connected tag.
			if (AppStatus.AppMode == ApplicationMode.NoHIMode) 
			{
				OmnitureTracker.TrackDemoMode ("demomode_off", "connected");
			} 
			else if (AppStatus.AppMode == ApplicationMode.ConnectedMode)
			{
				OmnitureTracker.TrackDemoMode ("demomode_off", "connected");
			}
			else 
			{
				OmnitureTracker.TrackDemoMode ("demomode_on", "demo");
			}
		}
		
		void InitUI()
		{
			listView =	FindViewById<ListView>(Resource.Id.more_screen_list_view);

			// on item click
			listView.ItemClick += (sender, e) =>
			{
				Intent intent = null;

                // This local adapter hides the field and is read from the clicked list view, so
                // the position is looked up in whatever adapter that view holds.
                var adapter = (sender as ListView).Adapter as SectionedListAdapter;
                var item = (ListViewItem)adapter.GetItem(e.Position);
				// Row ids are the ListViewItemsId.MoreScreen numbers; the key lock and demo mode
				// rows open nothing here.
				int rowId = item.RowId;

				switch (rowId) 
				{
				case ListViewItemsId.MoreScreen.Version:
					intent = new Intent (this, typeof(SystemInfoActivity));                    
					break;

				case ListViewItemsId.MoreScreen.TekTransmitters:
					intent = new Intent(this, typeof(TekTransmitterActivity));
					break;

				case ListViewItemsId.MoreScreen.Setup:
                    // In demo mode setup opens the demo setup screen; otherwise it marks a
                    // separate pairing started from inside the app before opening the first real
                    // setup screen.
                    if(AppStatus.AppMode == ApplicationMode.DemoMode)
                    {
                        intent = new Intent (this, typeof(SetupScreenDemo1Activity));
                    }
                    else
                    {
                    AppConfigurationManager.IsSeparatePairing = true;
					AppStatus.NewSetupInsideApp = true;
					intent = new Intent (this, typeof(SetupScreen01Activity));
                    }
					break;

				case ListViewItemsId.MoreScreen.ARCMode:
					intent = new Intent (this, typeof(SoundSettingsActivity));
					break;
					
				case ListViewItemsId.MoreScreen.Language:
					intent = new Intent (this, typeof(LanguageSelectScreen));
					break;

				case ListViewItemsId.MoreScreen.Help:
					intent = new Intent (this, typeof(HelpScreen));
					break;

				case ListViewItemsId.MoreScreen.Imprint:
					intent = new Intent (this, typeof(LegalScreen));
					break;

				// Rate app opens the store itself and leaves intent null, so the shared
				// StartActivity step below is skipped.
				case ListViewItemsId.MoreScreen.RateApp:
					RateApplicationManager.LaunchMarket (this);
					if (AppStatus.AppMode == ApplicationMode.DemoMode) 
					{
						OmnitureTracker.TrackRateApp ("demo");
					} 
					else 
					{
						OmnitureTracker.TrackRateApp ("connected");
					}
					break;

				case ListViewItemsId.MoreScreen.KeyLock:
					break;

				case ListViewItemsId.MoreScreen.DemoMode:
					break;
				}
				// Runs only for rows that produced an intent: sound effects are unloaded first,
				// then the target screen is started.
				if (intent != null) {
					var audioManager = (AudioManager)Android.App.Application.Context.GetSystemService(Context.AudioService);
					audioManager.UnloadSoundEffects();
					StartActivity(intent);
				}
			};
		}

		/// <summary>
		/// Rebuilds every section from scratch on each call, reading the current program from the
		/// demo repository or the live one depending on the app mode. The sound balance section
		/// comes first and is added only when that program reports IsSCAvailable; the other four
		/// sections are always added in the same order.
		/// </summary>
		void UpdateUI()
		{		
			var more_screen_list_source = new MoreScreenListSource(this);

			SRProgram currentProgram = null;

			if(AppStatus.AppMode == ApplicationMode.DemoMode)
			{
				currentProgram = SRDemoRepository.GetCurrentProgram();
			}
			else
			{
				currentProgram = SRRepository.GetCurrentProgram();
			}

			
			adapter.Clear();
            
			// If SC is supported
			if(currentProgram.IsSCAvailable)
			{   
				var sectionSB = new ListViewItemAdapter(this); 
				sectionSB.AddSectionList (more_screen_list_source.ListSectionSB);
				adapter.addSection (ListViewSections.MoreScreen.SoundBalance, sectionSB);   
			}

			var section2 = new ListViewItemAdapter(this); 
			section2.AddSectionList (more_screen_list_source.ListSection2);
            adapter.addSection (ListViewSections.MoreScreen.BatteryStatus, section2); 

			var section3 = new ListViewItemAdapter(this); 
			section3.AddSectionList (more_screen_list_source.ListSection3);
			adapter.addSection (ListViewSections.MoreScreen.Settings, section3); 

			var section4 = new ListViewItemAdapter(this); 
			section4.AddSectionList (more_screen_list_source.ListSection4);
			adapter.addSection (ListViewSections.MoreScreen.About, section4);  			

			var section5 = new ListViewItemAdapter(this); 
			section5.AddSectionList (more_screen_list_source.ListSection5);
            adapter.addSection (ListViewSections.MoreScreen.DemoMode, section5);

			// The adapter is attached on the first call only; later calls keep the same instance
			// and just trigger a redraw.
			if (listView.Adapter == null)
			{
				listView.Adapter = adapter;
			} 
			else 
			{
				adapter.NotifyDataSetChanged ();
			}
		}
		
		public void ARCModeIsActive()
		{			
			this.RunOnUiThread (() =>
            {                
                this.UpdateUI();
            });
		}

		void ExitDemoMode()
		{	
            // Yes leaves demo mode: it clears the demo flag, selects the no-hearing-instrument
            // source, opens the Bluetooth check screen and closes this one. No only redraws the
            // list so the rows show the stored state again.
            var builder = new AlertDialog.Builder(this)                
                .SetPositiveButton(Resources.GetString(Resource.String.default_yes), (object sender, DialogClickEventArgs args) =>
                {
                    AppConfigurationManager.IsInDemoMode = false;
                    AppStatus.SelectedSource = SOLDAFEN.Core.EnumSource.NoHiMode;

                    Intent intent = new Intent(this, typeof(BluetoothCheckActivity));
                    // ClearTop removes any activities above an existing Bluetooth check screen in
                    // the task instead of stacking a new one on top of them.
                    intent.AddFlags(ActivityFlags.ClearTop);

                    StartActivity(intent);

                    Finish();
                })
                .SetNegativeButton(Resources.GetString(Resource.String.default_no), (object sender, DialogClickEventArgs args) =>
                {
                    this.RunOnUiThread(() =>
                    {
                        adapter.NotifyDataSetChanged();
                    });
                })
				.SetMessage(Resources.GetString(Resource.String.demo_mode_dialog_restart_pairing_guide))
				.SetTitle(Resources.GetString(Resource.String.demo_mode_dialog_restart_pairing_guide_alert_title));

		    builder.Show();
		}

        void DemoModeActive()
        {            
            var builder = new AlertDialog.Builder(this)                
                .SetPositiveButton(Resources.GetString(Resource.String.default_yes), (object sender, DialogClickEventArgs args) => 
                {
                    // Yes switches the app into demo mode and closes the settings screen; No below
                    // only redraws the list.
                    SetAppMode(ApplicationMode.DemoMode);
                    Finish();
                })
                .SetNegativeButton(Resources.GetString(Resource.String.default_no), (object sender, DialogClickEventArgs args) =>
                {                    
                    this.RunOnUiThread(() =>
                    {                            
                        adapter.NotifyDataSetChanged();
                    });
                })
                .SetMessage(Resources.GetString(Resource.String.demo_mode_guide_message))
                .SetTitle(Resources.GetString(Resource.String.demo_mode_guide_title));

            builder.Show();
        }

        public override void OnBackPressed()
        {            
            // Finish is called again after the base back handling so the screen closes in either
            // case.
            base.OnBackPressed();
            Finish();
        }
	}
}
