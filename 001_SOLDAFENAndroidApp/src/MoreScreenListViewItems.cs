/*
 * Provides the row objects behind a settings-style list view: each class inflates its own layout
 * in GetView and reports a view type, its ListViewItem and a row id through IListRow. The sound
 * balance row ties a SeekBar to three things: status register answers from AnswerParser, the ARC
 * mode event on AppBaseActivity, and, in Fallback mode, the tone player. It converts slider
 * positions to two's-complement bytes and sends them through CommandQueue. The toggle row handles
 * usage statistics, key lock and demo mode. ListViewItemsId and ListViewSections hold the integer
 * row ids and section numbers the rows are looked up by.
 */
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using SOLDAFEN.Core;
using System;
using SOLDAFEN.AndroidApp.ActivityFlow;

namespace SOLDAFEN.AndroidApp
{
	/// <summary>
	/// Shows the sound balance slider and keeps it in step with the device status. Only the most
	/// recently constructed instance is wired to the static status, ARC mode and tone events.
	/// </summary>
	[Activity(Label = "ListRowSoundBalance")]
	public class ListRowSoundBalance : IListRow
	{
		private ListViewItem listItem;
		private Activity context;
		private SeekBar seekBarSoundBalance;
		/// <summary>
		/// True between StartTrackingTouch and the end of StopTrackingTouch; while set, status
		/// answers and redraws leave the thumb alone.
		/// </summary>
		private bool sliding = false;
		/// <summary>
		/// Progress captured when a drag starts, so a rejected drag can put the thumb back.
		/// </summary>
		private int seekBarValue = 0;

		public delegate void SoundBalanceChangeHandler();
		public static event SoundBalanceChangeHandler SoundBalanceChange;

		/// <summary>
		/// Number of upcoming status answers to ignore after a value is sent.
		/// </summary>
		private int Status1UpdateInterval;
		/// <summary>
		/// waitingVolumeValue is the last value the user released on; playedVolumeValue is the last
		/// one actually sent. They differ while a tone is still playing.
		/// </summary>
		private int waitingVolumeValue = 0;
		private int playedVolumeValue = 0;
		private static ListRowSoundBalance activeRow;

		public ListRowSoundBalance(Activity context, ListViewItem listItem)
		{
			this.context = context;
			this.listItem = listItem;

			// Clearing first drops handlers left by earlier rows, so rebuilding the list replaces
			// the subscription instead of stacking a second one.
			AnswerParser.ClearStatusRegister1AnswerHandlers();

			AnswerParser.StatusRegister1AnswerReceived += Status1AnswerHandler;
			// The same holds for the ARC mode event: the row before this one is let go.
			if (activeRow != null)
			{
				AppBaseActivity.ARCModeActive -= activeRow.ARCModeIsActive;
			}
			activeRow = this;
			AppBaseActivity.ARCModeActive += ARCModeIsActive;

			// The tone handler is only needed in Fallback mode, where sends are deferred until a
			// playing tone ends.
			if (AppStatus.AppMode == ApplicationMode.Fallback)
			{
				Player.ClearTonePlayerHandlers();
				Player.TonePlayed += HandleTonePlayed;
			}
		}

		public View GetView(View convertView)
		{
			View view = convertView;
			// convertView is overwritten, so a new layout is inflated on every call and the seek
			// bar handlers are attached to that new view.
			view = context.LayoutInflater.Inflate(Resource.Layout.list_row_soundbalance, null);
			seekBarSoundBalance = view.FindViewById<SeekBar>(Resource.Id.seekbarSB);
			// The maximum is derived from the configured step size plus one via CommandUtils.
			seekBarSoundBalance.Max = CommandUtils.GetMaxSeekBarValue(SRRepository.GetSRConfiguration().SCStepSize + 1);
			seekBarSoundBalance.StopTrackingTouch += (sender, e) =>
			{
				var s = (SeekBar)sender;
				seekBarSoundBalanceStopTrackingTouch(s);
			};
			seekBarSoundBalance.StartTrackingTouch += (sender, e) =>
			{
				var s = (SeekBar)sender;
				seekBarValue = s.Progress;
				this.seekBarSoundBalanceStartTrackingTouch();
			};

			seekBarSoundBalance.ProgressChanged += (sender, e) =>
			{
			};

			var title = view.FindViewById<TextView>(Resource.Id.loudnessTitleTextView);
			title.Typeface = RCFontManager.Body;

			var level = view.FindViewById<TextView>(Resource.Id.loudnessLevelTextView);
			level.Typeface = RCFontManager.Body;

			// Skipping the refresh while dragging keeps a list redraw from snapping the thumb away
			// from the user's finger.
			if (!sliding)
			{
				UpdateSeekBar();
			}

			return view;
		}

		public void ARCModeIsActive()
		{
			// The event can arrive before GetView has created the seek bar.
			if (seekBarSoundBalance != null)
			{
				UpdateSeekBar();
			}
		}

		/// <summary>
		/// Picks the source of the position by mode: the stored program shape in Fallback, the
		/// status register in Normal, and otherwise the bar's own Max passed through
		/// GetProgressValue.
		/// </summary>
		private void UpdateSeekBar()
		{
			int statusValue = 0;
			// This local shadows the field of the same name, so refreshing never disturbs the
			// pre-drag value.
			int seekBarValue = 0;
			if (AppStatus.AppMode == ApplicationMode.Fallback)
			{
				seekBarValue = CommandUtils.SCStepSizedValueToSeekBarValue(SRStateManager.currentProgram.SoundControlShape);
			}
			else if (AppStatus.AppMode == ApplicationMode.Normal)
			{
				statusValue = GetProgressValue((byte)SRRepository.GetSRStatus().SBInCurrentProgram);
				seekBarValue = CommandUtils.SCStepSizedValueToSeekBarValue(statusValue);
			}
			else
			{
				statusValue = GetProgressValue((byte)seekBarSoundBalance.Max);
				seekBarValue = CommandUtils.SCStepSizedValueToSeekBarValue(statusValue);
			}

			seekBarSoundBalance.Progress = seekBarValue;

			// SoundBalanceChange is raised only when the Progress read back differs from the value
			// just assigned.
			if (seekBarSoundBalance.Progress != seekBarValue && (SoundBalanceChange != null))
			{
				SoundBalanceChange();
			}
		}

		/// <summary>
		/// Runs when a tone finishes; it sends the position the user released on during the tone,
		/// unless that value has already been sent.
		/// </summary>
		private void HandleTonePlayed()
		{
			if (waitingVolumeValue != playedVolumeValue)
			{
				SendSBValue(waitingVolumeValue);
			}

		}

		private async void SendSBValue(int value)
		{
			// Recorded before the send so HandleTonePlayed treats this value as already sent.
			playedVolumeValue = value;
			var stepSizedSoundBalance = GetStepSizedSBValue(value);
			var tc = GetTCValue(stepSizedSoundBalance);
			// The command is built and enqueued on a worker task; the Fallback save below runs
			// only after that task completes.
			await Task.Factory.StartNew(() =>
			{
				BaseCommand cmd = new SetSoundBalanceCommand(AppStatus.PairedHISide, EnumAck.Ack, tc);
				CommandQueue.EnqueueCommand(ref cmd);
			});

			if (AppStatus.AppMode == ApplicationMode.Fallback)
			{
				var program = SRStateManager.currentProgram;
				program.SoundControlShape = stepSizedSoundBalance;
				SRRepository.SaveSRProgramWithVolumeLevelForFallbackMode(program);
			}
		}


		public int GetViewType()
		{
			return (int)ListViewItemType.WithSoundBalance;
		}
		public int GetItemId()
		{
			return ListViewItemsId.MoreScreen.SounBalance;
		}
		private int GetStepSizedSBValue(int value)
		{
			return CommandUtils.SCSeekBarValueToStepSizedValue(value);
		}

		private void seekBarSoundBalanceStartTrackingTouch()
		{
			sliding = true;
		}

		/// <summary>
		/// In Fallback mode with a headset connected, the drag is undone: the pre-drag position is
		/// restored and nothing is sent. Demo mode sends nothing.
		/// </summary>
		private void seekBarSoundBalanceStopTrackingTouch(SeekBar seekBar)
		{
			if ((AppStatus.AppMode == ApplicationMode.Fallback) && (AppBaseActivity.IsHeadsetConnected()))
			{
				ShowHeadsetAlert();
				seekBarSoundBalance.Progress = seekBarValue;
				sliding = false;
				return;
			}

			if (AppStatus.AppMode == ApplicationMode.Fallback)
			{
				VolumeManager.ShowVolumeDialog(context);
			}

			if (AppStatus.AppMode != ApplicationMode.Demo)
			{
				var value = seekBar.Progress;
				waitingVolumeValue = value;

				// Wait for the tone to complete; the tone played event sends the latest value stored in waitingVolumeValue.
				if (Player.IsPlaying)
				{
					return;
				}

				SendSBValue(value);

				// Ignores the next two status answers so a reply that predates this send cannot
				// move the thumb back. The third answer then refreshes the bar.
				SetStatus1UpdateInterval();
			}

			sliding = false;
		}

		private void ShowHeadsetAlert()
		{
			// The OK button only dismisses the dialog.
			AlertDialog.Builder messageAlert = new AlertDialog.Builder (context).SetPositiveButton (context.Resources.GetString(Resource.String.alert_button_ok), delegate (object sender, DialogClickEventArgs args) {
				return;
			}).SetMessage (context.Resources.GetString (Resource.String.vc_msg_another_device_online)).SetTitle (context.Resources.GetString (Resource.String.vc_msg_information));

			messageAlert.Show ();
		}

		/// <summary>
		/// Maps a step-sized value to a signed offset and encodes it as a two's-complement byte.
		/// Shape 5 uses MaxSBLevel - 8 - value. Any other shape uses value + 7 - MaxSBLevel, so
		/// value = MaxSBLevel - 7 gives 0, and one step higher gives 1.
		/// </summary>
		private byte GetTCValue(int value)
		{
			var zeroBasedValue = 0;
			var currentShapeIndex = 5;

			// The shape is always read from SRRepository here, even in Demo mode.
			if (SRRepository.GetCurrentProgram().SoundControlShape == currentShapeIndex)
			{
				zeroBasedValue = CoreConstants.MaxSBLevel - 8 - value;
			}
			else
			{
				zeroBasedValue = value + 7 - CoreConstants.MaxSBLevel;
			}

			return CommandUtils.GetTwosComplement(zeroBasedValue);
		}

		/// <summary>
		/// Inverse of GetTCValue: the byte is decoded from two's complement, then the offset is
		/// undone. For shape 5, MaxSBLevel - 8 - p maps back onto itself. Otherwise p - 7 +
		/// MaxSBLevel undoes value + 7 - MaxSBLevel, so p = 0 gives MaxSBLevel - 7.
		/// </summary>
		private int GetProgressValue(byte tc)
		{
			var zeroBasedValue = 0;
			var progressValue =  CommandUtils.GetTwosComplementRollBack(tc);
			var currentShapeIndex = 5;

			var programShape = 0;
			// Demo mode reads the shape from the demo repository so the bar works without a
			// device.
			if (AppStatus.AppMode == ApplicationMode.Demo)
			{
				programShape = SRDemoRepository.GetCurrentProgram().SoundControlShape;
			}
			else
			{
				programShape = SRRepository.GetCurrentProgram().SoundControlShape;
			}

			if (programShape == currentShapeIndex)
			{
				zeroBasedValue = CoreConstants.MaxSBLevel - 8 - progressValue;
			}
			else
			{
				zeroBasedValue = progressValue - 7 + CoreConstants.MaxSBLevel;
			}

			return zeroBasedValue;
		}

		public ListViewItem GetItem()
		{
			return listItem;
		}

		private void SetStatus1UpdateInterval()
		{
			Status1UpdateInterval = 2;
		}

		/// <summary>
		/// Answers that arrive while dragging or during the ignore window only decrement the
		/// counter. Example: after a send sets 2, answers one and two bring it to 1 and 0, and
		/// answer three refreshes the bar.
		/// </summary>
		public void Status1AnswerHandler()
		{
			if ((Status1UpdateInterval <= 0) && (sliding == false))
			{
				if (seekBarSoundBalance != null)
				{
					UpdateSeekBar();
				}
			}
			else
			{
				Status1UpdateInterval--;
			}
		}
	}


	/// <summary>
	/// Plain navigation row showing the item's text next to an arrow.
	/// </summary>
	internal class ListRowArrow : IListRow
	{

		private ListViewItem _listItem;
		private Activity context;

		public ListRowArrow(Activity context, ListViewItem listItem)
		{
			this.context = context;
			_listItem = listItem;
		}

		public View GetView(View convertView)
		{
			// A new layout is inflated on every call and convertView is not reused; the same holds
			// for the other row classes below.
			View view = context.LayoutInflater.Inflate(Resource.Layout.list_row_arrow, null);
			view.FindViewById<TextView>(Resource.Id.arrowListCellTextView).Text = _listItem.ItemText;
			view.FindViewById<TextView>(Resource.Id.arrowListCellTextView).Typeface = RCFontManager.Body;
			return view;
		}

		public int GetViewType()
		{
			return (int)ListViewItemType.WithArrow;
		}

		public ListViewItem GetItem()
		{
			return _listItem;
		}

		public int GetItemId()
		{
			return _listItem.RowId;
		}
	}

	/// <summary>
	/// Same as ListRowArrow, with the item's ImageId set as an icon.
	/// </summary>
	internal class ListRowImageArrow : IListRow
	{

		private ListViewItem _listItem;
		private Activity context;

		public ListRowImageArrow(Activity context, ListViewItem listItem)
		{
			this.context = context;
			_listItem = listItem;
		}

		public View GetView(View convertView)
		{
			View view = context.LayoutInflater.Inflate(Resource.Layout.list_row_image_arrow, null);
			view.FindViewById<TextView>(Resource.Id.arrowListCellTextView).Text = _listItem.ItemText;
			view.FindViewById<TextView>(Resource.Id.arrowListCellTextView).Typeface = RCFontManager.Body;
			view.FindViewById<ImageView>(Resource.Id.imageArrowListCellIconImageView).SetImageResource(_listItem.ImageId);
			return view;
		}

		public int GetViewType()
		{
			return (int)ListViewItemType.WithImageAndArrow;
		}

		public ListViewItem GetItem()
		{
			return _listItem;
		}

		public int GetItemId()
		{
			return _listItem.RowId;
		}
	}


	/// <summary>
	/// Switch row whose behaviour depends on RowId. Rows other than usage statistics, key lock and
	/// demo mode get a switch with no handler.
	/// </summary>
	public class ListRowToggle : IListRow
	{

		private ListViewItem _listItem;
		private Activity context;
		private CompoundButton toggleButton;

		public delegate void ExitDemoModeHandler();
		public delegate void DemoModeActiveHandler();

		/// <summary>
		/// Static events, so listeners are shared by every toggle row; each is checked for null
		/// before it is raised.
		/// </summary>
		public static event ExitDemoModeHandler ExitDemoMode;
		public static event DemoModeActiveHandler DemoModeActive;

		public ListRowToggle(Activity context, ListViewItem listItem)
		{
			this.context = context;
			_listItem = listItem;
		}

		public View GetView(View convertView)
		{
			View view = context.LayoutInflater.Inflate(Resource.Layout.list_row_toggle, null);

			view.FindViewById<TextView>(Resource.Id.toggleListCellTextView).Text = _listItem.ItemText;
			view.FindViewById<TextView>(Resource.Id.toggleListCellTextView).Typeface = RCFontManager.Body;

			this.toggleButton = view.FindViewById<CompoundButton>(Resource.Id.toggleListCellCompountButton);

			if (_listItem.RowId == ListViewItemsId.MoreScreen.UsageStatistics)
			{
				toggleButton.Checked = AppConfigurationManager.IsUsageStatisticsEnabled;
				toggleButton.CheckedChange += (o, e) =>
				{
					var toggleButton = (CompoundButton)o;
					AppConfigurationManager.IsUsageStatisticsEnabled = toggleButton.Checked;
				};
			}
			else if (_listItem.RowId == ListViewItemsId.MoreScreen.KeyLock)
			{
				toggleButton.Checked = AppConfigurationManager.IsKeyLockOn;

				toggleButton.CheckedChange += KeyLockCheckedChangeListener;
			}
			else if (_listItem.RowId == ListViewItemsId.MoreScreen.DemoMode)
			{
				// The handler is chosen from the mode at inflate time. In demo mode only
				// unchecking does anything, and it raises ExitDemoMode. Otherwise only checking
				// does anything, and it raises DemoModeActive.
				if (AppStatus.AppMode == ApplicationMode.Demo)
				{
					toggleButton.Checked = true;

					toggleButton.CheckedChange += (o, e) =>
					{
						var toggleButton = (CompoundButton)o;
						if (!toggleButton.Checked && (ExitDemoMode != null))
						{
							ExitDemoMode();
						}
					};
				}
				else
				{
					toggleButton.Checked = false;

					toggleButton.CheckedChange += (o, e) =>
					{
						var toggleButton = (CompoundButton)o;
						if (toggleButton.Checked && (DemoModeActive != null))
						{
							DemoModeActive();
						}
					};
				}
			}

			return view;
		}

		/// <summary>
		/// Routes the new switch state to the enable or disable command.
		/// </summary>
		private void KeyLockCheckedChangeListener(object o, CompoundButton.CheckedChangeEventArgs e)
		{
			var btn = (CompoundButton)o;

			if (btn.Checked)
			{
				EnableKeyLock(btn);
			}
			else
			{
				DisableKeyLock(btn);
			}
		}

		/// <summary>
		/// Sends the command on a worker task and reads cmd.Response right after EnqueueCommand
		/// returns. A response of "LOCK" stores locked; any other response stores unlocked.
		/// </summary>
		private async void EnableKeyLock(CompoundButton btn)
		{
			BaseCommand cmd = null;
			await Task.Factory.StartNew(() =>
			{
				cmd = new EnableKeyLockCommand();
				CommandQueue.EnqueueCommand(ref cmd);

				if (cmd.Response == "LOCK")
				{
					AppConfigurationManager.IsKeyLockOn = true;
				}
				else
				{
					AppConfigurationManager.IsKeyLockOn = false;
				}
			});

			// The listener is detached while the switch is set to the stored state, so correcting
			// the switch does not send another command. If the device did not lock, the switch
			// flips back off.
			btn.CheckedChange -= KeyLockCheckedChangeListener;
			btn.Checked = AppConfigurationManager.IsKeyLockOn;
			btn.CheckedChange += KeyLockCheckedChangeListener;
		}


		/// <summary>
		/// Mirror of EnableKeyLock. The stored state is still decided by whether the response is
		/// "LOCK", so a failed unlock turns the switch back on.
		/// </summary>
		private async void DisableKeyLock(CompoundButton btn)
		{
			BaseCommand cmd = null;
			await Task.Factory.StartNew(() =>
			{
				cmd = new DisableKeyLockCommand();
				CommandQueue.EnqueueCommand(ref cmd);

				if (cmd.Response == "LOCK")
				{
					AppConfigurationManager.IsKeyLockOn = true;
				}
				else
				{
					AppConfigurationManager.IsKeyLockOn = false;
				}
			});

			btn.CheckedChange -= KeyLockCheckedChangeListener;
			btn.Checked = AppConfigurationManager.IsKeyLockOn;
			btn.CheckedChange += KeyLockCheckedChangeListener;
		}



		public int GetViewType()
		{
			return (int)ListViewItemType.WithToggle;
		}

		public ListViewItem GetItem()
		{
			return _listItem;
		}

		public int GetItemId()
		{
			return _listItem.RowId;
		}
	}

	/// <summary>
	/// Row with a left label and an optional right-hand value.
	/// </summary>
	public class ListRowTwoText : IListRow
	{

		private ListViewItem _listItem;
		private Activity context;

		public ListRowTwoText(Activity context, ListViewItem listItem)
		{
			this.context = context;
			_listItem = listItem;
		}

		public View GetView(View convertView)
		{
			View view = context.LayoutInflater.Inflate(Resource.Layout.list_row_two_text, null);
			view.FindViewById<TextView>(Resource.Id.twoTextListCellLeftTextView).Text = _listItem.ItemText;
			view.FindViewById<TextView>(Resource.Id.twoTextListCellLeftTextView).Typeface = RCFontManager.Body;

			// When RightText is null, the right view keeps whatever text and style the layout
			// gives it.
			if (_listItem.RightText != null)
			{
				view.FindViewById<TextView>(Resource.Id.twoTextListCellRightTextView).Text = _listItem.RightText;
				view.FindViewById<TextView>(Resource.Id.twoTextListCellRightTextView).Typeface = RCFontManager.Body;

				// Only the ARC mode row colours its value.
				if (_listItem.RowId == ListViewItemsId.MoreScreen.ARCMode)
				{
					view.FindViewById<TextView>(Resource.Id.twoTextListCellRightTextView).SetTextColor(context.Resources.GetColor(Resource.Color.blue_text));
				}
			}

			return view;
		}

		public int GetViewType()
		{
			return (int)ListViewItemType.WithTwoText;
		}

		public ListViewItem GetItem()
		{
			return _listItem;
		}

		public int GetItemId()
		{
			return _listItem.RowId;
		}
	}

	/// <summary>
	/// Row ids. MoreScreen uses 1–18 and SystemInfoScreen 19–24, so no id is shared between the two
	/// screens. SounBalance is the id the sound balance row reports.
	/// </summary>
	public class ListViewItemsId
	{
		public static class MoreScreen
		{
			public const int HeaderSoundBalance = 1;
			public const int SounBalance = 2;
			public const int LeftHIBatteryStatus = 3;
			public const int RightHIBatteryStatus = 4;
			public const int SmartRelayBatteryStatus = 5;
			public const int KeyLock = 6;
			public const int ARCMode = 7;
			public const int SoundSettings = 8;
			public const int TekTransmitters = 9;
			public const int Setup = 10;
			public const int Language = 11;
			public const int RateApp = 12;
			public const int UsageStatistics = 13;
			public const int FooterUsageStatistics = 14;
			public const int Help = 15;
			public const int Imprint = 16;
			public const int Version = 17;
			public const int DemoMode = 18;
		}

		public static class SystemInfoScreen
		{
			public const int HeaderHardware = 19;
			public const int FWInfo = 20;
			public const int SWInfo = 21;
			public const int HWInfo = 22;
			public const int HeaderSoftware = 23;
			public const int AppVersion = 24;
		}

		/// <summary>
		/// Id 0, distinct from every other row id.
		/// </summary>
		public const int SeperatorSection = 0;
	}

	/// <summary>
	/// Section numbers for grouping rows. MoreScreen sections are 1–5 and SystemInfoScreen sections
	/// are 6–7.
	/// </summary>
	public class ListViewSections
	{
		/// <summary>
		/// Never assigned, so it keeps the int default of 0, below every other section number.
		/// </summary>
		public static readonly int Default;

		public static class MoreScreen
		{
			public static readonly int SoundBalance = 1;
			public static readonly int BatteryStatus = 2;
			public static readonly int Settings = 3;
			public static readonly int About = 4;
			public static readonly int DemoMode = 5;
		}

		public static class SystemInfoScreen
		{
			public static readonly int Hardware = 6;
			public static readonly int Software = 7;
		}
	}
}
