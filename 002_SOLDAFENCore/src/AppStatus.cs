/*
 * Holds process-wide runtime state in static properties. Almost none of it is persisted. The
 * exception is AppMode: it is loaded from AppConfigurationManager when the class is first used and
 * written back through SetAppMode. HISystem works out whether the paired hearing system is
 * binaural or mono. It does this from PairedHISide and the per-side configuration in SRRepository.
 */
using ARC.Core;
using ARC.Util;
using System.Collections.Generic;
using System.Diagnostics;

namespace SOLDAFEN.Core
{
    public static class AppStatus
    {
        /// <summary>
        /// Touching AppStatus for the first time also triggers AppConfigurationManager's static
        /// initialization, because of the AppMode read. Properties not set here, such as
        /// SRConnectionAvailable, AppReconnecting and StopWatch, start at their defaults.
        /// </summary>
        static AppStatus()
        {
            LanyardUnplugged = false;
            PairedHISide = EnumSide.None;
            SelectedSource = EnumSource.NONE;
            SelectedSourceAddr = "";
            IsSetupRunning = false;
            IsQuitAppCalled = false;
            ManualPairingInProgress = false;
            GoToHome = false;
            AppMode = AppConfigurationManager.AppMode;
        }

        /// <summary>
        /// The private setter means only SetAppMode changes the mode, which keeps the stored copy
        /// in step.
        /// </summary>
        public static ApplicationMode AppMode { get; private set; }

        public static bool SRConnectionAvailable { get; set; }
        public static bool IsSetupRunning { get; set; }
        public static bool IsQuitAppCalled { get; set; }
        public static EnumSide PairedHISide { get; set; }
        public static bool AppReconnecting { get; set; }
        public static EnumE2E e2eStatus { get; set; }

        public static bool ManualPairingInProgress { get; set; }
        public static bool NewSetupInsideApp { get; set; }

        /// <summary>
        /// selectedSource keeps track of the input source currently selected.
        /// </summary>
        public static EnumSource SelectedSource { get; set; }
        public static string DemoSourceName { get; set; }
        public static string SelectedSourceAddr { get; set; }

        /// <summary>
        /// Both and Right read the right-side configuration, and every other side, including None,
        /// reads the left. For example, with PairedHISide None, the result comes from
        /// SRConfigLeft.IsBinaurallyFitted.
        /// </summary>
        public static EnumHISystem HISystem
        {
            get
            {
                if (PairedHISide == EnumSide.Both)
                {
                    if (SRRepository.SRConfigRight.IsBinaurallyFitted)
                        return EnumHISystem.Binaural;
                    else
                        return EnumHISystem.Mono;
                }
                else if (PairedHISide == EnumSide.Right)
                {
                    if (SRRepository.SRConfigRight.IsBinaurallyFitted)
                        return EnumHISystem.Binaural;
                    else
                        return EnumHISystem.Mono;
                }
                else
                {
                    if (SRRepository.SRConfigLeft.IsBinaurallyFitted)
                        return EnumHISystem.Binaural;
                    else
                        return EnumHISystem.Mono;
                }
            }
        }

        public static Stopwatch StopWatch { get; set; }
        public static bool GoToHome { get; set; }

        public static bool LanyardUnplugged { get; set; }
        //methods

        public static void SetAppMode(ApplicationMode mode)
        {
            // Updates the in-memory mode, then the stored mode. IsInDemoMode is cleared first and
            // set again only for DemoMode, so switching away from demo always clears it. Example:
            // ARCMode ends with IsInDemoMode false and every program's volume levels reset to 7.
            AppMode = mode;

            AppConfigurationManager.AppMode = mode;

            AppConfigurationManager.IsInDemoMode = false;

            if (mode == ApplicationMode.DemoMode)
            {
                AppConfigurationManager.IsInDemoMode = true;
            }
            else if (mode == ApplicationMode.ARCMode)
            {
                SetDefaultVolumeLevelsForARCMode();
            }
        }
        private static void SetDefaultVolumeLevelsForARCMode()
        {
            var programList = (List<SRProgram>)SRRepository.GetAllAvailablePrograms();
            // If the repository returns null, no programs are changed.
            if (programList != null)
            {
                for (int i = 0; i < programList.Count; i++)
                {
                    var prog = programList[i];
                    // The three levels are fixed at 7 and each program is saved on its own, so a
                    // save that fails partway through leaves earlier programs already updated.
                    prog.VolumeControlLevel = 7;
                    prog.TinnitusVolumeLevel = 7;
                    prog.SoundControlShape = 7;
                    SRRepository.SaveSRProgramWithVolumeLevelForFallbackMode(prog);
                }
            }
        }
        /// <summary>
        /// Returns the same value as the AppMode property.
        /// </summary>
        public static ApplicationMode GetAppMode()
        {
            return AppMode;
        }
    }
}
