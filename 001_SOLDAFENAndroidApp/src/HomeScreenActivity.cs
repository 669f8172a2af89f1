/*
 * Runs the home screen of an Android app that controls a paired device through queued Bluetooth
 * commands. The screen shows the active program or audio source, the volume and tinnitus masker
 * sliders, a side look indicator, mute controls and a status notification icon. OnCreate looks up
 * the views and, in audio mode, starts periodic status requests, creates two 300 ms slider timers
 * and schedules a first read of values three seconds later. OnResume subscribes to parser and
 * status events, and OnPause unsubscribes from them. Status answers refresh the sliders and the
 * layout unless the user is dragging or a recent send set a short skip counter. Slider and button
 * changes turn inverted seek bar positions into step-sized values and enqueue set commands on
 * background tasks, while UpdateUILayout chooses the visible blocks and their weights.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using System.Threading.Tasks;
using SOLDAFEN.Core;
using System.Timers;


namespace SOLDAFEN.AndroidApp
{
    /// <summary>
    /// Keeps the screen in portrait and declares KeyboardHidden as handled by the activity, so that
    /// configuration change does not recreate it and restart the status polling set up in OnCreate.
    /// </summary>
    [Activity(Label = "HomeScreenActivity", 
        Theme = "@style/Theme.Default", 
        ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, 
        ConfigurationChanges = Android.Content.PM.ConfigChanges.KeyboardHidden)]
    public class HomeScreenActivity : AppBaseActivity
    {
        /// <summary>
        /// Request code passed when opening the program select screen; OnActivityResult only acts
        /// on results that carry this code.
        /// </summary>
        private const int REQ_PROGRAM_SOURCE_SELECT = 16;

        /// <summary>
        /// Set true when a slider drag starts and false when it ends through the stop-tracking
        /// path. While it is true, Status1AnswerHandler leaves the seek bars and layout alone, so
        /// incoming status does not move a slider under the user's finger.
        /// </summary>
        private bool sliding = false;
        /// <summary>
        /// Number of status register 1 answers to skip before the screen refreshes again.
        /// SetStatus1UpdateInterval sets it to 2 after each send; answers then count it 2→1→0, and
        /// the third answer refreshes. Without it, a status reply that still carries the old value
        /// could snap the slider back.
        /// </summary>
        private int Status1UpdateInterval;

        /// <summary>
        /// Created only in audio mode, so they stay null in other modes and every Start/Stop call
        /// checks for null. While a slider is dragged, each tick sends the slider's current
        /// position, so the device follows the drag before the finger is lifted.
        /// </summary>
        private System.Timers.Timer timerVolumeSlider;
        private System.Timers.Timer timerTinnitusSlider;

        private LinearLayout layoutVolumeControl;
        private SeekBar seekBarVolume;

        private LinearLayout layoutProgramSelect;
        private ImageView imgViewSelectedProgram;

        private ImageView imgViewVolumeUp;
        private ImageView imgViewVolumeDown;
        private ImageView imgViewTinnitusDown;
        private ImageView imgViewTinnitusUp;

        private LinearLayout layoutTinnitus;
        private SeekBar seekBarTinnitusMasker;
        private TextView txtSelectedProgram;
        private TextView txtTinnitusMasker;
        private TextView txtSpatialConfigurator;
        private TextView txtMuteMic;

        private Switch toggleMicMute;
        private LinearLayout layoutSideLook;
        private LinearLayout layoutMicMute;
        private ImageView btnSideLookDirection;

        private LinearLayout layoutBottomMenu;
        private ImageView btnVolumeMute;
        private ImageView imgMoreMenu;
        private ImageView imgNotification;

        private View blockSeparatorTinnitus;
        private View blockSeparatorSideLook;
        private View lineSeparatorTinnitus;
		private View lineSeparatorMicrophoneMuteSeparator;
        private View separatorProgram;

        /// <summary>
        /// The waiting fields hold the last step value the user released on; the played fields hold
        /// the last value actually sent. HandleTonePlayed compares each pair to decide whether a
        /// released value still has to be sent.
        /// </summary>
        private int waitingVolumeValue;
        private int playedVolumeValue;
        private int waitingTinnitusValue;
        private int playedTinnitusValue;
        /// <summary>
        /// Refreshed from the repository in OnCreate (audio mode) and on every OnResume.
        /// UpdateUIWithProgram uses it to find a program by index, and IsFirstUniversal uses its
        /// first entry.
        /// </summary>
        private IList<SRProgram> programList;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
			// Clears the setup flag once the home screen is reached.
			AppStatus.IsSetupRunning = false;

            SupportActionBar.Hide();

            SetContentView(Resource.Layout.HomeScreen);
            // Views have to be looked up here, before the steps below use them. The lookup also
            // sets the seek bar maximums from the stored configuration.
            InitializeUIElements();

            RateApplicationManager.DisplayRateTheAppPopup(this); 

            if (AppStatus.AppMode == ApplicationMode.AUDIOMODE)
            {
                AppConfigurationManager.LastPairedHISide = AppStatus.PairedHISide;//neded to support roaming between HI sides

                SRRepository.Information.BatteryStatus = 50;

                programList = SRRepository.GetAllAvailablePrograms();

                // Starts the shared periodic status requests. Their answers reach this screen
                // through the AnswerParser events that OnResume attaches, and OnDestroy stops the
                // requests.
                StartPeriodicStatus();
                // The progress indicator stays up until ReadHomeScreenValues dismisses it. The
                // Handler is created on the UI thread in OnCreate, so the delayed callback three
                // seconds later also runs on the UI thread and may touch views.
                ProgressIndicator.Show(this);
                var handler = new Android.OS.Handler();
                handler.PostDelayed(() => { ReadHomeScreenValues(); }, 3000);

                // Both timers tick every 300 ms, and their Elapsed handlers are the timer
                // overloads of the send methods. The timers are only started on a drag-start in
                // audio mode and stopped in the stop-tracking methods.
                timerVolumeSlider = new System.Timers.Timer();
                timerTinnitusSlider = new System.Timers.Timer();

                timerVolumeSlider.Interval = 300;
                timerVolumeSlider.Elapsed += new ElapsedEventHandler(SendVolumeSeekBarValue);

                timerTinnitusSlider.Interval = 300;
                timerTinnitusSlider.Elapsed += new ElapsedEventHandler(SendTinnitusMaskerSeekBarValue);

                AppConfigurationManager.IsSRPairedOnce = true;
            }

            // Runs in every mode, not just audio mode.
            BTCommandSender.CreateAcousticalCommands();
        }

        protected override void OnResume()
        {
            base.OnResume();

            // label5 is the same view that InitializeUIElements stored as txtSpatialConfigurator;
            // here it gets the program select title text.
            TextView txtTitle = FindViewById<TextView>(Resource.Id.label5);
            txtTitle.Text = Resources.GetString(Resource.String.title_program_select);
            txtTitle.Typeface = RCFontManager.Body;

            // Subscribed on each resume and removed in OnPause, so a paused screen gets no tone
            // events and the handler is never attached twice.
            Player.TonePlayed += HandleTonePlayed;

			// The language helpers need a context before UpdateUIWithProgram and
			// UpdateUIWithSource below turn program and source names into display text.
			ProgramNameLangaugeUtils.setContext(Android.App.Application.Context);
				SourceNameLangaugeUtils.setContext(Android.App.Application.Context);

            // Shown by default on every resume; CheckSpatialConfigurator at the end of this method
            // hides it again in DEMOMODEDEVICE.
            btnSideLookDirection.Visibility = ViewStates.Visible;

            // Outside audio mode no status answers arrive, so the current selection is drawn
            // directly from AppStatus. In audio mode the drawing is left to status answers and
            // ReadHomeScreenValues.
            if (AppStatus.AppMode != ApplicationMode.AUDIOMODE)
            {
                DetachFromBTEvents();
                if (AppStatus.SelectedSource == EnumSource.PROGRAM)
                {
                    UpdateUIWithProgram();//custom look
                }
                else
                {
                    UpdateUIWithSource(AppStatus.SelectedSource, AppStatus.SelectedSourceAddr);
                }
            }

            if (AppStatus.AppMode == ApplicationMode.AUDIOMODE)
            {
                // Reports the connected device configuration to the usage tracker once per resume
                // in audio mode, collecting each value from TrackingInfo.
                SRConfiguration SRConfigAtConnTime = SRRepository.GetSRConfiguration();

				String feature = " ";
				feature = "Connexx";
				OmnitureTracker.TrackInitialDeviceConfiguration (feature, TrackingInfo.GetHIBrandName (), TrackingInfo.GetHIDeviceType (), TrackingInfo.GetHISupportedPlatform (), TrackingInfo.GetHIFWVersion (), TrackingInfo.GetSRBrandName (), TrackingInfo.GetSRFWVersion (), TrackingInfo.GetSRActiveProgramsCount (), TrackingInfo.GetHIWirelessAddress (), TrackingInfo.GetHIMonauralBinaural (), TrackingInfo.GetHIDeviceName (), TrackingInfo.GetSRActivePrograms (), TrackingInfo.GetSRDeviceType (), TrackingInfo.GetSRSupportedPlatform (), TrackingInfo.GetSRHWVersion (), TrackingInfo.GetSRSelectablePrograms (), TrackingInfo.GetSRTCoil (), TrackingInfo.GetSRMLXFM (), TrackingInfo.GetSRLineIn (), TrackingInfo.GetSRPhoneProgram (), TrackingInfo.GetSRWirelessAddressCount () );
            }

            // Reloaded before the events are attached, so handlers that fire afterwards see the
            // current program list.
            programList = SRRepository.GetAllAvailablePrograms();
            if (AppStatus.AppMode == ApplicationMode.AUDIOMODE)
            {
                AttachToBTEvents();
            }

            // Draws the side look icon and the notification icon from cached status right away,
            // before new answers arrive.
            UpdateSideLookDirection();
            UpdateNotification();

            // label3 is the same view that InitializeUIElements stored as txtTinnitusMasker; its
            // text is replaced here with the app title string.
            TextView txtBottom = (TextView)FindViewById(Resource.Id.label3);
            txtBottom.Text = Resources.GetString(Resource.String.app_title);

            // Called last so that its DEMOMODEDEVICE layout replaces whatever the steps above
            // produced.
            CheckSpatialConfigurator();
        }



        protected override void OnRestart()
        {
            base.OnRestart();
        }


        protected override void OnPause()
        {
            base.OnPause();
            // Detaches in every mode. Removing a handler that was never added is harmless for C#
            // events, so the unconditional call is fine outside audio mode.
            DetachFromBTEvents();
            ProgressIndicator.Dismiss();

            Player.TonePlayed -= HandleTonePlayed;

            // In demo product mode the current program comes from the demo repository, and the
            // tinnitus level and mic mute state are reported with the "demo" tag. The connected
            // branch below uses the live repository and the "connected" tag.
            if (AppStatus.AppMode == ApplicationMode.DEMOPRODUCTMODE)
            {
                SRProgram progInUse = SRDemoRepository.GetCurrentProgram();
                if (progInUse.IsVCAvailable == true)
                {
                    int prevValue = GetStepSizedVolumeValue(seekBarVolume.Max, seekBarVolume.Progress);
                }
                // The inverted slider position is turned back into a step value before being
                // reported, in the same way the value is built when it is sent.
                if (progInUse.IsTinMaskerVCEnabled == true)
                {
                    int TinitusValue = GetStepSizedTinnitusVolumeValue(seekBarTinnitusMasker.Max, seekBarTinnitusMasker.Progress);
                    OmnitureTracker.TrackTinnitusTherapyLevel(TinitusValue.ToString(), "demo");
                }

                // Mic mute is reported only while an audio source, not a program, is selected,
                // because the mute switch is only offered for sources. Demo mode reads the switch;
                // audio mode reads the stored flag.
                if (AppStatus.SelectedSource != EnumSource.PROGRAM)
                {
                	if (toggleMicMute.Checked)
                	{
						OmnitureTracker.TrackMicMute("mutemic_on", "demo");  
                	}
                	else
                	{
						OmnitureTracker.TrackMicMute("mutemic_off", "demo");  
                	}
                }
            }
            else
            {
                SRProgram progInUse = SRRepository.GetCurrentProgram();
                if (progInUse.IsVCAvailable == true)
                {
                    int prevValue = GetStepSizedVolumeValue(seekBarVolume.Max, seekBarVolume.Progress);
                }
                if (progInUse.IsTinMaskerVCEnabled == true)
                {
                    int TinitusValue = GetStepSizedTinnitusVolumeValue(seekBarTinnitusMasker.Max, seekBarTinnitusMasker.Progress);
                    OmnitureTracker.TrackTinnitusTherapyLevel(TinitusValue.ToString(), "connected");
                }
            }

            if (AppStatus.AppMode == ApplicationMode.AUDIOMODE)
            {
	            if (AppStatus.SelectedSource != EnumSource.PROGRAM)
	            {
					if (AppConfigurationManager.IsMicMuted)
					{
						OmnitureTracker.TrackMicMute("mutemic_on", "connected");
					}
					else
					{
						OmnitureTracker.TrackMicMute("mutemic_off", "connected");
					}
	            }
            }
        }
        /// <summary>
        /// Runs after the player finishes a tone. It sends a released volume value that was held
        /// back while the tone played; otherwise it sends a pending tinnitus value. At most one
        /// value goes per tone, and volume comes first. Each send sets its played field equal to
        /// its waiting field, so the next tone event finds nothing left to send.
        /// </summary>
        private void HandleTonePlayed()
        {
            if (waitingVolumeValue != playedVolumeValue)
            {
                SendVolumeSeekBarValue(waitingVolumeValue);
            }
            else if (waitingTinnitusValue != playedTinnitusValue)
            {
                SendTinnitusMaskerSeekBarValue(waitingTinnitusValue);
            }
        }

        /// <summary>
        /// Starts the periodic requests kept by the base class; OnDestroy's StopAllRequests ends
        /// them.
        /// </summary>
        private void StartPeriodicStatus()
        {
            AppBaseActivity.StartAllRequests();
        }

        /// <summary>
        /// Asks the device whether the neck loop is plugged in. It runs on a background task and
        /// reads the response after enqueueing. Because this is an async void started on the UI
        /// thread, the code after await runs back on the UI thread, and LYRDUnplugged is called
        /// only for the exact response "UNPLUGGED".
        /// </summary>
        async private void CheckNeckLoop()
        {
            // A command that is dropped or sets no response leaves it null, which does not match "UNPLUGGED".
            string response = "";
            await Task.Factory.StartNew(() =>
            {
                BaseCommand cmd = new GetLYRDPluggedStateCommand();
                CommandQueue.EnqueueCommand(ref cmd);
                response = cmd.Response;
            });

            if (response == "UNPLUGGED")
            {

                LYRDUnplugged();
            }
        }


        /// <summary>
        /// Every handler attached here has a matching removal in DetachFromBTEvents, and the two
        /// methods must be changed together. Audio source handlers are cleared before this screen's
        /// handler is added, so repeated resumes do not leave several copies of it on the parser.
        /// </summary>
        private void AttachToBTEvents()
        {
            AnswerParser.StatusRegister1AnswerReceived += Status1AnswerHandler;
            AnswerParser.StatusRegister2AnswerReceived += Status2AnswerHandler;
            AnswerParser.MicMuteStatusReceived += StatusMicMuteHandler;
            AnswerParser.ClearAudioSourceAnswerHandlers();
            AnswerParser.AudioSourceAnswer += AudioSourceAnswerHandler;

            AppBaseActivity.ARCModeActive += ARCModeIsActive;
            PeriodicStatusRequest.HIDisconnected += HIDisconnected;
        }

        /// <summary>
        /// Undoes AttachToBTEvents; it is called from OnPause and from OnResume outside audio mode.
        /// </summary>
        private void DetachFromBTEvents()
        {
            AnswerParser.StatusRegister1AnswerReceived -= Status1AnswerHandler;
            AnswerParser.StatusRegister2AnswerReceived -= Status2AnswerHandler;
            AnswerParser.MicMuteStatusReceived -= StatusMicMuteHandler;

            AppBaseActivity.ARCModeActive -= ARCModeIsActive;
            PeriodicStatusRequest.HIDisconnected -= HIDisconnected;
            AnswerParser.AudioSourceAnswer -= AudioSourceAnswerHandler;
        }



        /// <summary>
        /// Keeps the mic mute switch in line with the stored mute flag each time the device reports
        /// its mute state.
        /// </summary>
        private void StatusMicMuteHandler()
        {
            UpdateMicMuteButtonState();
        }

        /// <summary>
        /// The mute button is updated on every answer. The seek bars and the program or source
        /// layout are refreshed only when no drag is in progress and the skip counter has reached
        /// zero; otherwise the counter counts down. The notification icon is updated on every
        /// answer either way.
        /// </summary>
        private void Status1AnswerHandler()
        {
            UpdateMuteStatus();

            if ((Status1UpdateInterval <= 0) && (sliding == false))
            {
                UpdateSeekBars();

                SRProgram programInUse;
                programInUse = SRRepository.GetCurrentProgram();
                if (AppStatus.SelectedSource == EnumSource.PROGRAM)
                {
                    if (AppConfigurationManager.IsMicMuted)
                    {
                        programInUse = SRRepository.GetCurrentProgram();
                    }

                    // Rebuilds the layout from the device's current program, so a program change
                    // made on the device itself shows up here.
                    UpdateUIWithProgram();//custom look
                }
                else
                {
                    UpdateUIWithSource(AppStatus.SelectedSource, AppStatus.SelectedSourceAddr);
                }
            }
            else
            {
                Status1UpdateInterval--;
            }

            UpdateNotification();
        }

        /// <summary>
        /// Picks the pressed or normal mute drawable from the shared muted flag;
        /// BtnVolumeMutePressed and status answers both rely on this to show the state.
        /// </summary>
        private void UpdateMuteStatus()
        {
            if (SRStateManager.IsMuted)
            {
                btnVolumeMute.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.button_mute_pressed));
            }
            else
            {
                btnVolumeMute.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.button_mute));
            }
        }

        /// <summary>
        /// Priority order: demo product mode shows the demo icon and demo device mode clears the
        /// icon, and both return early. Otherwise a battery level of 2 or less wins over the
        /// connection state, so a connected device at level 2 shows the battery image.
        /// </summary>
        private void UpdateNotification()
        {
            if (AppStatus.AppMode == ApplicationMode.DEMOPRODUCTMODE)
            {
                imgNotification.SetImageResource(Resource.Drawable.notification_demo_mode);
                return;
            }
            else if (AppStatus.AppMode == ApplicationMode.DEMOMODEDEVICE)
            {
                imgNotification.SetImageResource(0);
                return;
            }

            // HIDisconnected changes the icon only in audio mode, so in any other mode a
            // disconnected state leaves the current icon in place.
            if (SRStateManager.SRBatteryLevel <= 2)
            {
                BatteryLow();
            }
            else if (SRStateManager.IsHIConnected == true)
            {
                HIConnected();
            }
            else
            {
                HIDisconnected();
            }
        }

        /// <summary>
        /// The seek bars are inverted: progress equals Max minus the value. For example, Max 10 and
        /// value 3 give progress 7. Demo device mode uses the levels saved in the current program,
        /// audio mode converts the device status, and any other mode sets progress to Max, which is
        /// a value of 0.
        /// </summary>
        private void UpdateSeekBars()
        {
            int volumeSeekBarValue = CommandUtils.VCStepSizedValueToSeekBarValue(SRRepository.GetSRStatus().VCInCurrentProgram);

            if (AppStatus.AppMode == ApplicationMode.DEMOMODEDEVICE)
            {
                seekBarVolume.Progress = seekBarVolume.Max - SRStateManager.currentProgram.VolumeControlLevel;
            }
            else if (AppStatus.AppMode == ApplicationMode.AUDIOMODE)
            {
                seekBarVolume.Progress = seekBarVolume.Max - volumeSeekBarValue;
            }
            else
            {
                seekBarVolume.Progress = seekBarVolume.Max;
            }

            int tinnitusSeekBarValue = CommandUtils.TinnitusVCStepSizedValueToSeekBarValue(SRRepository.GetSRStatus().TinitusVolumeControl);
            if (AppStatus.AppMode == ApplicationMode.DEMOMODEDEVICE)
            {
                seekBarTinnitusMasker.Progress = seekBarTinnitusMasker.Max - SRStateManager.currentProgram.TinnitusVolumeLevel;
            }
            else if (AppStatus.AppMode == ApplicationMode.AUDIOMODE)
            {
                seekBarTinnitusMasker.Progress = seekBarTinnitusMasker.Max - tinnitusSeekBarValue;
            }
            else
            {
                seekBarTinnitusMasker.Progress = seekBarTinnitusMasker.Max;
            }
        }

        /// <summary>
        /// The switch follows the stored device flag in audio mode and the local flag in demo
        /// product mode; any other mode shows it unchecked.
        /// </summary>
        private void UpdateMicMuteButtonState()
        {
            bool micState = false;
            if (AppStatus.AppMode == ApplicationMode.AUDIOMODE)
            {
                micState = AppConfigurationManager.IsMicMuted;
            }
            else if (AppStatus.AppMode == ApplicationMode.DEMOPRODUCTMODE)
            {
                micState = SRStateManager.IsMicMuted;
            }

            toggleMicMute.Invalidate();
            toggleMicMute.Checked = micState;
        }

        /// <summary>
        /// Status register 2 carries the side look data, so only the direction icon is redrawn.
        /// </summary>
        private void Status2AnswerHandler()
        {
            UpdateSideLookDirection();
        }

        /// <summary>
        /// Stores the reported source in AppStatus and resets mic mute before the UI work. The view
        /// updates are posted to the UI thread because the answer may arrive on another thread.
        /// Setting the skip counter afterwards stops the next two status answers from drawing over
        /// the new source layout.
        /// </summary>
        private void AudioSourceAnswerHandler(EnumSource source, string addr)
        {
            AppStatus.SelectedSource = source;
            AppStatus.SelectedSourceAddr = addr;
            SetMicMuteToDefault();
            RunOnUiThread(() =>
            {
                if (AppStatus.SelectedSource == EnumSource.PROGRAM)
                {
                    UpdateUIWithProgram();//custom look
                }
                else
                {
                    UpdateUIWithSource(source, addr);
                }
                SetStatus1UpdateInterval();
            });
        }

        /// <summary>
        /// Every view field is assigned here and every click and touch handler is wired here. This
        /// must run before any Update method, because each of them uses these fields.
        /// </summary>
        private void InitializeUIElements()
        {
            SoldafenTracer.Instance.Log(Common.Core.LogLevel.INFO, "InitializeUIElements");

            layoutProgramSelect = FindViewById<LinearLayout>(Resource.Id.layoutProgramSelect);
            layoutVolumeControl = FindViewById<LinearLayout>(Resource.Id.layoutVolumeControl);
            layoutTinnitus = FindViewById<LinearLayout>(Resource.Id.layoutTinnitus);
            layoutSideLook = FindViewById<LinearLayout>(Resource.Id.layoutSideLook);
            layoutMicMute = FindViewById<LinearLayout>(Resource.Id.layoutMicMute);
            layoutBottomMenu = FindViewById<LinearLayout>(Resource.Id.layoutBottomMenu);

            imgViewVolumeUp = FindViewById<ImageView>(Resource.Id.imgVolumeUp);
            imgViewVolumeDown = FindViewById<ImageView>(Resource.Id.imgVolumeDown);
            imgViewTinnitusDown = FindViewById<ImageView>(Resource.Id.imgTinnitusDown);
            imgViewTinnitusUp = FindViewById<ImageView>(Resource.Id.imgTinnitusUp);
            imgMoreMenu = FindViewById<ImageView>(Resource.Id.imgMoreMenu);
            btnVolumeMute = FindViewById<ImageView>(Resource.Id.btnVolumeMute);
            imgViewSelectedProgram = FindViewById<ImageView>(Resource.Id.imgUniversal);
            imgNotification = FindViewById<ImageView>(Resource.Id.imgNotification);
            txtSelectedProgram = FindViewById<TextView>(Resource.Id.txtUniversal);
            txtMuteMic = FindViewById<TextView>(Resource.Id.mutemic_label);
			txtMuteMic.Typeface = RCFontManager.Body;
            txtSelectedProgram.Typeface = RCFontManager.Body;
            // Resource label3 doubles as the tinnitus masker text and the bottom title that
            // OnResume sets.
            txtTinnitusMasker = FindViewById<TextView>(Resource.Id.label3);
            txtTinnitusMasker.Typeface = RCFontManager.Body;
            txtSpatialConfigurator = FindViewById<TextView>(Resource.Id.label5);
            txtSpatialConfigurator.Typeface = RCFontManager.Body;

            seekBarVolume = FindViewById<SeekBar>(Resource.Id.seekBarVolume);
            // Each seek bar is brought in front of its siblings so its touches are not taken by
            // overlapping views in the layout.
            seekBarVolume.BringToFront();

            seekBarTinnitusMasker = FindViewById<SeekBar>(Resource.Id.seekbarTinitus);
            seekBarTinnitusMasker.BringToFront();

            separatorProgram = FindViewById<View>(Resource.Id.block_separator_program);
            blockSeparatorTinnitus = FindViewById<View>(Resource.Id.block_separator_tinnitus);
            blockSeparatorSideLook = FindViewById<View>(Resource.Id.block_separator_sidelook);
            lineSeparatorTinnitus = FindViewById<View>(Resource.Id.line_separator_tinnitus);
            lineSeparatorMicrophoneMuteSeparator = FindViewById<View>(Resource.Id.line_separator_microphone_mute);
            btnSideLookDirection = FindViewById<ImageView>(Resource.Id.imageViewIntelliLookDirection);

            // Needs btnSideLookDirection, which was assigned just above; moving this call earlier
            // would draw into a null field.
            UpdateSideLookDirection();

            toggleMicMute = FindViewById<Switch>(Resource.Id.toggleMicMute);


            // Opens the program and source picker for a result; OnActivityResult applies the
            // choice.
            layoutProgramSelect.Click += delegate
            {
                StartActivityForResult(typeof(ProgramSelectScreenActivity), REQ_PROGRAM_SOURCE_SELECT);
            };

            // A drag start raises the sliding flag and, in audio mode, starts the live-send timer.
            // A drag end sends the final value and clears both.
            seekBarVolume.StartTrackingTouch += delegate
            {
                SeekBarVolumeStartTrackingTouch();
            };

            seekBarVolume.StopTrackingTouch += delegate
            {
                SeekBarVolumeStopTrackingTouch();
            };

            seekBarTinnitusMasker.StartTrackingTouch += delegate
            {
                SeekBarTinnitusMaskerStartTrackingTouch();
            };

            seekBarTinnitusMasker.StopTrackingTouch += delegate
            {
                SeekBarTinnitusMaskerStopTrackingTouch();
            };

            // The remaining handlers forward to named methods, and the volume and tinnitus arrow
            // buttons reuse the same stop-tracking path as a finished drag.
            imgMoreMenu.Click += delegate
            {
                StartActivity(typeof(MoreScreenActivity));
            };

            btnVolumeMute.Click += delegate
            {
                BtnVolumeMutePressed();
            };

            toggleMicMute.Click += delegate
            {
                ToggleMicButtonPressed();
            };

            layoutSideLook.Click += delegate
            {
                StartActivity(typeof(SideLookActivity));
            };

            imgViewTinnitusDown.Click += delegate
            {
                BtnTinnitusDown();
            };

            imgViewTinnitusUp.Click += delegate
            {
                BtnTinnitusUp();
            };

            imgViewVolumeDown.Click += delegate
            {
                BtnVolumeDown();
            };

            imgViewVolumeUp.Click += delegate
            {
                BtnVolumeUp();
            };

            imgNotification.Click += delegate
            {
                NotificationClicked();
            };

            // Has to run after the seek bars are looked up, and before any progress is set, so
            // that progress values are clamped against the right maximum.
            SetSeekBarStepSizes();
        }

        /// <summary>
        /// Runs once on the UI thread, three seconds after OnCreate in audio mode. It draws the
        /// program view first; CheckPluggedSource then replaces it with a source view if the device
        /// reports a plugged source. The neck loop check follows.
        /// </summary>
        private void ReadHomeScreenValues()
        {
            UpdateSeekBars();
            UpdateUIWithProgram();
            CheckPluggedSource();
            UpdateMuteStatus();
            ProgressIndicator.Dismiss();

            if (AppStatus.AppMode == ApplicationMode.AUDIOMODE)
                CheckNeckLoop();
        }

        /// <summary>
        /// Each maximum is derived from the configured step size plus one, through CommandUtils.
        /// UpdateSeekBars and the step conversions both depend on these maximums.
        /// </summary>
        private void SetSeekBarStepSizes()
        {
            seekBarVolume.Max = CommandUtils.GetMaxSeekBarValue(SRRepository.GetSRConfiguration().VCStepSize + 1);
            seekBarTinnitusMasker.Max = CommandUtils.GetMaxSeekBarValue(SRRepository.GetSRConfiguration().TinitusVCStepSize + 1);
        }

		 /// <summary>
		 /// Acts only in demo product mode. Confirming leaves demo mode, resets the selection to
		 /// program, and opens the Bluetooth check screen with ClearTop before finishing this
		 /// screen, so screens above an existing instance of it are removed from the task.
		 /// </summary>
		 void NotificationClicked()
		{
			if (AppStatus.AppMode == ApplicationMode.DEMOPRODUCTMODE)
			{
				var builder = new AlertDialog.Builder (this);
				
				builder.SetPositiveButton (Resources.GetString (Resource.String.common_text_yes), delegate {

					AppConfigurationManager.IsInDemoMode = false;
					AppStatus.SelectedSource = EnumSource.PROGRAM;
					
					var scanDevices = new Intent (this, typeof(BluetoothCheckActivity));
					scanDevices.AddFlags (ActivityFlags.ClearTop);
					StartActivity (scanDevices);
					Finish ();});
				
				builder.SetNegativeButton(Resources.GetString(Resource.String.common_text_no), delegate {});
				builder.SetMessage(Resources.GetString(Resource.String.msg_dialog_exit_demo));
				builder.SetTitle(Resources.GetString(Resource.String.title_dialog_exit_demo));

				builder.Show();

			}
		}


        /// <summary>
        /// Asks the device which audio source is active and maps the answer. "A2DP", "MLX", "LINE"
        /// and "TELECOIL" map to fixed sources, and a transmitter address maps to EXTERNALTR with
        /// its stored address. Any other answer leaves the selection at PROGRAM and AppStatus
        /// unchanged.
        /// </summary>
        async private void CheckPluggedSource()
        {
            string response = "";
            string addr = "";
            await Task.Factory.StartNew(() =>
            {
                BaseCommand cmd = new GetAudioSourceCommand();
                CommandQueue.EnqueueCommand(ref cmd);
                response = cmd.Response;
            });

            EnumSource source = EnumSource.PROGRAM;
            // A stored mic mute is reset as soon as the answer arrives, whichever source was
            // reported.
            if (AppConfigurationManager.IsMicMuted)
            {
                SetMicMuteToDefault();
            }
            if (response == "A2DP")
                source = EnumSource.WIRELESS;
            else if (response == "MLX")
                source = EnumSource.MEDIALOOP;
            else if (response == "LINE")
                source = EnumSource.LINEIN;
            else if (response == "TELECOIL")
                source = EnumSource.TELECOIL;
            else if (SourceListManager.IsTransmitterAddress(response))
            {
                addr = SourceListManager.GetSourceAddr(response);
                source = EnumSource.EXTERNALTR;
            }

            // Only a non-program source is written to AppStatus and drawn; a program answer keeps
            // the program view drawn by ReadHomeScreenValues.
            if (source != EnumSource.PROGRAM)
            {
                AppStatus.SelectedSource = source;
                AppStatus.SelectedSourceAddr = addr;
                UpdateUIWithSource(source, addr);
            }
        }

        /// <summary>
        /// Handles the mute button differently per mode. In demo device mode it refuses while a
        /// headset is connected, otherwise sends wake or standby according to the local flag, sets
        /// the drawable and flips the flag. In audio mode it only sends a toggle, and the drawable
        /// follows the next status answer. In demo product mode it flips the local flag and
        /// redraws.
        /// </summary>
        async private void BtnVolumeMutePressed()
        {
            if (AppStatus.AppMode == ApplicationMode.DEMOMODEDEVICE)
            {
                if (HomeScreenActivity.IsHeadsetConnected())
                {
                    ShowHeadsetAlert();
                    return;
                }
                ProgressIndicator.Show(this, 2000); 
                if (SRStateManager.IsMuted)
                {
                    BaseCommand cmdSR = new StandByWakeCommand(AppStatus.PairedHISide, EnumAck.NOACK);
                    CommandQueue.EnqueueCommand(ref cmdSR);
                    this.btnVolumeMute.SetBackgroundDrawable(this.Resources.GetDrawable(Resource.Drawable.button_mute));
                }
                else
                {
                    BaseCommand cmdSR = new StandByGotoCommand(AppStatus.PairedHISide, EnumAck.NOACK);
                    CommandQueue.EnqueueCommand(ref cmdSR);
                    this.btnVolumeMute.SetBackgroundDrawable(this.Resources.GetDrawable(Resource.Drawable.button_mute_pressed));
                }
                SRStateManager.IsMuted = !SRStateManager.IsMuted;
                VolumeManager.ShowVolumeDialog(this);
            }
            else if (AppStatus.AppMode == ApplicationMode.AUDIOMODE)
            {
                // The toggle command is enqueued off the UI thread, and the progress indicator is
                // dismissed after the task returns.
                ProgressIndicator.Show(this);

                await Task.Factory.StartNew(() =>
                    {
                        BaseCommand cmdSR = new StandByToogleCommand(AppStatus.PairedHISide, EnumAck.NOACK);
                        CommandQueue.EnqueueCommand(ref cmdSR);
                    });

                ProgressIndicator.Dismiss();
            }
            else if (AppStatus.AppMode == ApplicationMode.DEMOPRODUCTMODE)
            {
                SRStateManager.IsMuted = !SRStateManager.IsMuted;
                this.UpdateMuteStatus();
            }
        }

        /// <summary>
        /// Unmutes the microphone whenever the source changes. In audio mode it sends the unmute,
        /// then a mute state request so the stored state is refreshed. The switch is reset after
        /// both commands are answered, without blocking the calling thread meanwhile.
        /// </summary>
        async private void SetMicMuteToDefault()
        {
            if (AppStatus.AppMode == ApplicationMode.AUDIOMODE)
            {
                // Nothing is sent unless the stored state says the mic is muted.
                if (AppConfigurationManager.IsMicMuted)
                {
                    Task task = Task.Factory.StartNew(() =>
                    {
                        BaseCommand cmd = null;
                        cmd = new MicUnmuteCommand(AppStatus.PairedHISide, EnumAck.NOACK);
                        CommandQueue.EnqueueCommand(ref cmd);

                        cmd = new RequestMicMuteCommand(AppStatus.PairedHISide);
                        CommandQueue.EnqueueCommand(ref cmd);
                    });
                    await task;

                    if (task.Status == TaskStatus.RanToCompletion)
                    {
                        this.toggleMicMute.Invalidate();
                        this.toggleMicMute.Checked = false;
                    }
                }
            }
            else if (AppStatus.AppMode == ApplicationMode.DEMOPRODUCTMODE)
            {
                // Demo product mode has no device, so only the local flag and the switch are
                // reset.
                SRStateManager.IsMicMuted = false;
                this.toggleMicMute.Invalidate();
                this.toggleMicMute.Checked = false;
            }
        }

        /// <summary>
        /// The current stored state is read before the task, so the command choice cannot change
        /// midway. After mute or unmute a state request follows so the stored flag is refreshed.
        /// The switch is then set from that flag rather than left as the click set it, so it shows
        /// the device's reported state.
        /// </summary>
        async private void ToggleMicButtonPressed()
        {
			if (AppStatus.AppMode == ApplicationMode.AUDIOMODE)
            {
                ProgressIndicator.Show(this);

                bool isMicMuteActiveNow = AppConfigurationManager.IsMicMuted;

                await Task.Factory.StartNew(() =>
                {
                    BaseCommand cmd = null;
                    if (!isMicMuteActiveNow)
                    {
                        cmd = new MicMuteCommand(AppStatus.PairedHISide, EnumAck.NOACK);
                        CommandQueue.EnqueueCommand(ref cmd);
                        cmd = new RequestMicMuteCommand(AppStatus.PairedHISide);
                        CommandQueue.EnqueueCommand(ref cmd);
                    }
                    else
                    {
                        cmd = new MicUnmuteCommand(AppStatus.PairedHISide, EnumAck.NOACK);
                        CommandQueue.EnqueueCommand(ref cmd);
                        cmd = new RequestMicMuteCommand(AppStatus.PairedHISide);
                        CommandQueue.EnqueueCommand(ref cmd);
                    }
                });

                UpdateMicMuteButtonState();
                ProgressIndicator.Dismiss();
            }
            else if (AppStatus.AppMode == ApplicationMode.DEMOPRODUCTMODE)
            {
                // In demo product mode the local flag is flipped and the switch redrawn from it.
                SRStateManager.IsMicMuted = !SRStateManager.IsMicMuted;

                UpdateMicMuteButtonState();
            }

        }

        /// <summary>
        /// The timer is started only in audio mode; other modes send nothing until the finger is
        /// lifted.
        /// </summary>
        private void SeekBarTinnitusMaskerStartTrackingTouch()
        {
            sliding = true;

            if (AppStatus.AppMode == ApplicationMode.AUDIOMODE && this.timerTinnitusSlider != null)
            {
                this.timerTinnitusSlider.Start();
            }
        }

        private void SeekBarVolumeStartTrackingTouch()
        {
            sliding = true;

            if (AppStatus.AppMode == ApplicationMode.AUDIOMODE && this.timerVolumeSlider != null)
            {
                this.timerVolumeSlider.Start();
            }
        }

        /// <summary>
        /// Timer callback that runs on a timer thread every 300 ms during a drag. It sends the
        /// current tinnitus position as a step value with acknowledgement. The value is cast to
        /// byte, so it must stay within 0 to 255 or it wraps.
        /// </summary>
        private void SendTinnitusMaskerSeekBarValue(object sender, ElapsedEventArgs e)
        {
            int stepSizedValue = GetStepSizedTinnitusVolumeValue(seekBarTinnitusMasker.Max, seekBarTinnitusMasker.Progress);

            BaseCommand cmd = new SetTinitusVolumeCommand(AppStatus.PairedHISide, EnumAck.ACK, (byte)stepSizedValue);
            CommandQueue.EnqueueCommand(ref cmd);
        }

        /// <summary>
        /// Timer callback for the volume slider; it works like the tinnitus one and has the same
        /// byte range.
        /// </summary>
        private void SendVolumeSeekBarValue(object sender, ElapsedEventArgs e)
        {
            int stepSizedValue = GetStepSizedVolumeValue(seekBarVolume.Max, seekBarVolume.Progress);

            BaseCommand cmd = new SetVolumeCommand(AppStatus.PairedHISide, EnumAck.ACK, (byte)stepSizedValue);
            CommandQueue.EnqueueCommand(ref cmd);
        }

        /// <summary>
        /// Records the value as played before sending, which lets HandleTonePlayed see the pair as
        /// settled. In demo device mode the level is also saved into the current program, which
        /// UpdateSeekBars reads back in that mode.
        /// </summary>
        private void SendTinnitusMaskerSeekBarValue(int stepSizedValue)
        {
            playedTinnitusValue = stepSizedValue;
            if (AppStatus.AppMode == ApplicationMode.DEMOMODEDEVICE)
            {
                SRProgram program = SRStateManager.currentProgram;
                program.TinnitusVolumeLevel = stepSizedValue;
                SRRepository.SaveSRProgramWithVolumeLevelForFallbackMode(program);
            }

            BaseCommand cmd = new SetTinitusVolumeCommand(AppStatus.PairedHISide, EnumAck.ACK, (byte)stepSizedValue);
            CommandQueue.EnqueueCommand(ref cmd);
        }

        /// <summary>
        /// Volume counterpart: it records the played value, saves the level in demo device mode,
        /// and enqueues the set command with acknowledgement.
        /// </summary>
        private void SendVolumeSeekBarValue(int stepSizedValue)
        {
            playedVolumeValue = stepSizedValue;
            if (AppStatus.AppMode == ApplicationMode.DEMOMODEDEVICE)
            {
                SRProgram program = SRStateManager.currentProgram;
                program.VolumeControlLevel = stepSizedValue;
                SRRepository.SaveSRProgramWithVolumeLevelForFallbackMode(program);
            }

            BaseCommand cmd = new SetVolumeCommand(AppStatus.PairedHISide, EnumAck.ACK, (byte)stepSizedValue);
            CommandQueue.EnqueueCommand(ref cmd);
        }

        /// <summary>
        /// Turns inverted progress back into a seek bar value and then into a device step. For
        /// example, Max 10 and progress 7 give seek bar value 3, which CommandUtils converts.
        /// </summary>
        private int GetStepSizedVolumeValue(int max, int progress)
        {
            int seekBarValue = max - progress;
            return CommandUtils.VCSeekBarValueToStepSizedValue(seekBarValue);
        }

        /// <summary>
        /// Tinnitus counterpart of the volume conversion, using the tinnitus converter.
        /// </summary>
        private int GetStepSizedTinnitusVolumeValue(int max, int progress)
        {
            int seekBarValue = max - progress;
			return CommandUtils.TinnitusVCSeekBarValueToStepSizedValue(seekBarValue);
        }

        /// <summary>
        /// Ends a drag or arrow press. In demo device mode with a headset connected it shows an
        /// alert, restores the bars from saved levels and returns. Otherwise it clears sliding,
        /// stops the timer, records the waiting value, and sends it now only if no tone is playing.
        /// A value held back here is sent later by HandleTonePlayed.
        /// </summary>
        async private void SeekBarVolumeStopTrackingTouch()
        {
            if (AppStatus.AppMode == ApplicationMode.DEMOMODEDEVICE && IsHeadsetConnected())
            {
                ShowHeadsetAlert();
                UpdateSeekBars();

                return;
            }

            sliding = false;

            if (this.timerVolumeSlider != null)
            {
                this.timerVolumeSlider.Stop();
            }
            if (AppStatus.AppMode == ApplicationMode.DEMOMODEDEVICE)
                VolumeManager.ShowVolumeDialog(this);

            int stepSizedValue = GetStepSizedVolumeValue(seekBarVolume.Max, seekBarVolume.Progress);
            this.waitingVolumeValue = stepSizedValue;
            if (Player.IsPlaying == false)
            {
                await Task.Factory.StartNew(() =>
                {
                    SendVolumeSeekBarValue(stepSizedValue);
                });

                // The skip counter is set after the send completes, so the next two status answers
                // cannot pull the slider back to the old value.
                SetStatus1UpdateInterval();
            }
        }

        /// <summary>
        /// Same steps as the volume version, except the value is sent whether or not a tone is
        /// playing.
        /// </summary>
        async private void SeekBarTinnitusMaskerStopTrackingTouch()
        {
            if (AppStatus.AppMode == ApplicationMode.DEMOMODEDEVICE && IsHeadsetConnected())
            {
                ShowHeadsetAlert();
                UpdateSeekBars();

                return;
            }

            sliding = false;

            if (this.timerTinnitusSlider != null)
            {
                this.timerTinnitusSlider.Stop();
            }

            if (AppStatus.AppMode == ApplicationMode.DEMOMODEDEVICE)
                VolumeManager.ShowVolumeDialog(this);

            int stepSizedValue = GetStepSizedTinnitusVolumeValue(seekBarTinnitusMasker.Max, seekBarTinnitusMasker.Progress);
            this.waitingTinnitusValue = stepSizedValue;
            await Task.Factory.StartNew(() =>
            {
                SendTinnitusMaskerSeekBarValue(stepSizedValue);
            });

            SetStatus1UpdateInterval();
        }

        /// <summary>
        /// The value 2 is the number of status register 1 answers that Status1AnswerHandler skips
        /// before refreshing again.
        /// </summary>
        private void SetStatus1UpdateInterval()
        {
            Status1UpdateInterval = 2;
        }

        /// <summary>
        /// Moves progress by one, clamped at 0, and then reuses the drag-end path for the send.
        /// Because the value is Max minus progress, with Max 10 a press from progress 7 to 6 sends
        /// seek bar value 4 instead of 3.
        /// </summary>
        private void BtnVolumeDown()
        {
            if (AppStatus.AppMode == ApplicationMode.DEMOMODEDEVICE && IsHeadsetConnected())
            {
                ShowHeadsetAlert();
                return;
            }

            if (seekBarVolume.Progress > 0)
                seekBarVolume.Progress = seekBarVolume.Progress - 1;
            SeekBarVolumeStopTrackingTouch();
        }

        /// <summary>
        /// Moves progress up by one, clamped at Max, and sends through the drag-end path; with Max
        /// 10, progress 7 to 8 sends seek bar value 2.
        /// </summary>
        private void BtnVolumeUp()
        {
            if (AppStatus.AppMode == ApplicationMode.DEMOMODEDEVICE && IsHeadsetConnected())
            {
                ShowHeadsetAlert();
                return;
            }

            if (seekBarVolume.Progress < seekBarVolume.Max)
                seekBarVolume.Progress = seekBarVolume.Progress + 1;
            SeekBarVolumeStopTrackingTouch();
        }

        /// <summary>
        /// Tinnitus version of the down button: clamped at 0, sent through the tinnitus drag-end
        /// path.
        /// </summary>
        private void BtnTinnitusDown()
        {
            if (AppStatus.AppMode == ApplicationMode.DEMOMODEDEVICE && IsHeadsetConnected())
            {
                ShowHeadsetAlert();
                return;
            }

            if (seekBarTinnitusMasker.Progress > 0)
                seekBarTinnitusMasker.Progress = seekBarTinnitusMasker.Progress - 1;
            SeekBarTinnitusMaskerStopTrackingTouch();
        }

        /// <summary>
        /// Tinnitus version of the up button: clamped at Max, sent through the tinnitus drag-end
        /// path.
        /// </summary>
        private void BtnTinnitusUp()
        {
            if (AppStatus.AppMode == ApplicationMode.DEMOMODEDEVICE && IsHeadsetConnected())
            {
                ShowHeadsetAlert();
                return;
            }

            if (seekBarTinnitusMasker.Progress < seekBarTinnitusMasker.Max)
                seekBarTinnitusMasker.Progress = seekBarTinnitusMasker.Progress + 1;
            SeekBarTinnitusMaskerStopTrackingTouch();
        }

        /// <summary>
        /// The status byte is cast to the side look enum. Left, center and right have fixed icons,
        /// off clears the image, and on picks a front indicator from the zoom state. A value
        /// matching no case leaves the previous icon in place.
        /// </summary>
        private void UpdateSideLookDirection()
        {
            EnumSideLook sideLook = (EnumSideLook)SRRepository.GetSRStatus().SLNF;
            int zoom = SRRepository.GetSRStatus().IZoom1D;

            switch (sideLook)
            {
                case EnumSideLook.SIDELEFT:
                    btnSideLookDirection.SetImageResource(Resource.Drawable.unit_sidelook_side_left);
                    break;
                case EnumSideLook.SIDECENTER:
                    btnSideLookDirection.SetImageResource(Resource.Drawable.unit_sidelook_side_center_icon);
                    break;
                case EnumSideLook.SIDERIGHT:
                    btnSideLookDirection.SetImageResource(Resource.Drawable.unit_sidelook_side_right_icon);
                    break;
                case EnumSideLook.SIDEOFF:
                    btnSideLookDirection.SetImageResource(0);
                    break;
                case EnumSideLook.SIDEON:
                    int zoomState = SRRepository.GetSRStatus().IZoom1D;
                    btnSideLookDirection.SetImageResource(ImageFactory.GetSidelookFrontIndicatorImage(zoomState));
                    break;
            }
        }

        /// <summary>
        /// Draws a source instead of a program, with the source's localized name and icon. The
        /// final layout comes from UpdateUILayout with volume only. An active source there can add
        /// the mic mute row, giving weights 40/40/10 plus 10 for the mute row.
        /// </summary>
        private void UpdateUIWithSource(EnumSource source, string addr = "")
        {
            bool isAnySourceActive = false;
            layoutTinnitus.Visibility = ViewStates.Gone;
            layoutSideLook.Visibility = ViewStates.Gone;
            layoutVolumeControl.Visibility = ViewStates.Gone;
            separatorProgram.Visibility = ViewStates.Gone;
            blockSeparatorTinnitus.Visibility = ViewStates.Gone;
            blockSeparatorSideLook.Visibility = ViewStates.Gone;
            lineSeparatorTinnitus.Visibility = ViewStates.Gone;
            layoutProgramSelect.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 0, 85);
            layoutBottomMenu.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 0, 15);
            string sourceName = SourceListManager.GetSourceName(source, addr);
            txtSelectedProgram.Text = SourceNameLangaugeUtils.GetActualSourceName(sourceName);
            imgViewSelectedProgram.SetImageResource(ImageFactory.GetHomeScreenSourceIcon(source));

            if (source != EnumSource.PROGRAM)
            {
                isAnySourceActive = true;
            }
            
            // In demo product mode an external transmitter shows the demo source name instead of
            // the list name.
            if (AppStatus.AppMode == ApplicationMode.DEMOPRODUCTMODE)
            {
                if (source == EnumSource.EXTERNALTR)
                {
                    txtSelectedProgram.Text = AppStatus.DemoSourceName;
                }

            }
            UpdateUILayout(false, false, true, isAnySourceActive);
        }

        /// <summary>
        /// An index of -1 means the device's current program. Any other index is looked up by
        /// ProgramIndex in programList, and the current program is kept when nothing matches. Demo
        /// product mode always uses the demo repository's current program and ignores the index.
        /// </summary>
        private void UpdateUIWithProgram(int programIndex = -1)
        {
            SRProgram selectedSRProgram = null;
            SRConfiguration SROriginalConfig = null;

            if (AppStatus.AppMode == ApplicationMode.DEMOPRODUCTMODE)
            {
                selectedSRProgram = SRDemoRepository.GetCurrentProgram();
                SROriginalConfig = SRDemoRepository.GetSRConfiguration();
            }
            else
            {
                SROriginalConfig = SRRepository.GetSRConfiguration();
                selectedSRProgram = SRRepository.GetCurrentProgram();

                if (programIndex != -1)
                {
                    if (programList != null)
                    {
                        foreach (SRProgram srProgram in programList)
                        {
                            if (srProgram.ProgramIndex == programIndex)
                            {
                                selectedSRProgram = srProgram;
                                break;
                            }
                        }
                    }
                }
            }
            txtSelectedProgram.Text = ProgramNameLangaugeUtils.GetActualProgramName(selectedSRProgram.Name);
            imgViewSelectedProgram.SetImageResource(ImageFactory.GetHomeScreenProgramImage(selectedSRProgram.ProgramNameLabel));

            bool volumeEnabled = selectedSRProgram.IsVCAvailable;
            bool tinMaskEnabled = selectedSRProgram.IsTinMaskerVCEnabled;
            bool isIntelliLook = false;
            bool isAnySourceActive = false;

            // Side look is offered only for programs labelled 1. In audio and demo device modes
            // the program must also be the first in the list, while demo product mode skips that
            // check. In audio mode, programs with external or wireless phone input count as an
            // active source for the mic mute row.
            if (AppStatus.AppMode == ApplicationMode.AUDIOMODE)
            {
                if (selectedSRProgram.ProgramNameLabel == 1)
                {
                    if (IsFirstUniversal(selectedSRProgram))
                    {
                        isIntelliLook = SROriginalConfig.IsIntelliLookAvailable;
                        
                    }
                }
                else if (selectedSRProgram.IsExtAudioInputSupported || selectedSRProgram.IsWLPhoneInput)
                {
                    isAnySourceActive = true;
                }
            }
            else if (AppStatus.AppMode == ApplicationMode.DEMOPRODUCTMODE)
            {
                if (selectedSRProgram.ProgramNameLabel == 1)
                {
                    isIntelliLook = SROriginalConfig.IsIntelliLookAvailable;
                }
            }
            else if (AppStatus.AppMode == ApplicationMode.DEMOMODEDEVICE)
            {
                if (selectedSRProgram.ProgramNameLabel == 1)
                {
                    if (IsFirstUniversal(selectedSRProgram))
                    {
                        isIntelliLook = SROriginalConfig.IsIntelliLookAvailable;
                    }
                }
            }

            UpdateUILayout(tinMaskEnabled, isIntelliLook, volumeEnabled, isAnySourceActive);
        }

        /// <summary>
        /// True only when the program has the same ID as the first entry of programList. A null
        /// list gives false.
        /// </summary>
        private bool IsFirstUniversal(SRProgram currentProgram)
        {
            bool isFirstUniversal = false;

            if (programList != null)
            {
                SRProgram firstProgram = programList[0];
                if (firstProgram.ID == currentProgram.ID)
                {
                    isFirstUniversal = true;
                }
                else
                {
                    isFirstUniversal = false;
                }
            }

            return isFirstUniversal;
        }

        /// <summary>
        /// Resets every optional block to hidden and shows the program separator, refreshes bars
        /// and mute, then lays out one of eight flag combinations. In each branch the weights add
        /// up to 100, for example 35+30+15+10+10 when all three are on; keep that total when
        /// changing weights.
        /// </summary>
        public void UpdateUILayout(bool isTinnitusEnabled, bool isIntelliLookEnabled, bool isVolumeEnabled, bool isAnySourceActive)
        {
            layoutTinnitus.Visibility = ViewStates.Gone;
            layoutSideLook.Visibility = ViewStates.Gone;
            layoutVolumeControl.Visibility = ViewStates.Gone;
            layoutMicMute.Visibility = ViewStates.Gone;
            blockSeparatorTinnitus.Visibility = ViewStates.Gone;
            blockSeparatorSideLook.Visibility = ViewStates.Gone;
            lineSeparatorTinnitus.Visibility = ViewStates.Gone;
            separatorProgram.Visibility = ViewStates.Visible;

            UpdateSeekBars();
            UpdateMuteStatus();

            if (isVolumeEnabled && isTinnitusEnabled && isIntelliLookEnabled)
            {
                layoutTinnitus.Visibility = ViewStates.Visible;
                layoutSideLook.Visibility = ViewStates.Visible;
                layoutVolumeControl.Visibility = ViewStates.Visible;
                blockSeparatorSideLook.Visibility = ViewStates.Visible;
                lineSeparatorTinnitus.Visibility = ViewStates.Visible;

                // Each block is given zero height and a weight, so the parent linear layout shares
                // its height between the blocks in proportion to these weights.
                layoutProgramSelect.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 0, 35);
                layoutVolumeControl.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 0, 30);
                layoutTinnitus.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 0, 15);
                layoutSideLook.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 0, 10);
                layoutBottomMenu.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 0, 10);
            }
            else if (!isVolumeEnabled && isTinnitusEnabled && isIntelliLookEnabled)
            {
                layoutTinnitus.Visibility = ViewStates.Visible;
                layoutSideLook.Visibility = ViewStates.Visible;
                blockSeparatorTinnitus.Visibility = ViewStates.Visible;
                blockSeparatorSideLook.Visibility = ViewStates.Visible;
                lineSeparatorTinnitus.Visibility = ViewStates.Visible;

                layoutProgramSelect.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 0, 40);
                layoutTinnitus.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 0, 40);
                layoutSideLook.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 0, 10);
                layoutBottomMenu.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 0, 10);
            }
            else if (isVolumeEnabled && !isTinnitusEnabled && isIntelliLookEnabled)
            {
                layoutSideLook.Visibility = ViewStates.Visible;
                layoutVolumeControl.Visibility = ViewStates.Visible;
                blockSeparatorSideLook.Visibility = ViewStates.Visible;

                layoutProgramSelect.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 0, 40);
                layoutVolumeControl.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 0, 40);
                layoutSideLook.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 0, 10);
                layoutBottomMenu.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 0, 10);
            }
            else if (isVolumeEnabled && isTinnitusEnabled && !isIntelliLookEnabled)
            {
                layoutTinnitus.Visibility = ViewStates.Visible;
                layoutVolumeControl.Visibility = ViewStates.Visible;
                blockSeparatorTinnitus.Visibility = ViewStates.Visible;
                lineSeparatorTinnitus.Visibility = ViewStates.Gone;

                layoutProgramSelect.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 0, 30);
                layoutVolumeControl.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 0, 30);
                layoutTinnitus.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 0, 30);
                layoutBottomMenu.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 0, 10);
            }
            else if (isVolumeEnabled && !isTinnitusEnabled && !isIntelliLookEnabled)
            {
                layoutVolumeControl.Visibility = ViewStates.Visible;
                // The mic mute row appears only here, for volume-only layouts with an active
                // source. In audio mode the firmware major version must be at least 3, while demo
                // product mode always shows it. Without the row, program and volume take 45 each.
                if (isAnySourceActive)
                {
                    if (AppStatus.AppMode == ApplicationMode.AUDIOMODE)
                    {
                        if (SRRepository.GetSRConfiguration().FWVersionMajor >= 3)
                        {
                            layoutMicMute.Visibility = ViewStates.Visible;
                            lineSeparatorMicrophoneMuteSeparator.Visibility = ViewStates.Visible;

                            layoutMicMute.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 0, 10);

                            layoutProgramSelect.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 0, 40);
                            layoutVolumeControl.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 0, 40);
                        }
                        else
                        {
                            layoutProgramSelect.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 0, 45);
                            layoutVolumeControl.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 0, 45);
                        }
                    }
                    else if (AppStatus.AppMode == ApplicationMode.DEMOPRODUCTMODE)
                    {
                        layoutMicMute.Visibility = ViewStates.Visible;
                        lineSeparatorMicrophoneMuteSeparator.Visibility = ViewStates.Visible;

                        layoutMicMute.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 0, 10);

                        layoutProgramSelect.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 0, 40);
                        layoutVolumeControl.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 0, 40);
                    }

                }
                else
                {
                    layoutProgramSelect.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 0, 45);
                    layoutVolumeControl.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 0, 45);
                }
                layoutBottomMenu.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 0, 10);
            }
            else if (!isVolumeEnabled && isTinnitusEnabled && !isIntelliLookEnabled)
            {
                layoutTinnitus.Visibility = ViewStates.Visible;
                blockSeparatorTinnitus.Visibility = ViewStates.Visible;
                separatorProgram.Visibility = ViewStates.Gone;

                layoutProgramSelect.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 0, 45);
                layoutTinnitus.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 0, 45);
                layoutBottomMenu.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 0, 10);
            }
            else if (!isVolumeEnabled && !isTinnitusEnabled && isIntelliLookEnabled)
            {
                layoutSideLook.Visibility = ViewStates.Visible;
                blockSeparatorSideLook.Visibility = ViewStates.Visible;

                layoutProgramSelect.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 0, 80);
                layoutSideLook.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 0, 10);
                layoutBottomMenu.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 0, 10);
            }
            else if (!isVolumeEnabled && !isTinnitusEnabled && !isIntelliLookEnabled)
            {
                layoutTinnitus.Visibility = ViewStates.Gone;
                layoutSideLook.Visibility = ViewStates.Gone;
                layoutVolumeControl.Visibility = ViewStates.Gone;
                separatorProgram.Visibility = ViewStates.Gone;

                blockSeparatorTinnitus.Visibility = ViewStates.Gone;
                blockSeparatorSideLook.Visibility = ViewStates.Gone;
                lineSeparatorTinnitus.Visibility = ViewStates.Gone;

                layoutProgramSelect.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 0, 90);
                layoutBottomMenu.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 0, 10);
            }

            // The program picker cannot be opened while the demo source is selected.
            if (AppStatus.SelectedSource == EnumSource.DEMOSOURCE)
            {
                layoutProgramSelect.Enabled = false;
            }
            else
            {
                layoutProgramSelect.Enabled = true;
            }
        }

        /// <summary>
        /// Acts only in demo device mode. It hides the side look icon and lays out the current
        /// program, with side look allowed only for the first program labelled 1, and never with an
        /// active source.
        /// </summary>
        private void CheckSpatialConfigurator()
        {
            bool isIntelliLook = false;
            SRProgram selectedSRProgram = null;

            selectedSRProgram = SRRepository.GetCurrentProgram();

            bool volumeEnabled = selectedSRProgram.IsVCAvailable;
            bool tinMaskEnabled = selectedSRProgram.IsTinMaskerVCEnabled;

            if (AppStatus.AppMode == ApplicationMode.DEMOMODEDEVICE)
            {
                if (selectedSRProgram.ProgramNameLabel == 1)
                {
                    if (IsFirstUniversal(selectedSRProgram))
                    {
                        SRConfiguration SROriginalConfig = SRRepository.GetSRConfiguration();
                        isIntelliLook = SROriginalConfig.IsIntelliLookAvailable;
                    }
                }

                btnSideLookDirection.Visibility = ViewStates.Gone;
                UpdateUILayout(tinMaskEnabled, isIntelliLook, volumeEnabled, false);
            }
        }

        /// <summary>
        /// Applies the choice from the picker when it returns OK. The source and address are
        /// stored, mic mute is reset, and then either the source is drawn or the program with the
        /// returned index is drawn. Missing extras default to 0.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            if (requestCode == REQ_PROGRAM_SOURCE_SELECT)
            {
                if (resultCode == Result.Ok)
                {
                    EnumSource source = (EnumSource)data.GetIntExtra("SelectedSource", 0);
                    string sourceAddr = data.GetStringExtra("SelectedSourceAddr");
                    AppStatus.SelectedSource = source;
                    AppStatus.SelectedSourceAddr = sourceAddr;

                    SetMicMuteToDefault();

                    if (source != EnumSource.PROGRAM)
                    {
                        UpdateUIWithSource(source, sourceAddr);
                        
                    }
                    else
                    {
                        int selectedProgramIndex = data.GetIntExtra("SelectedProgramIndex", 0);
                        UpdateUIWithProgram(selectedProgramIndex);
                    }
                }
            }
        }

        /// <summary>
        /// Posted to the UI thread because it can be reached from status answers on other threads.
        /// The icon is chosen from the current battery level.
        /// </summary>
        public void BatteryLow()
        {
            RunOnUiThread(() =>
            {
                imgNotification.SetImageResource(ImageFactory.GetSRBatteryStatusMainImage(SRStateManager.SRBatteryLevel));
            });
        }

        /// <summary>
        /// Also subscribed to the periodic request's disconnect event, which is why it posts to the
        /// UI thread. It changes the icon only in audio mode.
        /// </summary>
        public void HIDisconnected()
        {
            if (AppStatus.AppMode == ApplicationMode.AUDIOMODE)
            {
                RunOnUiThread(() =>
                {
                    imgNotification.SetImageResource(ImageFactory.GetStatusDisconnectedMainImage());
                });
            }
        }
        /// <summary>
        /// Clears the notification icon on the UI thread.
        /// </summary>
        public void HIConnected()
        {
            RunOnUiThread(() =>
            {
                imgNotification.SetImageResource(0);
            });
        }

        /// <summary>
        /// Clears the icon and redraws the program layout and seek bars on the UI thread.
        /// </summary>
        public void ARCModeIsActive()
        {
            RunOnUiThread(() =>
            {
                imgNotification.SetImageResource(0);
                UpdateUIWithProgram();
                UpdateSeekBars();
            });
        }

        /// <summary>
        /// Shows a one-button alert; the demo device paths call it and return without sending
        /// anything while a headset is connected.
        /// </summary>
        private void ShowHeadsetAlert()
        {
            AlertDialog.Builder builder = new AlertDialog.Builder(this);
            builder.SetPositiveButton(GetString(Resource.String.common_text_ok_capital), delegate { });
            builder.SetMessage(GetString(Resource.String.msg_audio_stream));
            builder.SetTitle(GetString(Resource.String.title_audio_stream));
            builder.Show();
        }

		public override void OnBackPressed()
		{
			base.OnBackPressed ();
			Finish();
		}

        /// <summary>
        /// Stops the shared periodic requests started in OnCreate and unregisters the reconnection
        /// receiver held by the base class; both calls run in every mode.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();
            AppBaseActivity.StopAllRequests();
            UnregisterBTReconnectionReceiver();
        }
    }
}
