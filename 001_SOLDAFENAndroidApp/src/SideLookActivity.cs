/*
 * Drives a screen where the user picks a listening direction (front, left, right, back or auto)
 * and a one-dimensional zoom level. Each choice becomes a command on the shared CommandQueue and a
 * matching image. In Demo mode no command is sent; the choice is written straight into the
 * SRRepository status. In ARC mode each send first checks for a headset and shows the volume
 * dialog, then arms a delayed fade-out that returns the image to slnf_front_mid after
 * SIDELOOK_IMAGE_RESET_TIME_IN_MILLISECONDS. The timer's start time is kept in shared preferences
 * and its image in the static _currentImageState, so InitMainUI can resume the countdown after the
 * screen comes back. Status-register answers are subscribed in OnResume and dropped in OnPause;
 * they redraw through UpdateUI, and Status2UpdateInterval skips the first answer after each send.
 */
using System;
using Android.OS;
using Android.App;
using Android.Views;
using Android.Widget;
using Android.Content.PM;
using Android.Content;
using Android.Preferences;

using SOLDAFEN.Core;
using ARC.Core;
using EnumBrandCode = SOLDAFEN.Core.EnumBrandCode;
using System.Collections.Generic;
using System.Threading.Tasks;
using ZXing.Mobile;

namespace SOLDAFEN.AndroidApp
{
    /// <summary>
    /// Portrait-only; because Orientation is listed in ConfigurationChanges, an orientation change
    /// does not recreate the activity, so fields and the pending timer survive it.
    /// </summary>
    [Activity(Label = "SideLookActivity", Theme = "@style/Theme.Default",
        ScreenOrientation = ScreenOrientation.Portrait,
        ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation
        )]
    public class SideLookActivity : AppBaseActivity
    {
        #region attributes
        /// <summary>
        /// Main direction image; replaced by every Look method, UpdateUI, InitMainUI and
        /// AnimateFadeOut.
        /// </summary>
        private ImageView imageSideLook;
        /// <summary>
        /// Holds the zoom seek bar and its slider arrows; made visible only for a front selection
        /// outside ARC mode.
        /// </summary>
        private LinearLayout layoutIZoomControl;
        /// <summary>
        /// Looked up with the same view id as layoutIZoomControl, so both fields point at one
        /// layout and hiding either hides it.
        /// </summary>
        private LinearLayout layoutSideLookControl;
        /// <summary>
        /// Holds the five ARC front buttons; shown only in ARC mode.
        /// </summary>
        private LinearLayout layoutARCSideLookControl;
        private SeekBar seekBarIZoom;
        private TextView txtSpan;
        private ImageButton imageButtonTop, imageButtonBottom, imageButtonLeft, imageButtonRight, imageButtonCenter;
        private ImageView imgViewSliderLeft, imgViewSliderRight;
        /// <summary>
        /// Number of status-2 answers to ignore before UpdateUI redraws. Each send sets it to 1, so
        /// the first answer after a send is skipped and the second one redraws.
        /// </summary>
        private int Status2UpdateInterval;
        private Context _context;

        #region ARC 1d Side Look Controls

        /// <summary>
        /// Overlay image that AnimateFadeOut fades from full opacity to zero on top of
        /// imageSideLook.
        /// </summary>
        private ImageView _imageViewSpatialConfiguratorAnimator;

        #region Dictionary
        /// <summary>
        /// Maps each ARC front drawable to a prebuilt zoom command (levels 0 to 4). UpdateUI looks
        /// up the drawable returned by ImageFactory.GetAcousticSidelookFrontMainImage, so that
        /// method must return one of these five keys or the lookup throws KeyNotFoundException.
        /// </summary>
        readonly Dictionary<int, BaseCommand> _arcCommandDictionary = new Dictionary<int, BaseCommand>();
        #endregion
        private ImageButton _imageButtonFront01;
        private ImageButton _imageButtonFront03;
        private ImageButton _imageButtonFront06;
        private ImageButton _imageButtonFront08;
        private ImageButton _imageButtonFront10;



        /// <summary>
        /// Milliseconds for both the overlay fade-out and, for one brand, the main image fade-in.
        /// </summary>
        public const long SIDELOOK_FADEOUT_ANIMATION_DURATION = 400;

        /// <summary>
        /// 900000 ms is 15 minutes. It is the delay before the ARC image resets, and the upper
        /// bound InitMainUI accepts for a remaining time.
        /// </summary>
        public const long SIDELOOK_IMAGE_RESET_TIME_IN_MILLISECONDS = 900000;

        /// <summary>
        /// Shared-preferences key under which SetTimer stores DateTime.Now as a string when the
        /// reset timer is armed.
        /// </summary>
        public static readonly string SIDELOOKTIMER_KEY = "SidelookTimer";

        /// <summary>
        /// Static handler on the main looper, recreated in each OnCreate.
        /// RemoveCallbacksAndMessages(null) on it clears every pending reset.
        /// </summary>
        private static Handler _imageResetHandler;

        /// <summary>
        /// Last fade-out action posted to the handler.
        /// </summary>
        private Action _animateImageAction = null;

        /// <summary>
        /// Drawable id shown when the reset timer was last armed, with 0 meaning none yet. Being
        /// static, it outlives this activity instance and is read by InitMainUI.
        /// </summary>
        public static int _currentImageState = 0;
        #endregion


        #endregion

        #region overridden methods
        /// <summary>
        /// Views must be looked up and IZDefault chosen before InitializeUIElements wires the
        /// handlers that read them.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            InitializeActionBar(Resource.String.sidelook, true);

            SetContentView(Resource.Layout.SideLook);

            _context = this;

            // Replaces the static handler, so callbacks posted by an earlier instance are no
            // longer reachable through this field.
            _imageResetHandler = new Handler(MainLooper);

            imageSideLook = FindViewById<ImageView>(Resource.Id.imagesidelook);
            layoutIZoomControl = FindViewById<LinearLayout>(Resource.Id.layoutIZoom);
            // Hidden until a front selection shows it.
            layoutIZoomControl.Visibility = ViewStates.Gone;

            layoutARCSideLookControl = FindViewById<LinearLayout>(Resource.Id.layoutARCSideLook);
            layoutSideLookControl = FindViewById<LinearLayout>(Resource.Id.layoutIZoom);

            seekBarIZoom = FindViewById<SeekBar>(Resource.Id.seekBarIZoom);

            // arc
            _imageViewSpatialConfiguratorAnimator = FindViewById<ImageView>(Resource.Id.imageViewSpatialConfiguratorAnimator);

            // IZDefault choice: Demo uses a constant. Other modes read the configured default
            // position, but ARC then overwrites it with its own constant.
            if (AppStatus.AppMode == ApplicationMode.Demo)
            {
                IZDefault = CoreConstants.IZoomDefalutValue;
            }
            else
            {
                IZDefault = (byte)SRRepository.GetSRConfiguration().IZDefaultPosition;
                if (AppStatus.AppMode == ApplicationMode.ARC)
                {
                    IZDefault = CoreConstants.IZoomARCDefaultValue;
                    layoutSideLookControl.Visibility = ViewStates.Gone;
                    layoutARCSideLookControl.Visibility = ViewStates.Visible;
                }
            }

            // Needs seekBarIZoom from the lookup above, because it sets the seek bar Max and
            // attaches its handlers.
            InitializeUIElements();

            //Instantiate dictionary
            _arcCommandDictionary.Add(Resource.Drawable.iz_slnf_front_mid_01, new SetIntelliZoom1DCommand(AppStatus.PairedHISide, EnumAck.NoAck, 0));
            _arcCommandDictionary.Add(Resource.Drawable.iz_slnf_front_mid_03, new SetIntelliZoom1DCommand(AppStatus.PairedHISide, EnumAck.NoAck, 1));
            _arcCommandDictionary.Add(Resource.Drawable.iz_slnf_front_mid_06, new SetIntelliZoom1DCommand(AppStatus.PairedHISide, EnumAck.NoAck, 2));
            _arcCommandDictionary.Add(Resource.Drawable.iz_slnf_front_mid_08, new SetIntelliZoom1DCommand(AppStatus.PairedHISide, EnumAck.NoAck, 3));
            _arcCommandDictionary.Add(Resource.Drawable.iz_slnf_front_mid_10, new SetIntelliZoom1DCommand(AppStatus.PairedHISide, EnumAck.NoAck, 4));
        }

        /// <summary>
        /// Subscribes to the static status events here and removes them in OnPause, so answers only
        /// reach a visible screen.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();

            AnswerParser.StatusRegister1AnswerReceived += new AnswerParser.StatusRegister1AnswerHandler(Status1AnswerHandler);
            AnswerParser.StatusRegister2AnswerReceived += new AnswerParser.StatusRegister2AnswerHandler(Status2AnswerHandler);

            layoutIZoomControl.Visibility = ViewStates.Gone;


            //ARC
            if (AppStatus.AppMode == ApplicationMode.ARC)
            {

                // Restores the saved image and any remaining reset time. UpdateUI (which in ARC
                // front state also resends a command) runs only when TriggerArcCommand is set, and
                // the flag is then cleared so later resumes skip it.
                InitMainUI();
                if (TriggerArcCommand)
                {
                    UpdateUI();
                    TriggerArcCommand = false;
                }

                _imageViewSpatialConfiguratorAnimator.Visibility = ViewStates.Visible;
            }
            else
            {
                _imageViewSpatialConfiguratorAnimator.Visibility = ViewStates.Gone;
                layoutARCSideLookControl.Visibility = ViewStates.Gone;
                // Outside ARC the image is redrawn from the stored status on every resume.
                UpdateUI();
            }


            // Page tracking is tagged demo or connected by mode.
            if (AppStatus.AppMode == ApplicationMode.Demo)
                OmnitureTracker.TrackPage("Spatial Configurator", "demo");
            else
            {
                OmnitureTracker.TrackPage("Spatial Configurator", "connected");
                if (AppStatus.AppMode == ApplicationMode.ARC)
                {
                    // ARC shows the front buttons in place of the zoom layout.
                    layoutSideLookControl.Visibility = ViewStates.Gone;
                    layoutARCSideLookControl.Visibility = ViewStates.Visible;
                }
                else
                {
                    layoutARCSideLookControl.Visibility = ViewStates.Gone;
                }
            }
        }

        /// <summary>
        /// Removing with a new delegate works because delegates compare equal by target and method,
        /// so this undoes the OnResume subscription.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();

            AnswerParser.StatusRegister1AnswerReceived -= new AnswerParser.StatusRegister1AnswerHandler(Status1AnswerHandler);
            AnswerParser.StatusRegister2AnswerReceived -= new AnswerParser.StatusRegister2AnswerHandler(Status2AnswerHandler);

            if (AppStatus.AppMode == ApplicationMode.ARC)
            {
                // Stops running animations and drops the pending fade. The saved start time and
                // _currentImageState stay in place.
                _imageViewSpatialConfiguratorAnimator.ClearAnimation();
                // InitMainUI posts the remaining fade-out again on resume.
                _imageResetHandler.RemoveCallbacksAndMessages(null);

                if (SOLDAFENDatabase.Brand == EnumBrandCode.Lennar)
                {
                    imageSideLook.ClearAnimation();
                }
            }
        }
        #endregion



        /// <summary>
        /// Zoom level sent by the Top button and shown in demo. It is set once in OnCreate from the
        /// mode and configuration.
        /// </summary>
        byte IZDefault;

        #region methods
        /// <summary>
        /// Each handler reads AppStatus.AppMode when it is clicked, not when it is wired, so a mode
        /// change takes effect on the next click.
        /// </summary>
        private void InitializeUIElements()
        {

            txtSpan = FindViewById<TextView>(Resource.Id.txtSpan);
            txtSpan.Typeface = RCFontManager.Body;

            // The Max comes from a constant in Demo and from the configured maximum otherwise;
            // slider steps and progress values are clamped to it.
            if (AppStatus.AppMode == ApplicationMode.Demo)
                seekBarIZoom.Max = CoreConstants.MaxIZoomValue;
            else
                seekBarIZoom.Max = SRRepository.GetSRConfiguration().IZMaxPosition;

            imageButtonBottom = FindViewById<ImageButton>(Resource.Id.btnBack);
            imageButtonBottom.Click += delegate
            {
                if (AppStatus.AppMode == ApplicationMode.Demo)
                    LookBackDemo();
                else
                    LookBack();
            };

            imageButtonTop = FindViewById<ImageButton>(Resource.Id.btnTop);
            // In ARC with a headset connected the alert replaces the command; LookFront repeats
            // this check itself.
            imageButtonTop.Click += delegate
            {
                if (AppStatus.AppMode == ApplicationMode.Demo)
                    LookFrontDemo();
                else if (AppStatus.AppMode == ApplicationMode.ARC && IsHeadSetConnected())
                {
                    ShowHeadsetAlert();
                }
                else
                    LookFront();
            };

            imageButtonLeft = FindViewById<ImageButton>(Resource.Id.btnLeft);
            // Same pattern as Top: demo handler, headset alert in ARC, otherwise the command path.
            imageButtonLeft.Click += delegate
            {
                if (AppStatus.AppMode == ApplicationMode.Demo)
                    LookLeftDemo();
                else if (AppStatus.AppMode == ApplicationMode.ARC && IsHeadSetConnected())
                {
                    ShowHeadsetAlert();
                }
                else
                    LookLeft();
            };

            imageButtonRight = FindViewById<ImageButton>(Resource.Id.btnRight);
            imageButtonRight.Click += delegate
            {
                if (AppStatus.AppMode == ApplicationMode.Demo)
                    LookRightDemo();
                else if (AppStatus.AppMode == ApplicationMode.ARC && IsHeadSetConnected())
                {
                    ShowHeadsetAlert();
                }
                else
                    LookRight();
            };

            imageButtonCenter = FindViewById<ImageButton>(Resource.Id.btnCenter);
            // The center button selects automatic mode. It has no headset check here, but LookAuto
            // performs one.
            imageButtonCenter.Click += delegate
            {
                if (AppStatus.AppMode == ApplicationMode.Demo)
                    LookAutoDemo();
                else
                    LookAuto();
            };

            // Android SeekBar raises ProgressChanged for changes made in code as well as drags, so
            // every assignment to Progress also redraws the image through this handler.
            seekBarIZoom.ProgressChanged += delegate
            {
                SeekBarProgressChangedHandler();
            };

            // The zoom command is sent only when the finger lifts, not at each intermediate step.
            seekBarIZoom.StopTrackingTouch += delegate
            {
                SeekBarProgressStopTrackingHandler();
            };

            imgViewSliderLeft = FindViewById<ImageView>(Resource.Id.imgViewSliderLeft);
            // The arrows move the seek bar one step and then send through the same path as a
            // finished drag.
            imgViewSliderLeft.Click += delegate
            {
                SliderLeftClicked();
            };
            imgViewSliderRight = FindViewById<ImageView>(Resource.Id.imgViewSliderRight);
            imgViewSliderRight.Click += delegate
            {
                SliderRightClicked();
            };

            initializeARCSideLookControls();
        }

        /// <summary>
        /// Initial setup for ARC 1d side look controls
        /// </summary>
        private void initializeARCSideLookControls()
        {
            // Each button sends a fixed zoom level from 0 to 4 paired with its drawable, matching
            // the pairs stored in _arcCommandDictionary.
            _imageButtonFront01 = FindViewById<ImageButton>(Resource.Id.imageButtonFront01);

            _imageButtonFront03 = FindViewById<ImageButton>(Resource.Id.imageButtonFront03);

            _imageButtonFront06 = FindViewById<ImageButton>(Resource.Id.imageButtonFront06);

            _imageButtonFront08 = FindViewById<ImageButton>(Resource.Id.imageButtonFront08);

            _imageButtonFront10 = FindViewById<ImageButton>(Resource.Id.imageButtonFront10);

            _imageButtonFront01.Click += delegate
            {
                SendAcousticFrontCommand(new SetIntelliZoom1DCommand(
                    AppStatus.PairedHISide,
                    EnumAck.NoAck,
                    0),
                    Resource.Drawable.iz_slnf_front_mid_01);
            };

            _imageButtonFront03.Click += delegate
            {
                SendAcousticFrontCommand(new SetIntelliZoom1DCommand(
                    AppStatus.PairedHISide,
                    EnumAck.NoAck,
                    1),
                    Resource.Drawable.iz_slnf_front_mid_03);
            };

            _imageButtonFront06.Click += delegate
            {
                SendAcousticFrontCommand(new SetIntelliZoom1DCommand(
                    AppStatus.PairedHISide,
                    EnumAck.NoAck,
                    2),
                    Resource.Drawable.iz_slnf_front_mid_06);
            };

            _imageButtonFront08.Click += delegate
            {
                SendAcousticFrontCommand(new SetIntelliZoom1DCommand(
                    AppStatus.PairedHISide,
                    EnumAck.NoAck,
                    3),
                    Resource.Drawable.iz_slnf_front_mid_08);
            };

            _imageButtonFront10.Click += delegate
            {
                SendAcousticFrontCommand(new SetIntelliZoom1DCommand(
                       AppStatus.PairedHISide,
                       EnumAck.NoAck,
                       4),
                       Resource.Drawable.iz_slnf_front_mid_10);
            };
        }

        /// <summary>
        /// Flow: hide zoom, stop with an alert in ARC when a headset is connected, show the volume
        /// dialog, build and enqueue the command on a pool thread, then update the views after the
        /// await. The continuation runs back on the UI thread's synchronization context.
        /// </summary>
        private async void LookRight()
        {
            layoutIZoomControl.Visibility = ViewStates.Invisible;

            if (AppStatus.AppMode == ApplicationMode.ARC && IsHeadSetConnected())
            {
                ShowHeadsetAlert();
                return;
            }

            CheckVolumeIfInARCMode();

            BaseCommand cmd = null;
            await Task.Factory.StartNew(() =>
            {
                // Side look available sends SLNFRightCommand. Without it, ARC sends zoom at the
                // default constant and other modes send zoom level 1.
                if (SRRepository.GetSRConfiguration().IsSidelookAvailable)
                    cmd = new SLNFRightCommand(AppStatus.PairedHISide, EnumAck.NoAck);
                else if (AppStatus.AppMode == ApplicationMode.ARC)
                    cmd = new SetIntelliZoom1DCommand(AppStatus.PairedHISide, EnumAck.NoAck, CoreConstants.IZoomDefalutValue);
                else
                    cmd = new SetIntelliZoom1DCommand(AppStatus.PairedHISide, EnumAck.NoAck, 1);
                CommandQueue.EnqueueCommand(ref cmd);

                OmnitureTracker.TrackSpatialConfigurator("right", "connected");
            });

            // Right uses slnf_front, the same image UpdateUI shows for EnumSideLook.Right.
            if (SRRepository.GetSRConfiguration().IsSidelookAvailable)
                imageSideLook.SetImageResource(Resource.Drawable.slnf_front);
            else
            {
                imageSideLook.SetImageResource(ImageFactory.GetSidelookFrontMainImage(1));
                // Setting Progress to 1 fires ProgressChanged, which draws the level-1 front image
                // again.
                seekBarIZoom.Progress = 1;
                if (AppStatus.AppMode != ApplicationMode.ARC)
                    layoutIZoomControl.Visibility = ViewStates.Visible;
                else
                    layoutIZoomControl.Visibility = ViewStates.Invisible;

            }
            if (AppStatus.AppMode == ApplicationMode.ARC)
            {
                // In ARC the image reverts to the default after 15 minutes unless another choice
                // rearms the timer.
                SetTimer(Resource.Drawable.slnf_front, SIDELOOK_IMAGE_RESET_TIME_IN_MILLISECONDS);
            }
            // Skips the next status-2 answer.
            SetStatus2UpdateInterval();
        }

        /// <summary>
        /// Demo records the direction in the status store instead of sending, so UpdateUI can
        /// redraw it later.
        /// </summary>
        private void LookRightDemo()
        {
            imageSideLook.SetImageResource(Resource.Drawable.slnf_front);

            layoutIZoomControl.Visibility = ViewStates.Invisible;
            SRRepository.GetSRStatus().SLNF = (byte)EnumSideLook.Right;

            OmnitureTracker.TrackSpatialConfigurator("right", "demo");
        }

        /// <summary>
        /// Mirrors LookRight, with SLNFLeftCommand and the left image.
        /// </summary>
        private async void LookLeft()
        {
            layoutIZoomControl.Visibility = ViewStates.Invisible;

            if (AppStatus.AppMode == ApplicationMode.ARC && IsHeadSetConnected())
            {
                ShowHeadsetAlert();
                return;
            }

            CheckVolumeIfInARCMode();

            BaseCommand cmd = null;

            await Task.Factory.StartNew(() =>
            {
                if (SRRepository.GetSRConfiguration().IsSidelookAvailable)
                    cmd = new SLNFLeftCommand(AppStatus.PairedHISide, EnumAck.NoAck);
                else if (AppStatus.AppMode == ApplicationMode.ARC)
                    cmd = new SetIntelliZoom1DCommand(AppStatus.PairedHISide, EnumAck.NoAck, CoreConstants.IZoomDefalutValue);
                else
                    cmd = new SetIntelliZoom1DCommand(AppStatus.PairedHISide, EnumAck.NoAck, 1);

                CommandQueue.EnqueueCommand(ref cmd);

                OmnitureTracker.TrackSpatialConfigurator("left", "connected");
            });

            if (SRRepository.GetSRConfiguration().IsSidelookAvailable)
                imageSideLook.SetImageResource(Resource.Drawable.slnf_left);
            else
            {
                imageSideLook.SetImageResource(ImageFactory.GetSidelookFrontMainImage(1));
                seekBarIZoom.Progress = 1;
                if (AppStatus.AppMode != ApplicationMode.ARC)
                    layoutIZoomControl.Visibility = ViewStates.Visible;
                else
                    layoutIZoomControl.Visibility = ViewStates.Invisible;
            }
            if (AppStatus.AppMode == ApplicationMode.ARC)
            {
                SetTimer(Resource.Drawable.slnf_left, SIDELOOK_IMAGE_RESET_TIME_IN_MILLISECONDS);
            }
            SetStatus2UpdateInterval();
        }

        private void LookLeftDemo()
        {
            imageSideLook.SetImageResource(Resource.Drawable.slnf_left);

            layoutIZoomControl.Visibility = ViewStates.Invisible;
            SRRepository.GetSRStatus().SLNF = (byte)EnumSideLook.Left;

            OmnitureTracker.TrackSpatialConfigurator("left", "demo");
        }


        /// <summary>
        /// Back sends SLNFBackCommand whether or not side look is available, and always hides the
        /// zoom controls.
        /// </summary>
        private async void LookBack()
        {
            if (AppStatus.AppMode == ApplicationMode.ARC && IsHeadSetConnected())
            {
                ShowHeadsetAlert();
                return;
            }

            CheckVolumeIfInARCMode();

            await Task.Factory.StartNew(() =>
            {
                BaseCommand cmd = new SLNFBackCommand(AppStatus.PairedHISide, EnumAck.NoAck);

                CommandQueue.EnqueueCommand(ref cmd);

                OmnitureTracker.TrackSpatialConfigurator("back", "connected");
            });

            imageSideLook.SetImageResource(Resource.Drawable.slnf_back);
            layoutIZoomControl.Visibility = ViewStates.Invisible;
            SetStatus2UpdateInterval();

            if (AppStatus.AppMode == ApplicationMode.ARC)
            {
                SetTimer(Resource.Drawable.slnf_back, SIDELOOK_IMAGE_RESET_TIME_IN_MILLISECONDS);
            }
        }

        /// <summary>
        /// Demo counterpart of LookBack; stores Back in the status.
        /// </summary>
        private void LookBackDemo()
        {
            imageSideLook.SetImageResource(Resource.Drawable.slnf_back);

            layoutIZoomControl.Visibility = ViewStates.Invisible;
            SRRepository.GetSRStatus().SLNF = (byte)EnumSideLook.Back;

            OmnitureTracker.TrackSpatialConfigurator("back", "demo");
        }

        /// <summary>
        /// Sends IZDefault as the zoom level. In ARC the headset is checked again after the send.
        /// If one is connected by then, an alert is shown and the image stays unchanged.
        /// </summary>
        private async void LookFront()
        {
            if (AppStatus.AppMode == ApplicationMode.ARC && IsHeadSetConnected())
            {
                ShowHeadsetAlert();
                return;
            }

            CheckVolumeIfInARCMode();

            await Task.Factory.StartNew(() =>
            {
                BaseCommand cmd = new SetIntelliZoom1DCommand(AppStatus.PairedHISide, EnumAck.NoAck, IZDefault);
                CommandQueue.EnqueueCommand(ref cmd);

                OmnitureTracker.TrackSpatialConfigurator("top", "connected");
            });


            if (AppStatus.AppMode == ApplicationMode.ARC)
            {
                if (AppBaseActivity.IsHeadsetConnected())
                {
                    ShowHeadsetAlert();
                }
                else
                {
                    // ARC front always shows the mid_08 image, whatever IZDefault is.
                    imageSideLook.SetImageResource(Resource.Drawable.iz_slnf_front_mid_08);
                    layoutIZoomControl.Visibility = ViewStates.Invisible;
                    SetStatus2UpdateInterval();

                    SetTimer(Resource.Drawable.iz_slnf_front_mid_08, SIDELOOK_IMAGE_RESET_TIME_IN_MILLISECONDS);
                }
            }
            else
            {
                // Outside ARC, setting Progress also redraws through ProgressChanged; the explicit
                // SetImageResource below draws the same image.
                seekBarIZoom.Progress = IZDefault;
                imageSideLook.SetImageResource(ImageFactory.GetSidelookFrontMainImage(IZDefault));

                // A default zoom of 0 is tracked as "360".
                if (IZDefault == 0)
                {
                    OmnitureTracker.TrackSpatialConfigurator("360", "connected");
                }

                layoutIZoomControl.Visibility = ViewStates.Visible;
                SetStatus2UpdateInterval();
            }
        }

        /// <summary>
        /// Setting Progress fires ProgressChanged, which in Demo already writes IZoom1D. The
        /// assignment at the end writes the same value.
        /// </summary>
        private void LookFrontDemo()
        {

            layoutIZoomControl.Visibility = ViewStates.Visible;
            seekBarIZoom.Progress = IZDefault;

            if (IZDefault == 0)
            {
                OmnitureTracker.TrackSpatialConfigurator("360", "demo");
            }

            imageSideLook.SetImageResource(ImageFactory.GetSidelookFrontMainImage(IZDefault));

            SRRepository.GetSRStatus().SLNF = (byte)EnumSideLook.Front;
            SRRepository.GetSRStatus().IZoom1D = seekBarIZoom.Progress;


            OmnitureTracker.TrackSpatialConfigurator("top", "demo");
        }

        /// <summary>
        /// Auto sends SLNFOffCommand, shows sl1 and arms no ARC reset timer.
        /// </summary>
        private async void LookAuto()
        {
            if (AppStatus.AppMode == ApplicationMode.ARC && IsHeadSetConnected())
            {
                ShowHeadsetAlert();
                return;
            }

            CheckVolumeIfInARCMode();

            await Task.Factory.StartNew(() =>
            {
                BaseCommand cmd = new SLNFOffCommand(AppStatus.PairedHISide, EnumAck.NoAck);
                CommandQueue.EnqueueCommand(ref cmd);
            });

            imageSideLook.SetImageResource(Resource.Drawable.sl1);
            layoutIZoomControl.Visibility = ViewStates.Invisible;
            SetStatus2UpdateInterval();
        }

        private void LookAutoDemo()
        {
            imageSideLook.SetImageResource(Resource.Drawable.sl1);

            layoutIZoomControl.Visibility = ViewStates.Invisible;
            SRRepository.GetSRStatus().SLNF = (byte)EnumSideLook.Auto;
        }

        /// <summary>
        /// Keeps the image in step with the seek bar on every change. Only Demo stores the level,
        /// because other modes get it back from the device status.
        /// </summary>
        private void SeekBarProgressChangedHandler()
        {
            imageSideLook.SetImageResource(ImageFactory.GetSidelookFrontMainImage(seekBarIZoom.Progress));
            if (AppStatus.AppMode == ApplicationMode.Demo)
                SRRepository.GetSRStatus().IZoom1D = seekBarIZoom.Progress;
        }

        /// <summary>
        /// Outside Demo the current progress is sent. The cast to byte keeps only the low 8 bits,
        /// so it relies on Max staying within 0 to 255.
        /// </summary>
        private void SeekBarProgressStopTrackingHandler()
        {
            if (AppStatus.AppMode != ApplicationMode.Demo)
            {
                SendIntelliZoom((byte)seekBarIZoom.Progress);
            }
        }

        /// <summary>
        /// Enqueues on a pool thread, then sets the skip count after the await.
        /// </summary>
        private async void SendIntelliZoom(byte value)
        {
            CheckVolumeIfInARCMode();
            await Task.Factory.StartNew(() =>
            {
                BaseCommand cmd = new SetIntelliZoom1DCommand(AppStatus.PairedHISide, EnumAck.NoAck, value);
                CommandQueue.EnqueueCommand(ref cmd);
            });
            SetStatus2UpdateInterval();
        }

        /// <summary>
        /// Example: a send sets the interval to 1. The first answer lowers it to 0 without a
        /// redraw, and the second answer calls UpdateUI.
        /// </summary>
        private void Status2AnswerHandler()
        {
            if (Status2UpdateInterval <= 0)
                UpdateUI();
            else
                Status2UpdateInterval--;
        }

        /// <summary>
        /// Closes the screen whenever a status-1 answer finds that the current program is not the
        /// first available one.
        /// </summary>
        private void Status1AnswerHandler()
        {
            if (!IsFirstUniversal())
            {
                this.Finish();
            }
        }
        /// <summary>
        /// Rebuilds the view from the stored SLNF value. Values outside the five listed cases leave
        /// the image as it was, with zoom hidden.
        /// </summary>
        private void UpdateUI()
        {
            EnumSideLook sideLook = (EnumSideLook)SRRepository.GetSRStatus().SLNF;

            layoutIZoomControl.Visibility = ViewStates.Invisible;

            switch (sideLook)
            {
                case EnumSideLook.Auto:
                    imageSideLook.SetImageResource(Resource.Drawable.sl1);
                    break;

                case EnumSideLook.Front:
                    if (AppStatus.AppMode == ApplicationMode.ARC)
                    {
                        // In ARC, setting Progress first redraws the non-acoustic image through
                        // ProgressChanged. It is then replaced by the acoustic image, and the
                        // matching stored command is sent again, which also rearms the timer and
                        // resets the skip count.
                        var imageValue = SRRepository.GetSRStatus().IZoom1D;

                        seekBarIZoom.Progress = imageValue;

                        _currentImageState = ImageFactory.GetAcousticSidelookFrontMainImage(seekBarIZoom.Progress);

                        imageSideLook.SetImageResource(ImageFactory.GetAcousticSidelookFrontMainImage(seekBarIZoom.Progress));

                        SendAcousticFrontCommand(
                            _arcCommandDictionary[ImageFactory.GetAcousticSidelookFrontMainImage(seekBarIZoom.Progress)],
                            ImageFactory.GetAcousticSidelookFrontMainImage(seekBarIZoom.Progress));
                    }
                    else
                    {
                        // Outside ARC the zoom controls appear and the image follows the stored
                        // level.
                        layoutIZoomControl.Visibility = ViewStates.Visible;

                        int value = SRRepository.GetSRStatus().IZoom1D;
                        seekBarIZoom.Progress = value;
                        imageSideLook.SetImageResource(ImageFactory.GetSidelookFrontMainImage(seekBarIZoom.Progress));
                    }
                    break;

                case EnumSideLook.Right:
                    imageSideLook.SetImageResource(Resource.Drawable.slnf_front);
                    break;

                case EnumSideLook.Left:
                    imageSideLook.SetImageResource(Resource.Drawable.slnf_left);
                    break;

                case EnumSideLook.Back:
                    imageSideLook.SetImageResource(Resource.Drawable.slnf_back);
                    break;
            }
        }

        /// <summary>
        /// One answer is skipped; see Status2AnswerHandler.
        /// </summary>
        private void SetStatus2UpdateInterval()
        {
            Status2UpdateInterval = 1;
        }

        /// <summary>
        /// Example: progress 3 becomes 2 and 2 is sent. At 0 it stays 0, but 0 is still sent.
        /// </summary>
        private void SliderLeftClicked()
        {
            if (seekBarIZoom.Progress > 0)
                seekBarIZoom.Progress -= 1;

            SeekBarProgressStopTrackingHandler();
        }

        /// <summary>
        /// Stops at Max. At Max the unchanged value is sent again.
        /// </summary>
        private void SliderRightClicked()
        {
            if (seekBarIZoom.Progress < seekBarIZoom.Max)
                seekBarIZoom.Progress += 1;

            SeekBarProgressStopTrackingHandler();
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            this.Finish();
        }

        /// <summary>
        /// Compares the ID of the first available program with the current one. A null list gives
        /// false, which makes Status1AnswerHandler close the screen. A non-null list must have at
        /// least one entry, because index 0 is read.
        /// </summary>
        private bool IsFirstUniversal()
        {
            var first = false;

            var programs = SRRepository.GetAllAvailablePrograms();
            var currentProgram = SRRepository.GetCurrentProgram();

            if (programs != null)
            {
                var firstProgram = programs[0];
                if (firstProgram.ID == currentProgram.ID)
                    first = true;
                else
                    first = false;
            }

            return first;
        }
        #endregion

        #region  ARC
        /// <summary>
        /// Sends the acoustic front command.
        /// </summary>
        /// <param name="cmd">Cmd.</param>
        /// <param name="imageResource">Image resource.</param>
        private async void SendAcousticFrontCommand(BaseCommand cmd, int imageResource)
        {
            // The volume dialog is shown even when the headset alert then blocks the send.
            CheckVolumeIfInARCMode();

            bool isHeadsetConnected = AppBaseActivity.IsHeadsetConnected();
            if (isHeadsetConnected)
            {
                ShowHeadsetAlert();
            }
            else
            {
                // Enqueues on a pool thread. The views and timer are updated after the await on
                // the UI context.
                await Task.Factory.StartNew(() => { CommandQueue.EnqueueCommand(ref cmd); });
                imageSideLook.SetImageResource(imageResource);
                layoutIZoomControl.Visibility = ViewStates.Invisible;
                SetStatus2UpdateInterval();

                // Stores this drawable as _currentImageState, so InitMainUI can restore it later.
                SetTimer(imageResource, SIDELOOK_IMAGE_RESET_TIME_IN_MILLISECONDS);
            }
        }

        /// <summary>
        /// Inits the main UI, in this scenario when controller comes to foreground.
        /// Does the calulation on when and how long to update the imageview in slide look, if value available in 
        /// shared preferences.
        /// 
        /// Also sets the opacity of spatial configurator animator to zero
        /// </summary>
        private void InitMainUI()
        {
            // 0 means no timer image has been saved in this process yet, so the default front
            // image is used.
            if (_currentImageState == 0)
                _currentImageState = Resource.Drawable.slnf_front_mid;

            imageSideLook.SetImageResource(_currentImageState);

            var lastSideLookSetTime = GetSavedTimeFromSharedPrefs();
            ArcTracer.Instance.Log(Common.Core.LogLevel.Info, "lastSideLookSetTime - " + lastSideLookSetTime);

            var resImage = _currentImageState;
            if (lastSideLookSetTime != null)
            {
                // Example: armed 5 minutes ago gives 900000 - 300000 = 600000 ms, so the timer is
                // rearmed for 600000 ms. Armed 20 minutes ago gives a negative value, so the
                // default image is shown instead.
                var remainingTimeInMillis = (long)CalculateRemainingTime(lastSideLookSetTime);
                if (remainingTimeInMillis > 0 && remainingTimeInMillis < SIDELOOK_IMAGE_RESET_TIME_IN_MILLISECONDS)
                {
                    // No timer is needed when the image is already the default it would reset to.
                    if (resImage != Resource.Drawable.slnf_front_mid)
                        SetTimer(resImage, remainingTimeInMillis);
                }
                else
                    resImage = Resource.Drawable.slnf_front_mid;
            }

            imageSideLook.SetImageResource(resImage);

            // The overlay is made invisible until AnimateFadeOut raises it again.
            _imageViewSpatialConfiguratorAnimator.Alpha = 0; //Dont show the spatial configurator animator
        }

        /// <summary>
        /// Calculates the remaining time for animation to play till 15 minutes.
        /// </summary>
        /// <returns>The remaining time.</returns>
        /// <param name="lastSideLookSetTime">Last side look set time.</param>
        private double CalculateRemainingTime(string lastSideLookSetTime)
        {
            DateTime dtTimer;
            // If parsing fails, dtTimer stays DateTime.MinValue. The elapsed span is then huge,
            // the result negative, and InitMainUI falls back to the default image.
            DateTime.TryParse(lastSideLookSetTime, out dtTimer);
            ArcTracer.Instance.Log(Common.Core.LogLevel.Info, "lastSideLookSetTime dtTimer - " + dtTimer.ToString());
            ArcTracer.Instance.Log(Common.Core.LogLevel.Info, "DateTime.Now - " + DateTime.Now.ToString());
            // Uses local time in the same current-culture string format
            // SaveCurrentTimeInSharedPrefs writes.
            var ts = DateTime.Now.Subtract(dtTimer);
            ArcTracer.Instance.Log(Common.Core.LogLevel.Info, "TimeSpan - " + ts.TotalMinutes.ToString());

            double totalTimeInMillis = ts.TotalMilliseconds;
            // Elapsed time is truncated to whole milliseconds before subtracting from 900000.
            double remainingTimeInMillis = SIDELOOK_IMAGE_RESET_TIME_IN_MILLISECONDS - (long)totalTimeInMillis;

            return remainingTimeInMillis;
        }

        /// <summary>
        /// Shows animation fadeout. This animatiom will overlay the main sidelook and plays fadeout by changing the opacity to 0.
        /// </summary>
        /// <param name="resImage">Res image.</param>
        private void AnimateFadeOut(int resImage)
        {
            // The overlay starts fully visible with the expiring image and fades to 0 over 400 ms,
            // so that image appears to dissolve over the default image underneath.
            _imageViewSpatialConfiguratorAnimator.ClearAnimation();
            _imageViewSpatialConfiguratorAnimator.Alpha = 1;
            _imageViewSpatialConfiguratorAnimator.SetImageResource(resImage);
            _imageViewSpatialConfiguratorAnimator.Animate().Alpha(0).SetDuration(SIDELOOK_FADEOUT_ANIMATION_DURATION);

            // For the brand code checked here, the main image also fades in from 0. Other brands
            // get the default image at once.
            if (SOLDAFENDatabase.Brand == EnumBrandCode.Lennar)
            {
                imageSideLook.ClearAnimation();
                imageSideLook.Alpha = 0;
                imageSideLook.SetImageResource(Resource.Drawable.slnf_front_mid);
                imageSideLook.Animate().Alpha(1).SetDuration(SIDELOOK_FADEOUT_ANIMATION_DURATION);
            }
            else
            {
                imageSideLook.SetImageResource(Resource.Drawable.slnf_front_mid);
                imageSideLook.Alpha = 1;
            }

            // Sets _currentImageState to the default, so the next InitMainUI arms no timer.
            ResetImageReference();
        }

        /// <summary>
        /// Sets the timer.
        /// </summary>
        /// <param name="resImage">Res image.</param>
        /// <param name="delayMillis">Delay millis.</param>
        private void SetTimer(int resImage, long delayMillis)
        {
            // Order: record the start time and image for InitMainUI, clear any pending fade so
            // only one can be queued, then post the new one. A later call replaces an earlier
            // timer.
            SaveCurrentTimeInSharedPrefs();

            SaveImageReference(resImage);

            _imageResetHandler.RemoveCallbacksAndMessages(null);
            _animateImageAction = () => { AnimateFadeOut(resImage); };
            _imageResetHandler.PostDelayed(_animateImageAction, delayMillis);
        }

        /// <summary>
        /// Saves the current time in shared preferences.
        /// </summary>
        private void SaveCurrentTimeInSharedPrefs()
        {
            // Commit writes synchronously. Apply then queues the same edit again asynchronously.
            var prefs = PreferenceManager.GetDefaultSharedPreferences(this);
            var editor = prefs.Edit();
            editor.PutString(SIDELOOKTIMER_KEY, DateTime.Now.ToString());
            editor.Commit();
            editor.Apply();
        }

        /// <summary>
        /// Gets the saved time from shared prefs.
        /// </summary>
        /// <returns>The saved time from shared prefs.</returns>
        private string GetSavedTimeFromSharedPrefs()
        {
            // Returns null when no timer was ever armed, and InitMainUI then skips the
            // remaining-time logic.
            var prefs = PreferenceManager.GetDefaultSharedPreferences(this);
            return prefs.GetString(SIDELOOKTIMER_KEY, null);
        }

        /// <summary>
        /// Saves the image reference.
        /// </summary>
        /// <param name="resImage">Res image.</param>
        private void SaveImageReference(int resImage)
        {
            _currentImageState = resImage;
        }

        /// <summary>
        /// Resets the image reference.
        /// </summary>
        public static void ResetImageReference()
        {
            _currentImageState = Resource.Drawable.slnf_front_mid;
        }

        private void ShowHeadsetAlert()
        {
            // The OK button only dismisses the dialog.
            var alert = new Android.App.AlertDialog.Builder(this)
            .SetPositiveButton(this.Resources.GetString(Resource.String.Ok),
                (sender, args) => { }
            )
            .SetMessage(this.Resources.GetString(Resource.String.connect_your_headsets_to_change_settings_message))
            .SetTitle(this.Resources.GetString(Resource.String.connect_your_headsets_to_change_settings_title));
            alert.Show();
        }

        private bool IsHeadSetConnected()
        {
            bool isHeadSetConnected = false;

            // True only in ARC mode while the base activity reports a headset.
            if (AppStatus.AppMode == ApplicationMode.ARC && AppBaseActivity.IsHeadsetConnected())
            {
                isHeadSetConnected = true;
            }

            return isHeadSetConnected;
        }

        private void CheckVolumeIfInARCMode()
        {
            // The volume dialog appears only in ARC mode and is shown before every ARC command
            // send.
            if (AppStatus.AppMode == ApplicationMode.ARC)
                VolumeManager.ShowVolumeDialog(_context);
        }
        #endregion
    }
}
