/*
 * Shows the hearing system's programs and audio sources as fixed rows and sends the one the user
 * taps back to the calling activity as an activity result. OnCreate fills up to six program rows
 * from programList and binds the source rows; OnResume then fetches the available sources in the
 * background and reveals only those rows. CheckSelectedProgram marks exactly one row as current.
 * Each AppStatus.AppMode takes its own path: Real sends commands through CommandQueue and listens
 * to AnswerParser events between OnResume and OnPause, Demo works on SRDemoRepository, and
 * Satellite has no source rows and may show a volume dialog. The Edit, Accept and Cancel menu
 * items switch the rows between labels and edit boxes so programs and sources can be renamed.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using System.Threading.Tasks;
using AslCore;
using SOLDAFEN.Core;
using SOLDAFEN.Services;
using Java.Security;
using Android.Views.InputMethods;
using Android.Views.Animations;
using Android.Support.V4.View;
using System.Collections.Generic;

namespace SOLDAFEN.AndroidApp
{
	[Activity(Label = "ProgramSelectScreenActivity", Theme = "@style/Theme.Default",
	WindowSoftInputMode = SoftInput.AdjustResize, 
	ScreenOrientation = ScreenOrientation.Portrait, 
	ConfigurationChanges = ConfigChanges.Orientation)]
	public class ProgramSelectScreenActivity : AppBaseActivity
	{
		/// <summary>
		/// Menu items are created in OnCreateOptionsMenu; only Edit starts visible, and
		/// Accept/Cancel replace it while editing.
		/// </summary>
		IMenuItem actionItemCancel;
		IMenuItem actionItemAccept;
		IMenuItem actionItemEdit;
		/// <summary>
		/// Programs in display order; entry i always belongs to programLayoutList[i], so both lists
		/// must keep the same order and count.
		/// </summary>
		IList<SRProgram> programList;
		IList<SRSource> sourceList; 
		/// <summary>
		/// Only the program rows that received a program, index-aligned with programList; rows
		/// without a program stay out of this list.
		/// </summary>
		List<View> programLayoutList; 
		/// <summary>
		/// All six program row views from the layout, whether or not a program fills them.
		/// </summary>
		List<View> programLayoutTempList; 
		/// <summary>
		/// Source rows at fixed positions: 0 Line, 1 MLX, 2 Telecoil, 3 A2DP, 4 TR1, 5 TR2, 6–9
		/// TR3–TR6; the Init methods read these positions directly.
		/// </summary>
		List<View> sourceLayoutList; 
		View sourceLayoutLine; 
		View sourceLayoutMLX; 
		View sourceLayoutTelecoil; 
		View sourceLayoutA2DP; 
		View sourceLayoutTR1; 
		View sourceLayoutTR2; 
		/// <summary>
		/// True between Edit and Accept/Cancel; the Bluetooth answer handlers check it so a refresh
		/// does not overwrite rows being edited.
		/// </summary>
		private bool IsEditing;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			// The action bar must be set up before the content view and before any row lookup
			// below.
			InitializeActionBar (Resource.String.main_menu, true);

			SetContentView (Resource.Layout.ProgramSelectScreen);

			// In Satellite mode the same "no sources" text view shows a Satellite-specific
			// message; source rows are never bound in that mode.
			if(AppStatus.AppMode == ApplicationMode.Satellite){
				TextView txtView = FindViewById<TextView>(Resource.Id.NoSourcesLayoutText);
				txtView.Text = Resources.GetString(Resource.String.NoSourceDetectedInSatellite);
				txtView.Typeface = RCFontManager.Body;
			}

			// Demo reads programs from the demo repository, and every other mode reads from the
			// live repository.
			if (AppStatus.AppMode == ApplicationMode.Demo) {
				programList = SRDemoRepository.GetAllAvailablePrograms ();
			} else {
				programList = SRRepository.GetAllAvailablePrograms ();
			}


			// Depends on programList being loaded just above, since it sizes the visible rows from
			// it.
			InitProgramLayoutList ();

			// Created in every mode, including Satellite, so loops that walk the source rows see
			// an empty list instead of null.
			sourceLayoutList = new List<View> ();

			if (AppStatus.AppMode != ApplicationMode.Satellite) {
				InitSourceLayoutList ();
			}

			// Marks the current program or source right away; in non-Satellite modes
			// AddPluggedSources checks again once the source list has loaded.
			CheckSelectedProgram ();
		}

		protected override void OnResume ()
		{
			base.OnResume ();

			// Event hooks and tracking apply only to Real mode; OnPause detaches the same
			// handlers, so the two must stay paired.
			if (AppStatus.AppMode == ApplicationMode.Real) {
				AttachToBTEvents ();
				OmnitureTracker.TrackPage("Programs", "connected");
			}

			if (AppStatus.AppMode != ApplicationMode.Satellite) {
				// Runs on every resume, so sources plugged in or removed while the screen was
				// hidden are picked up again.
				AddPluggedSources ();
				if (AppStatus.AppMode == ApplicationMode.Demo) {
					OmnitureTracker.TrackPage("Programs", "demo");
				}
			}
		}

		/// <summary>
		/// Used when editing starts: turning off Clickable on every row stops taps from selecting a
		/// program or source while names are being typed.
		/// </summary>
		void DisableProgramSelection ()
		{
			for (int i = 0; i < programLayoutList.Count; i++) {
				var programLayout = programLayoutList [i];			
				programLayout.Clickable = false;
			}


			for (int i = 0; i < sourceLayoutList.Count; i++) {
				var sourceLayout = sourceLayoutList [i]; 
				sourceLayout.Clickable = false;
			}
		}

		/// <summary>
		/// Undoes DisableProgramSelection and also removes the touch handler added in
		/// EditModeActive; removing a handler that was never added does nothing, so calling this
		/// outside edit mode does no harm.
		/// </summary>
		void EnableProgramSelection ()
		{
			for (int i = 0; i < programLayoutList.Count; i++) {
				var programLayout = programLayoutList [i];			
				programLayout.Touch -= EdittextTouchHandler;
				programLayout.Clickable = true;
			}

			for (int i = 0; i < sourceLayoutList.Count; i++) {
				var sourceLayout = sourceLayoutList [i]; 
				sourceLayout.Clickable = true;
			}
		}

		/// <summary>
		/// Fills the first programList.Count rows from programList and leaves the rest as the
		/// layout defines them; programList must hold no more than six entries, or
		/// programLayoutTempList[i] is out of range.
		/// </summary>
		void InitProgramLayoutList ()
		{
			programLayoutTempList = new List<View> ();

			programLayoutList = new List<View> ();

			programLayoutTempList.Add (FindViewById<View> (Resource.Id.ProgramLayout1));

			programLayoutTempList.Add (FindViewById<View> (Resource.Id.ProgramLayout2));

			programLayoutTempList.Add (FindViewById<View> (Resource.Id.ProgramLayout3));

			programLayoutTempList.Add (FindViewById<View> (Resource.Id.ProgramLayout4));

			programLayoutTempList.Add (FindViewById<View> (Resource.Id.ProgramLayout5));

			programLayoutTempList.Add (FindViewById<View> (Resource.Id.ProgramLayout6));

            // Sets the context used by the program-name lookup below; it must happen before the
            // loop.
            ProgramNameLangaugeUtils.setContext(Android.App.Application.Context);
            for (int i = 0; i < programList.Count; i++) {
				var program = programList [i];
				var programLayout = programLayoutTempList [i];

				programLayout.Visibility = ViewStates.Visible;

				var img = programLayout.FindViewById<ImageView>(Resource.Id.ProgramItemImage);
				// The row icon is chosen by the program's label and the row's text by its name, so
				// two programs with the same label get the same icon.
				img.SetImageResource(ImageFactory.GetListItemProgramImage(program.ProgramNameLabel));

				var edtTextView = programLayout.FindViewById<EditText> (Resource.Id.ProgramEditTextLabel);
				// Rows start in display mode: the edit box is hidden but still takes up space, and
				// the label is shown.
				edtTextView.Visibility = ViewStates.Invisible;
				edtTextView.Typeface = RCFontManager.Body;
				var txtView = programLayout.FindViewById<TextView> (Resource.Id.ProgramNameLabel);
				txtView.Visibility = ViewStates.Visible;
				txtView.Typeface = RCFontManager.Body;

                txtView.Text = ProgramNameLangaugeUtils.GetActualProgramName(program.Name);

                programLayoutList.Add (programLayout);
			}

			// Click handlers can only be attached once programLayoutList is complete, because they
			// index into it.
			InitProgramSelectActions ();
		}

		/// <summary>
		/// Adds the ten source rows in the fixed order the Init methods below depend on, then binds
		/// icons and clicks for the first six positions only.
		/// </summary>
		void InitSourceLayoutList ()
		{
			sourceLayoutList.Add (FindViewById<View> (Resource.Id.SourceLayoutLine));

			sourceLayoutList.Add (FindViewById<View> (Resource.Id.SourceLayoutMLX));

			sourceLayoutList.Add (FindViewById<View> (Resource.Id.SourceLayoutTelecoil));

			sourceLayoutList.Add (FindViewById<View> (Resource.Id.SourceLayoutA2DP));

			sourceLayoutList.Add (FindViewById<View> (Resource.Id.SourceLayoutTR1));

			sourceLayoutList.Add (FindViewById<View> (Resource.Id.SourceLayoutTR2));

			sourceLayoutList.Add (FindViewById<View> (Resource.Id.SourceLayoutTR3));

			sourceLayoutList.Add (FindViewById<View> (Resource.Id.SourceLayoutTR4));

			sourceLayoutList.Add (FindViewById<View> (Resource.Id.SourceLayoutTR5));

			sourceLayoutList.Add (FindViewById<View> (Resource.Id.SourceLayoutTR6));

			InitMLX ();

			InitLine ();

			// Each transmitter row reads its own entry of GetTekTransmitters: TR1 takes entry 0
			// and TR2 takes entry 1.
			InitTransmitter1 ();

			InitTransmitter2 ();

			InitTelecoil ();

			InitA2DP ();
		}

		/// <summary>
		/// Returns every source row to the hidden, unselected, label-shown state; AddPluggedSources
		/// calls this first and then reveals only the sources that are present.
		/// </summary>
		void HideAllSources(){

			foreach (var v in sourceLayoutList) {
				v.Visibility = ViewStates.Gone;

				ImageView img = v.FindViewById<ImageView> (Resource.Id.ProgramSelectedImage);
				img.Visibility = ViewStates.Invisible;

				EditText edt = v.FindViewById<EditText> (Resource.Id.ProgramEditTextLabel);
				edt.Visibility = ViewStates.Invisible; 
				edt.Typeface = RCFontManager.Body;

				TextView txtView = v.FindViewById<TextView> (Resource.Id.ProgramNameLabel);
				txtView.Visibility = ViewStates.Visible;
				txtView.Typeface = RCFontManager.Body;
			}
		}

		/// <summary>
		/// async void, so callers do not wait for it: the source list is fetched on a worker thread
		/// and the rows are updated after the await, and an exception after the await is not seen
		/// by the caller.
		/// </summary>
		async void AddPluggedSources ()
		{
			HideAllSources();

			var mainLayout = FindViewById<View> (Resource.Id.MainLayout);
			var noSourcesText = FindViewById<TextView>(Resource.Id.NoSourcesLayoutText);
			noSourcesText.Visibility = ViewStates.Gone;
			noSourcesText.Typeface = RCFontManager.Body;

			// GetAvailableSources runs off the UI thread; until it finishes, every source row
			// stays hidden.
			var task = Task.Run(() => SourceListManager.GetAvailableSources());
			sourceList = await task;

			// In Real mode, the source rows count as present only when at least one source exists
			// and the current program does not carry the telecoil label; otherwise the "no
			// sources" text replaces the main layout.
			if(AppStatus.AppMode == ApplicationMode.Real){
				var program = SRRepository.GetCurrentProgram ();
				if (sourceList.Count > 0 && program.ProgramNameLabel != CoreConstants.TELECOIL_ASSIGNED_NAME)
				{
					noSourcesText.Visibility = ViewStates.Gone;
					mainLayout.Visibility = ViewStates.Invisible;
				}
				else
				{
					noSourcesText.Visibility = ViewStates.Visible;
					mainLayout.Visibility = ViewStates.Gone;
				}
			}

			// Demo mode never shows the "no sources" text, whatever the list holds.
			if(AppStatus.AppMode == ApplicationMode.Demo)
			{
				noSourcesText.Visibility = ViewStates.Gone;
				mainLayout.Visibility = ViewStates.Invisible;
			}

			// Each source reveals the row for its type; types with no branch here, such as OFF,
			// show nothing, and two sources of one type both land on the same row.
			for (int i = 0; i < sourceList.Count; i++) {
				var source = sourceList [i];
				if (source.Type == EnumSource.LINE) {
					AddLine (source);
				} else if (source.Type == EnumSource.MLX) {
					AddMLX (source);
				} else if (source.Type == EnumSource.A2DP) {
					AddA2DP (source);
				} else if (source.Type == EnumSource.TR) {
					AddTransmitter (source);
				} else if (source.Type == EnumSource.TELECOIL) {
					AddTelecoilAsSourcce (source);
				}
			}
			// Runs after the rows are revealed, because the selection marker looks at row
			// visibility (the telecoil row in Real mode).
			CheckSelectedProgram();
		}

		/// <summary>
		/// Binds fixed position 1; tapping the row always asks for the MLX source, with no address.
		/// </summary>
		void InitMLX ()
		{
			sourceLayoutMLX = sourceLayoutList [1];
			sourceLayoutMLX.Click += delegate {
				ChangeSource (EnumSource.MLX);
			};
			ImageView img = sourceLayoutMLX.FindViewById<ImageView> (Resource.Id.ProgramItemImage);
			img.SetImageResource (Resource.Drawable.MLXHis);
		}

		void InitLine ()
		{
			sourceLayoutLine = sourceLayoutList [0];
			sourceLayoutLine.Click += delegate {
				ChangeSource (EnumSource.LINE);
			};
			ImageView img = sourceLayoutLine.FindViewById<ImageView> (Resource.Id.ProgramItemImage);
			img.SetImageResource (Resource.Drawable.HisLine);
		}

		/// <summary>
		/// Tapping the telecoil row reaches ChangeSource, which in Real mode cancels with no
		/// command for this type.
		/// </summary>
		void InitTelecoil ()
		{
			sourceLayoutTelecoil = sourceLayoutList [2];
			sourceLayoutTelecoil.Click += delegate {
				ChangeSource (EnumSource.TELECOIL);
			};
			ImageView img = sourceLayoutTelecoil.FindViewById<ImageView> (Resource.Id.ProgramItemImage);
			img.SetImageResource (Resource.Drawable.Telecoil);
		}

		void InitA2DP ()
		{
			sourceLayoutA2DP = sourceLayoutList [3];
			sourceLayoutA2DP.Click += delegate {
				ChangeSource (EnumSource.A2DP);
			};
			ImageView img = sourceLayoutA2DP.FindViewById<ImageView> (Resource.Id.ProgramItemImage);
			img.SetImageResource (Resource.Drawable.his_bluetooth_small);
		}

		/// <summary>
		/// The row gets a click handler and an address only when at least one transmitter is known
		/// now; otherwise the row can still be revealed later but tapping it does nothing.
		/// </summary>
		void InitTransmitter1 ()
		{
			sourceLayoutTR1 = sourceLayoutList [4];
			ImageView img = sourceLayoutTR1.FindViewById<ImageView> (Resource.Id.ProgramItemImage);
			img.SetImageResource (CoreConstants.TRANSMITTER_ICON);
			var sources = SourceListManager.GetTekTransmitters ();
			if (sources != null) {
				if (sources.Count > 0) {
					var source = sources [0];
					var addText = sourceLayoutTR1.FindViewById<TextView> (Resource.Id.ProgramBTAddress);
					addText.Text = source.BTAddress;
					addText.Typeface = RCFontManager.Body;
					// The handler captures this transmitter, so it keeps selecting the same
					// address even if the list changes later.
					sourceLayoutTR1.Click += delegate {
						ChangeSource (EnumSource.TR, source.BTAddress);
						AppStatus.DemoSourceName = source.Name;
					};
				}
			}
		}

		/// <summary>
		/// Same as InitTransmitter1 but for the second known transmitter, so it needs at least two
		/// entries.
		/// </summary>
		void InitTransmitter2 ()
		{
			sourceLayoutTR2 = sourceLayoutList [5];
			ImageView img = sourceLayoutTR2.FindViewById<ImageView> (Resource.Id.ProgramItemImage);
			img.SetImageResource (CoreConstants.TRANSMITTER_ICON);
			var sources = SourceListManager.GetTekTransmitters ();
			if (sources != null) {
				if (sources.Count > 1) {
					var source = sources [1];
					var addText = sourceLayoutTR2.FindViewById<TextView> (Resource.Id.ProgramBTAddress);
					addText.Text = source.BTAddress;
					addText.Typeface = RCFontManager.Body;
					sourceLayoutTR2.Click += delegate {
						ChangeSource (EnumSource.TR, source.BTAddress);
						AppStatus.DemoSourceName = source.Name;
					};
				}
			}
		}

		/// <summary>
		/// The Add methods show a row and set its localized name; hiding is done only by
		/// HideAllSources, RemoveTelecoil and ARCModeIsActive.
		/// </summary>
		void AddLine (SRSource source)
		{
			sourceLayoutLine.Visibility = ViewStates.Visible;
			TextView txtView = sourceLayoutLine.FindViewById<TextView> (Resource.Id.ProgramNameLabel);
            txtView.Text = SourceNameLangaugeUtils.GetActualSourceName(source.Name);

			txtView.Typeface = RCFontManager.Body;
		}

		void AddMLX (SRSource source)
		{
			sourceLayoutMLX.Visibility = ViewStates.Visible;
			TextView txtView = sourceLayoutMLX.FindViewById<TextView> (Resource.Id.ProgramNameLabel);
            txtView.Text = SourceNameLangaugeUtils.GetActualSourceName(source.Name);

			txtView.Typeface = RCFontManager.Body;
		}

		void AddA2DP (SRSource source)
		{
			sourceLayoutA2DP.Visibility = ViewStates.Visible;
			TextView txtView = sourceLayoutA2DP.FindViewById<TextView> (Resource.Id.ProgramNameLabel);
			txtView.Typeface = RCFontManager.Body;
            txtView.Text = SourceNameLangaugeUtils.GetActualSourceName(source.Name);

		}

		void AddTelecoilAsSourcce (SRSource source)
		{
			sourceLayoutTelecoil.Visibility = ViewStates.Visible;
			TextView txtView = sourceLayoutTelecoil.FindViewById<TextView> (Resource.Id.ProgramNameLabel);
            txtView.Text = SourceNameLangaugeUtils.GetActualSourceName(source.Name);

			txtView.Typeface = RCFontManager.Body;
		}

		/// <summary>
		/// Shows the telecoil row with the current program's name, not a source's; used when a
		/// status answer reports a telecoil-labelled program.
		/// </summary>
		void AddTelecoil (SRProgram program)
		{
			sourceLayoutTelecoil.Visibility = ViewStates.Visible;
			TextView txtView = sourceLayoutTelecoil.FindViewById<TextView> (Resource.Id.ProgramNameLabel);
            txtView.Text = SourceNameLangaugeUtils.GetActualSourceName(program.Name);
            txtView.Typeface = RCFontManager.Body;
		}

		void RemoveTelecoil(){
			sourceLayoutTelecoil.Visibility = ViewStates.Gone;
		}

		/// <summary>
		/// Matches a TR source to a row by comparing its address with the address text
		/// InitTransmitter1/2 wrote; an address found on neither row shows nothing, so transmitters
		/// beyond the first two never appear.
		/// </summary>
		void AddTransmitter (SRSource source)
		{
			TextView sourceAddText1 = sourceLayoutTR1.FindViewById<TextView> (Resource.Id.ProgramBTAddress);
			TextView sourceAddText2 = sourceLayoutTR2.FindViewById<TextView> (Resource.Id.ProgramBTAddress);
			sourceAddText1.Typeface = RCFontManager.Body;
			sourceAddText2.Typeface = RCFontManager.Body;
			if (source.BTAddress.Equals (sourceAddText1.Text)) {
				AddTransmitter1 (source);
			}
			else if (source.BTAddress.Equals (sourceAddText2.Text)) {
				AddTransmitter2 (source);
			}
		}

		void AddTransmitter1 (SRSource source)
		{
			sourceLayoutTR1.Visibility = ViewStates.Visible;
			TextView txtView = sourceLayoutTR1.FindViewById<TextView> (Resource.Id.ProgramNameLabel);
            txtView.Text = SourceNameLangaugeUtils.GetActualSourceName(source.Name);

			txtView.Typeface = RCFontManager.Body;
		}

		void AddTransmitter2 (SRSource source)
		{
			sourceLayoutTR2.Visibility = ViewStates.Visible;
			TextView txtView = sourceLayoutTR2.FindViewById<TextView> (Resource.Id.ProgramNameLabel);
            txtView.Text = SourceNameLangaugeUtils.GetActualSourceName(source.Name);

			txtView.Typeface = RCFontManager.Body;
		}

		/// <summary>
		/// Each handler passes a fixed index into programList; the Count checks make sure only rows
		/// that actually received a program get a handler.
		/// </summary>
		void InitProgramSelectActions ()
		{
			if (programLayoutList.Count > 0) {
				View view = programLayoutList [0];
				view.Click += delegate {
					ChangeProgram(0);
				};
			}

			if (programLayoutList.Count > 1) {
				View view = programLayoutList [1];
				view.Click += delegate {
					ChangeProgram(1);
				};
			}

			if (programLayoutList.Count > 2) {
				View view = programLayoutList [2];
				view.Click += delegate {
					ChangeProgram(2);
				};
			}

			if (programLayoutList.Count > 3) {
				View view = programLayoutList [3];
				view.Click += delegate {
					ChangeProgram(3);
				};
			}

			if (programLayoutList.Count > 4) {
				View view = programLayoutList [4];
				view.Click += delegate {
					ChangeProgram(4);
				};
			}

			if (programLayoutList.Count > 5) {
				View view = programLayoutList [5];
				view.Click += delegate {
					ChangeProgram(5);
				};
			}
		}

		/// <summary>
		/// Sends the chosen program to the device or repository for the current mode and, except
		/// when a headset alert or a pending volume dialog holds it back, returns
		/// SelectedProgramIndex (the device-side ProgramIndex, not the list position) with
		/// Result.Ok.
		/// </summary>
		async void ChangeProgram(int selectedProgramIndex){
			Intent resultIntent = new Intent ();
			var program = programList [selectedProgramIndex];
			// Real mode: the progress indicator stays up while the blocking command work runs on a
			// worker task, and the activity finishes once that work is done.
			if (AppStatus.AppMode == ApplicationMode.Real) {
				ProgressIndicator.Show (this);
				Action act = () => {
					// When a source is active, the program change goes through a source-off
					// command whose argument is "0" followed by the index, e.g. ProgramIndex 3
					// gives "03"; the source counts as turned off only when the reply equals
					// SOURCE_NONE.
					if (AppStatus.SelectedSource != EnumSource.OFF) {
						BaseCommand cmd = new SetAudioSourceCommand (EnumSource.OFF, "0" + program.ProgramIndex);

						CommandQueue.EnqueueCommand (ref cmd);
						if (cmd.Response == CoreConstants.SOURCE_NONE) {
							AppStatus.SelectedSource = EnumSource.OFF;
							resultIntent.PutExtra ("SelectedSource", (int)EnumSource.OFF);
							resultIntent.PutExtra ("SelectedSourceAddr", "");
						}
					} else {
						// With no source active, a plain program command is sent; its Ack is read
						// straight after the call returns, and a wrong-get-or-set or missing
						// answer leads to one more attempt, never a third.
						BaseCommand cmd = new SetProgramCommand (AppStatus.PairedHISide, EnumAck.Ok, (byte)program.ProgramIndex);
							
						CommandQueue.EnqueueCommand (ref cmd);

						if (cmd.Ack == EnumAnswerAck.WrongGetOrSet || cmd.Ack == EnumAnswerAck.NoAnswer) {
							CommandQueue.EnqueueCommand (ref cmd);
						}
					}

				};

				await Task.Factory.StartNew(act);

				ProgressIndicator.Dismiss ();
				// The activity returns Ok with the index even when the command failed, so the
				// caller cannot learn the outcome from this result alone.
				resultIntent.PutExtra ("SelectedProgramIndex", program.ProgramIndex);
				SetResult (Result.Ok, resultIntent);
				Finish ();
			} else if (AppStatus.AppMode == ApplicationMode.Demo) {
				// Demo takes the list position, not ProgramIndex, and unmutes the microphone
				// before returning.
				SRDemoRepository.SetCurrentProgram (selectedProgramIndex);
				SRStateManager.IsMicMuted = false;
				resultIntent.PutExtra ("SelectedProgramIndex", program.ProgramIndex);
				SetResult (Result.Ok, resultIntent);
				Finish ();
			} else if (AppStatus.AppMode == ApplicationMode.Satellite) {
				// With a headset connected, only an alert is shown and the screen stays open
				// without sending anything.
				if (AppBaseActivity.IsHeadsetConnected ()) {
					ShowHeadsetAlert ();
				} else {
					BaseCommand cmd = new SetProgramCommand (AppStatus.PairedHISide, EnumAck.Ok, (byte)program.ProgramIndex);
					CommandQueue.EnqueueCommand (ref cmd);

					// When a volume dialog appears, CurrentProgram is recorded and the screen
					// closes only after its browse button is pressed; without a dialog this
					// happens right away.
					var satDialog = VolumeManager.ShowVolumeDialog (this);
					if (satDialog != null) {
						Button browseButton = satDialog.FindViewById<Button> (Resource.Id.browsProgramVolumeButton);
						browseButton.Click += delegate {

							SRRepository.GetSRStatus ().CurrentProgram = program.ProgramIndex;
							resultIntent.PutExtra ("SelectedProgramIndex", program.ProgramIndex);
							SetResult (Result.Ok, resultIntent);
							Finish ();
						};
					} else {
						SRRepository.GetSRStatus ().CurrentProgram = program.ProgramIndex;
						resultIntent.PutExtra ("SelectedProgramIndex", program.ProgramIndex);
						SetResult (Result.Ok, resultIntent);
						Finish ();
					}
				}
			}
		}

		/// <summary>
		/// The OK button has an empty handler, so pressing it just closes the alert.
		/// </summary>
		void ShowHeadsetAlert ()
		{
			AlertDialog.Builder alertBuilder = new AlertDialog.Builder (this)
 			.SetPositiveButton (Resources.GetString (Resource.String.ok), delegate(object sender, DialogClickEventArgs args) {
			})
			.SetMessage (Resources.GetString (Resource.String.devices_headset_message))
			.SetTitle (Resources.GetString (Resource.String.devices_headset));

			alertBuilder.Show ();
		}

		/// <summary>
		/// Selects an audio source and always finishes the activity; addr is only meaningful for TR
		/// sources and defaults to empty for the other types.
		/// </summary>
		async void ChangeSource (EnumSource source, string addr = "")
		{
			string response = "";
			EnumSource selectedSource = EnumSource.OFF;


			Intent resultIntent = new Intent ();
			// Demo returns the requested source and address without checking them.
			if (AppStatus.AppMode == ApplicationMode.Demo) {
				resultIntent.PutExtra ("SelectedSource", (int)source);
				resultIntent.PutExtra ("SelectedSourceAddr", addr);
				SRStateManager.IsMicMuted = false;
				SetResult (Result.Ok, resultIntent);
			}else if (AppStatus.AppMode == ApplicationMode.Real) {
				// In Real mode, A2DP and TELECOIL send no command and return Canceled.
				if (source == EnumSource.A2DP || source == EnumSource.TELECOIL) {
					SetResult (Result.Canceled, resultIntent);
				} else {
					ProgressIndicator.Show (this);

					// Any active source is turned off first and the call waits for that to finish,
					// so the two commands never overlap in the queue.
					if (AppStatus.SelectedSource != EnumSource.OFF) {
						BaseCommand cmd = new SetAudioSourceCommand (EnumSource.OFF, "");
						await Task.Factory.StartNew (() => CommandQueue.EnqueueCommand (ref cmd));
					}

					BaseCommand cmd2 = new SetAudioSourceCommand (source, addr);
					await Task.Factory.StartNew (() => CommandQueue.EnqueueCommand (ref cmd2));

					response = cmd2.Response;
					// The returned type comes from the device's reply, not from the request, so it
					// can differ from source, e.g. OFF if the reply does not map to a known
					// source.
					selectedSource = SourceListManager.GetSourceType (response);

					resultIntent.PutExtra ("SelectedSource", (int)selectedSource);
					resultIntent.PutExtra ("SelectedSourceAddr", addr);

					SetResult (Result.Ok, resultIntent);

					ProgressIndicator.Dismiss ();
				}
			}
			Finish ();
		}

		/// <summary>
		/// Ends edit mode by copying each program row's edit box into programList names, saving
		/// them (and the source names) outside Demo, and putting the rows back into display mode.
		/// </summary>
		void SavePrograms ()
		{

			EnableProgramSelection ();

			EditText edt = null;
			// edt ends up as the last program row's box; it is used below to hide the keyboard, so
			// this path relies on at least one program.
			for (int i = 0; i < programList.Count; i++) {
				var programLayout = programLayoutList [i];			
				edt = programLayout.FindViewById<EditText>(Resource.Id.ProgramEditTextLabel);
				programList [i].Name = edt.Text;
				edt.Typeface = RCFontManager.Body;
			}

			// Demo keeps renamed programs in memory only; the names reach the screen through
			// UpdateView.
			if (AppStatus.AppMode != ApplicationMode.Demo) {
				SRRepository.SaveSRProgramsWithNewNames (programList);
				SaveSources ();
			}

			UpdateView ();

			actionItemCancel.SetVisible (false);
			actionItemAccept.SetVisible (false);
			actionItemEdit.SetVisible (true);

			HideSoftKeyboard (edt);
		}

		/// <summary>
		/// Saves the names of visible source rows only; transmitter rows are saved together with
		/// their address so each can be told apart.
		/// </summary>
		void SaveSources ()
		{
			EditText edt;
			if (sourceLayoutA2DP != null && sourceLayoutA2DP.Visibility == ViewStates.Visible) {
				edt = sourceLayoutA2DP.FindViewById<EditText> (Resource.Id.ProgramEditTextLabel);
				SourceListManager.SaveSource (EnumSource.A2DP, edt.Text, "");
				edt.Typeface = RCFontManager.Body;
			}
			if (sourceLayoutMLX != null && sourceLayoutMLX.Visibility == ViewStates.Visible) {
				edt = sourceLayoutMLX.FindViewById<EditText> (Resource.Id.ProgramEditTextLabel);
				SourceListManager.SaveSource (EnumSource.MLX, edt.Text, "");
				edt.Typeface = RCFontManager.Body;
			}
			if (sourceLayoutLine != null && sourceLayoutLine.Visibility == ViewStates.Visible) {
				edt = sourceLayoutLine.FindViewById<EditText> (Resource.Id.ProgramEditTextLabel);
				SourceListManager.SaveSource (EnumSource.LINE, edt.Text, "");
				edt.Typeface = RCFontManager.Body;
			}
			if (sourceLayoutTR1 != null && sourceLayoutTR1.Visibility == ViewStates.Visible) {
				edt = sourceLayoutTR1.FindViewById<EditText> (Resource.Id.ProgramEditTextLabel);
				TextView txtAddr = sourceLayoutTR1.FindViewById<TextView>(Resource.Id.ProgramBTAddress);
				txtAddr.Typeface = RCFontManager.Body;
				edt.Typeface = RCFontManager.Body;
				SourceListManager.SaveSource (EnumSource.TR, edt.Text, txtAddr.Text);
			}
			if (sourceLayoutTR2 != null && sourceLayoutTR2.Visibility == ViewStates.Visible) {
				edt = sourceLayoutTR2.FindViewById<EditText> (Resource.Id.ProgramEditTextLabel);
				TextView txtAddr = sourceLayoutTR2.FindViewById<TextView>(Resource.Id.ProgramBTAddress);
				txtAddr.Typeface = RCFontManager.Body;
				edt.Typeface = RCFontManager.Body;
				SourceListManager.SaveSource (EnumSource.TR, edt.Text, txtAddr.Text);
			}
			// A telecoil name is stored as the current program's name, and it is persisted only
			// when that program carries the telecoil label.
			if (sourceLayoutTelecoil != null && sourceLayoutTelecoil.Visibility == ViewStates.Visible) {
				edt = sourceLayoutTelecoil.FindViewById<EditText> (Resource.Id.ProgramEditTextLabel);
				var program = SRRepository.GetCurrentProgram ();
				program.Name = edt.Text;
				edt.Typeface = RCFontManager.Body;

				if (program.ProgramNameLabel == CoreConstants.TELECOIL_ASSIGNED_NAME) {
					SRRepository.SaveSRProgramWithNewName (program);
				}
			}
		}

		/// <summary>
		/// Redraws rows in display mode after saving: program labels come straight from programList
		/// names, with no name lookup as in the initial fill, and source labels are read back from
		/// SourceListManager.
		/// </summary>
		void UpdateView(){
			for (int i = 0; i < programList.Count; i++) {
				var program = programList [i];
				View programLayout = programLayoutList[i];
				TextView txtView = programLayout.FindViewById<TextView> (Resource.Id.ProgramNameLabel);
				txtView.Visibility = ViewStates.Visible;
				txtView.Text = program.Name;
				txtView.Typeface = RCFontManager.Body;
				EditText edt = programLayout.FindViewById<EditText> (Resource.Id.ProgramEditTextLabel);
				edt.Visibility = ViewStates.Invisible;
				edt.Typeface = RCFontManager.Body;
			}

			TextView txtView2;
			EditText edt2;
			if (sourceLayoutA2DP != null && sourceLayoutA2DP.Visibility == ViewStates.Visible) {
				txtView2 = sourceLayoutA2DP.FindViewById<TextView> (Resource.Id.ProgramNameLabel);
				txtView2.Visibility = ViewStates.Visible;
				String sourceName = SourceListManager.GetSourceName (EnumSource.A2DP);
                txtView2.Text = SourceNameLangaugeUtils.GetActualSourceName(sourceName);

				txtView2.Typeface = RCFontManager.Body;

				edt2 = sourceLayoutA2DP.FindViewById<EditText> (Resource.Id.ProgramEditTextLabel);
				edt2.Visibility = ViewStates.Invisible;
				edt2.Typeface = RCFontManager.Body;
			}
			if (sourceLayoutMLX != null && sourceLayoutMLX.Visibility == ViewStates.Visible) {
				txtView2 = sourceLayoutMLX.FindViewById<TextView> (Resource.Id.ProgramNameLabel);
				txtView2.Visibility = ViewStates.Visible;

				String sourceName = SourceListManager.GetSourceName (EnumSource.MLX);

                txtView2.Text = SourceNameLangaugeUtils.GetActualSourceName(sourceName);
                txtView2.Typeface = RCFontManager.Body;
				edt2 = sourceLayoutMLX.FindViewById<EditText> (Resource.Id.ProgramEditTextLabel);
				edt2.Visibility = ViewStates.Invisible;
				edt2.Typeface = RCFontManager.Body;
			}
			if (sourceLayoutLine != null && sourceLayoutLine.Visibility == ViewStates.Visible) {
				txtView2 = sourceLayoutLine.FindViewById<TextView> (Resource.Id.ProgramNameLabel);
				txtView2.Visibility = ViewStates.Visible;

				String sourceName = SourceListManager.GetSourceName (EnumSource.LINE);

                txtView2.Text = SourceNameLangaugeUtils.GetActualSourceName(sourceName);
                txtView2.Typeface = RCFontManager.Body;

				edt2 = sourceLayoutLine.FindViewById<EditText> (Resource.Id.ProgramEditTextLabel);
				edt2.Visibility = ViewStates.Invisible;
				edt2.Typeface = RCFontManager.Body;
			}
			// Transmitter names are looked up by the address shown on the row, because both TR
			// rows share one source type.
			if (sourceLayoutTR1 != null && sourceLayoutTR1.Visibility == ViewStates.Visible) {
				var sourceBtAddr = sourceLayoutTR1.FindViewById<TextView> (Resource.Id.ProgramBTAddress);
				txtView2 = sourceLayoutTR1.FindViewById<TextView> (Resource.Id.ProgramNameLabel);
				txtView2.Visibility = ViewStates.Visible;
				String sourceName = SourceListManager.GetSourceName (EnumSource.TR, sourceBtAddr.Text);

                txtView2.Text = SourceNameLangaugeUtils.GetActualSourceName(sourceName);
				txtView2.Typeface = RCFontManager.Body;

				edt2 = sourceLayoutTR1.FindViewById<EditText> (Resource.Id.ProgramEditTextLabel);
				edt2.Visibility = ViewStates.Invisible;
				edt2.Typeface = RCFontManager.Body;
			}
			if (sourceLayoutTR2 != null && sourceLayoutTR2.Visibility == ViewStates.Visible) {
				var sourceBtAddr = sourceLayoutTR2.FindViewById<TextView> (Resource.Id.ProgramBTAddress);
				txtView2 = sourceLayoutTR2.FindViewById<TextView> (Resource.Id.ProgramNameLabel);
				txtView2.Visibility = ViewStates.Visible;
				String sourceName = SourceListManager.GetSourceName (EnumSource.TR, sourceBtAddr.Text);

                txtView2.Text = SourceNameLangaugeUtils.GetActualSourceName(sourceName);
				txtView2.Typeface = RCFontManager.Body;

				edt2 = sourceLayoutTR2.FindViewById<EditText> (Resource.Id.ProgramEditTextLabel);
				edt2.Visibility = ViewStates.Invisible;
				edt2.Typeface = RCFontManager.Body;
			}
			if (sourceLayoutTelecoil != null && sourceLayoutTelecoil.Visibility == ViewStates.Visible) {
				txtView2 = sourceLayoutTelecoil.FindViewById<TextView> (Resource.Id.ProgramNameLabel);
				txtView2.Visibility = ViewStates.Visible;

				String sourceName = SourceListManager.GetSourceName (EnumSource.TELECOIL);

                txtView2.Text = SourceNameLangaugeUtils.GetActualSourceName(sourceName);
				txtView2.Typeface = RCFontManager.Body;

				edt2 = sourceLayoutTelecoil.FindViewById<EditText> (Resource.Id.ProgramEditTextLabel);
				edt2.Visibility = ViewStates.Invisible;
				edt2.Typeface = RCFontManager.Body;
			}

			// The selection markers were not hidden here, but refreshing them keeps them matching
			// the current program or source.
			CheckSelectedProgram ();
		}

		/// <summary>
		/// Enters edit mode: blocks selection, copies each row's current label into its edit box,
		/// hides labels and markers, and focuses the first program's box with the keyboard open, so
		/// programLayoutList must not be empty.
		/// </summary>
		void EditModeActive ()
		{
			DisableProgramSelection ();

			TextView txtView;
			EditText edt;
			ImageView img;
			foreach (var v in programLayoutList) {
				txtView = v.FindViewById<TextView> (Resource.Id.ProgramNameLabel);
				edt = v.FindViewById<EditText> (Resource.Id.ProgramEditTextLabel);
				img = v.FindViewById<ImageView>(Resource.Id.ProgramSelectedImage);
				txtView.Typeface = RCFontManager.Body;
				edt.Visibility = ViewStates.Visible;
				edt.Text = txtView.Text;
				edt.Typeface = RCFontManager.Body;
				txtView.Visibility = ViewStates.Invisible;
				img.Visibility = ViewStates.Invisible;
				// Tapping anywhere on a program row moves focus into its edit box;
				// EnableProgramSelection removes this handler again.
				v.Touch += EdittextTouchHandler;
			}

			TextView txtView2;
			EditText edt2;
			ImageView img2;
			// Hidden source rows are switched too; their Gone visibility keeps them off screen.
			foreach (var v in sourceLayoutList) {
				txtView2 = v.FindViewById<TextView> (Resource.Id.ProgramNameLabel);
				edt2 = v.FindViewById<EditText> (Resource.Id.ProgramEditTextLabel);
				img2 = v.FindViewById<ImageView>(Resource.Id.ProgramSelectedImage);
				txtView2.Typeface = RCFontManager.Body;
				edt2.Visibility = ViewStates.Visible;
				edt2.Text = txtView2.Text;
				edt2.Typeface = RCFontManager.Body;
				txtView2.Visibility = ViewStates.Invisible;
				img2.Visibility = ViewStates.Invisible;
			}

			actionItemEdit.SetVisible (false);
			actionItemAccept.SetVisible (true);
			actionItemCancel.SetVisible (true);

			var edt1 = programLayoutList [0].FindViewById<EditText> (Resource.Id.ProgramEditTextLabel);
			edt1.Typeface = RCFontManager.Body;
			edt1.RequestFocus ();
			edt1.SetSelection (edt1.Text.Length);
			ShowSoftKeyboard (edt1);
		}

		/// <summary>
		/// Drops any typed changes: the edit boxes are only hidden, and since labels were never
		/// written, the previous names remain visible.
		/// </summary>
		void EditModeCanceled ()
		{
			EnableProgramSelection ();

			TextView txtView;
			EditText edt;
			foreach (var v in programLayoutList) {
				txtView = v.FindViewById<TextView> (Resource.Id.ProgramNameLabel);
				edt = v.FindViewById<EditText> (Resource.Id.ProgramEditTextLabel);
				txtView.Typeface = RCFontManager.Body;
				edt.Visibility = ViewStates.Invisible;
				txtView.Visibility = ViewStates.Visible;
			}

			TextView txtView2;
			EditText edt2;
			foreach (var v in sourceLayoutList) {
				txtView2 = v.FindViewById<TextView> (Resource.Id.ProgramNameLabel);
				edt2 = v.FindViewById<EditText> (Resource.Id.ProgramEditTextLabel);
				txtView2.Typeface = RCFontManager.Body;
				edt2.Visibility = ViewStates.Invisible;
				txtView2.Visibility = ViewStates.Visible;
			}

			CheckSelectedProgram ();

			actionItemCancel.SetVisible (false);
			actionItemAccept.SetVisible (false);
			actionItemEdit.SetVisible (true);

			// Any view in the window works here, because only its window token is used.
			HideSoftKeyboard (programLayoutList[0]);
		}

		/// <summary>
		/// The sender must be a ViewGroup that contains the edit box; the program row layouts are
		/// used that way.
		/// </summary>
		void EdittextTouchHandler (object sender, View.TouchEventArgs e)
		{
			var edt1 = ((ViewGroup)sender).FindViewById<EditText> (Resource.Id.ProgramEditTextLabel);
			edt1.RequestFocus ();
			edt1.SetSelection (edt1.Text.Length);
			ShowSoftKeyboard (edt1);
		}

		/// <summary>
		/// Clears every marker; sourceLayoutList is never null after OnCreate, so the null check
		/// only matters if this runs earlier.
		/// </summary>
		void UnselectAllPrograms ()
		{
			ImageView selectedImage;

			foreach (var v in programLayoutList) {							
				selectedImage = v.FindViewById <ImageView> (Resource.Id.ProgramSelectedImage);
				selectedImage.Visibility = ViewStates.Invisible;
			}

			if (sourceLayoutList != null) {
				foreach (var v in sourceLayoutList) {
					selectedImage = v.FindViewById <ImageView> (Resource.Id.ProgramSelectedImage);
					selectedImage.Visibility = ViewStates.Invisible;
				}
			}
		}

		/// <summary>
		/// Marks one row, in this priority: in Real mode a visible telecoil row wins; otherwise an
		/// active source outside Satellite marks its source row; otherwise the program whose ID
		/// equals the current program's ID is marked.
		/// </summary>
		void CheckSelectedProgram ()
		{
			UnselectAllPrograms ();

			ImageView selectedImage = null;
			if (AppStatus.AppMode == ApplicationMode.Real && sourceLayoutTelecoil != null && sourceLayoutTelecoil.Visibility == ViewStates.Visible) {
				selectedImage = sourceLayoutTelecoil.FindViewById <ImageView> (Resource.Id.ProgramSelectedImage);
				selectedImage.Visibility = ViewStates.Visible;
			} else if (AppStatus.SelectedSource != EnumSource.OFF && AppStatus.AppMode != ApplicationMode.Satellite) {
				if (AppStatus.SelectedSource == EnumSource.LINE) {
					selectedImage = sourceLayoutLine.FindViewById <ImageView> (Resource.Id.ProgramSelectedImage);
				} else if (AppStatus.SelectedSource == EnumSource.MLX) {
					selectedImage = sourceLayoutMLX.FindViewById <ImageView> (Resource.Id.ProgramSelectedImage);
				} else if (AppStatus.SelectedSource == EnumSource.A2DP) {
					selectedImage = sourceLayoutA2DP.FindViewById <ImageView> (Resource.Id.ProgramSelectedImage);
				} else if (AppStatus.SelectedSource == EnumSource.TR) {
					var addText1 = sourceLayoutTR1.FindViewById<TextView> (Resource.Id.ProgramBTAddress);
					var addText2 = sourceLayoutTR2.FindViewById<TextView> (Resource.Id.ProgramBTAddress);
					
					addText1.Typeface = RCFontManager.Body;
					addText2.Typeface = RCFontManager.Body;
					
					if (addText1.Text.Equals (AppStatus.SelectedSourceAddr)) {
						selectedImage = sourceLayoutTR1.FindViewById <ImageView> (Resource.Id.ProgramSelectedImage);
					} else if (addText2.Text.Equals (AppStatus.SelectedSourceAddr)) {
						selectedImage = sourceLayoutTR2.FindViewById <ImageView> (Resource.Id.ProgramSelectedImage);
					}
				}

				if (selectedImage != null) {
					selectedImage.Visibility = ViewStates.Visible;
				}

			} else {
				for (int i = 0; i < programLayoutList.Count; i++) {
					var program = programList [i];
					var programLayout = programLayoutList [i];			
					selectedImage = programLayout.FindViewById<ImageView>(Resource.Id.ProgramSelectedImage);
					int selectedProgramId;
					// The current program is looked up again on each pass; if no program ID
					// matches, no marker is shown.
					if (AppStatus.AppMode == ApplicationMode.Demo) {
						selectedProgramId = SRDemoRepository.GetCurrentProgram ().ID;
					} else {
						selectedProgramId = SRRepository.GetCurrentProgram ().ID;
					}

					if (selectedImage != null) {
						if (program.ID == selectedProgramId) {
							selectedImage.Visibility = ViewStates.Visible;
						} else {
							selectedImage.Visibility = ViewStates.Invisible;
						}
					}
				}
			}
		}

		/// <summary>
		/// Finish after the base call also closes the screen when the base handling does not.
		/// </summary>
		public override void OnBackPressed ()
		{
			base.OnBackPressed ();
			Finish ();
		}

		/// <summary>
		/// The menu handlers set IsEditing before the work so that Bluetooth answers arriving in
		/// between see the new state.
		/// </summary>
		void OnDoneButtonClicked ()
		{
			IsEditing = false;
			ActionBarShowHomeUp ();
			SavePrograms ();
		}

		/// <summary>
		/// The Home/Up button is hidden while editing, so leaving the screen goes through Accept or
		/// Cancel.
		/// </summary>
		void OnEditButtonClicked ()
		{
			IsEditing = true;
			ActionBarHideHomeUp ();
			EditModeActive ();
		}

		void OnCancelButtonClicked ()
		{
			IsEditing = false;
			ActionBarShowHomeUp ();
			EditModeCanceled ();
		}

		void ShowSoftKeyboard (View input)
		{
			InputMethodManager imm = (InputMethodManager)GetSystemService (Context.InputMethodService);
			imm.ShowSoftInput (input, ShowFlags.Implicit);
		}

		void HideSoftKeyboard (View input)
		{
			InputMethodManager imm = (InputMethodManager)GetSystemService (Context.InputMethodService);
			imm.HideSoftInputFromWindow (input.WindowToken, 0);
		}

		/// <summary>
		/// Detaches the same handlers OnResume attached in Real mode, so no events reach this
		/// screen while it is paused.
		/// </summary>
		protected override void OnPause ()
		{
			base.OnPause ();

			if (AppStatus.AppMode == ApplicationMode.Real) {
				DetachFromBTEvents ();
			}
		}

		/// <summary>
		/// ARCModeActive is the base activity's event; the two AnswerParser events carry status and
		/// audio-source answers from the device.
		/// </summary>
		void AttachToBTEvents ()
		{
			ARCModeActive += new ARCModeActiveHandler (ARCModeIsActive);
			AnswerParser.StatusRegister1AnswerReceived += Status1AnswerHandler;
			AnswerParser.AudioSourceAnswer += AudioSourceAnswerHandler;
		}

		void DetachFromBTEvents ()
		{
			ARCModeActive -= new ARCModeActiveHandler (ARCModeIsActive);
			AnswerParser.StatusRegister1AnswerReceived -= Status1AnswerHandler;
			AnswerParser.AudioSourceAnswer -= AudioSourceAnswerHandler;
		}

		/// <summary>
		/// Shows or hides the telecoil row to match whether the current program carries the
		/// telecoil label; the marker is refreshed only outside edit mode.
		/// </summary>
		void Status1AnswerHandler ()
		{
			var program = SRRepository.GetCurrentProgram ();
			if (program.ProgramNameLabel == CoreConstants.TELECOIL_ASSIGNED_NAME) {
				AddTelecoil(program);
			} else {
				RemoveTelecoil();
			}

			if (!IsEditing) {
				CheckSelectedProgram ();
			}
		}

		/// <summary>
		/// The reported source and address are ignored: outside edit mode, the whole source list is
		/// fetched and redrawn.
		/// </summary>
		void AudioSourceAnswerHandler (EnumSource source, string addr)
		{
			if (!IsEditing) {
				AddPluggedSources ();
			}
		}

		/// <summary>
		/// Hides every source row; later calls to AddPluggedSources can make them visible again.
		/// </summary>
		public void ARCModeIsActive ()
		{
			foreach (var v in sourceLayoutList) {
				v.Visibility = ViewStates.Gone;
			}
		}

		/// <summary>
		/// The menu items are identified only by these title strings, which OnOptionsItemSelected
		/// compares, so renaming one title here breaks its action.
		/// </summary>
		public override bool OnCreateOptionsMenu (IMenu menu)
		{
			actionItemCancel = menu.Add (new Java.Lang.String ("Cancel"));
			actionItemAccept = menu.Add (new Java.Lang.String ("Accept"));
			actionItemEdit = menu.Add (new Java.Lang.String ("Edit"));

			MenuItemCompat.SetShowAsAction (actionItemCancel, (int)ShowAsAction.Always);
			MenuItemCompat.SetShowAsAction (actionItemAccept, (int)ShowAsAction.Always);
			MenuItemCompat.SetShowAsAction (actionItemEdit, (int)ShowAsAction.Always);

			actionItemCancel.SetIcon (Resource.Drawable.cancel);
			actionItemAccept.SetIcon (Resource.Drawable.accept);
			actionItemEdit.SetIcon (Resource.Drawable.edit);
			actionItemCancel.SetVisible (false);
			actionItemAccept.SetVisible (false);

			// Renaming is not offered in Demo mode.
			if (AppStatus.AppMode == ApplicationMode.Demo) {
				actionItemEdit.SetVisible (false);
			}

			return true;
		}

		public override bool OnOptionsItemSelected (IMenuItem item)
		{
			// Items with no title, such as the Home/Up button, close the screen; the menu items
			// are told apart by their exact title text.
			if (item.TitleFormatted != null) {
				String action = item.TitleFormatted.ToString ();

				switch (action) {
				case "Cancel":
					OnCancelButtonClicked ();
					break;
				case "Accept":
					OnDoneButtonClicked ();
					break;
				case "Edit":
					OnEditButtonClicked ();
					break;
				}
			} else {
				Finish ();
			}

			return base.OnOptionsItemSelected (item);
		}
	}
}
