using System;
using System.Collections.Generic;
using ARC.Core;

namespace SOLDAFEN.Core
{
    /// <summary>
    /// Static facade over the app and device state. Most values are read again from the
    /// repositories on each access, not cached.
    /// </summary>
    public class SRStateManager
    {
        public static bool IsHIAvailable = true;
		public static string SLforwardIndicatorImage = String.Empty;
		public static string SLbackwardindicatorImage = String.Empty;
		public static string SLMainImage = String.Empty;

        public static int currentVolume;

        public static int currentTinnitusVolume;

		/// <summary>
		/// Stored in AppStatus, so every reader of the selected source sees the same value.
		/// </summary>
		public static EnumSource currentSource {
			get 
			{
				return AppStatus.SelectedSource;
			}
			set
			{
				AppStatus.SelectedSource = value;
			}
		}

		/// <summary>
		/// True for any selected source other than NONE.
		/// </summary>
		public static bool IsSource {
			get 
			{
				if (AppStatus.SelectedSource == EnumSource.NONE) {
					return false;
				}
				return true;
			}
			set 
			{
				// Nothing to store: the value follows AppStatus.SelectedSource.
			}
		}

		/// <summary>
		/// Demo mode reads its configuration from the demo repository, so nothing from the real
		/// device is used.
		/// </summary>
		public static SRConfiguration Config {
			get {
				if (AppStatus.AppMode == ApplicationMode.DemoMode) {
					return SRDemoRepository.GetSRConfiguration ();
				} else {
					return SRRepository.GetSRConfiguration();
				}
			}
		}

        /// <summary>
        /// All three conditions must hold: the configuration allows it, the mode is on and pairing
        /// is done.
        /// </summary>
        public static bool IsARCAvailable
        {
            get
            {
                return (Config.IsARCEnabled && AppConfigurationManager.IsARCModeOn && AppConfigurationManager.IsARCPairingDone);        
            }
        }

		public static bool IsMuted
		{
			get { return SRRepository.GetSRStatus().IsHIInStandBy; }
			set { SRRepository.GetSRStatus().IsHIInStandBy = value; }
		}

		public static bool IsMicMuted
		{
			get { return SRRepository.GetSRStatus ().IsMicMute; }
			set { SRRepository.GetSRStatus().IsMicMute = value; }
		}

		/// <summary>
		/// Both branches return false only when neither side has answered within the timeout.
		/// </summary>
		public static bool IsBothHIConnected
		{
			get { 
				if(AppStatus.HISystem == EnumHISystem.Binaural) {
					if ((HIConectionStateLeft == HIConnectionState.Disconnected) && (HIConectionStateRight == HIConnectionState.Disconnected)) 
					{
						return false;
					}

					return true;
				} else { 
					if ((HIConectionStateLeft == HIConnectionState.Disconnected) && (HIConectionStateRight == HIConnectionState.Disconnected)) 
					{
						return false;
					}

					return true;
				}
			}
		}

		/// <summary>
		/// Without an SR connection this is always true. Binaural needs both sides connected;
		/// otherwise one side is enough.
		/// </summary>
		public static bool IsHIConnected
		{
			get { 
				if (AppStatus.SRConnectionAvailable) {
					if (AppStatus.HISystem == EnumHISystem.Binaural) {
						if ((HIConectionStateLeft == HIConnectionState.Disconnected) || (HIConectionStateRight == HIConnectionState.Disconnected)) {
							return false;
						}

						return true;
					} else {
						if ((HIConectionStateLeft == HIConnectionState.Disconnected) && (HIConectionStateRight == HIConnectionState.Disconnected)) {
							return false;
						}

						return true;
					} 
				}
				return true;
			}
		}

		/// <summary>
		/// A side counts as disconnected once its last answer is older than
		/// CoreConstants.HIDisconnectTimeout milliseconds. Without an SR connection it is always
		/// reported as connected.
		/// </summary>
		public static HIConnectionState HIConectionStateLeft
		{
			get 
			{
				if (AppStatus.SRConnectionAvailable) {
					TimeSpan difference = DateTime.Now.Subtract (SRRepository.StatusLeft.AnswerTime);
					double timeout = difference.TotalMilliseconds;

					if (timeout > CoreConstants.HIDisconnectTimeout) {
						return HIConnectionState.Disconnected;
					} else {
						return HIConnectionState.Connected;
					}						
				} else {
					return HIConnectionState.Connected;	
				}
			}
		}

		public static HIConnectionState HIConectionStateRight
		{
			get 
			{
				if (AppStatus.SRConnectionAvailable) {
					TimeSpan difference = DateTime.Now.Subtract (SRRepository.StatusRight.AnswerTime);
					double timeout = difference.TotalMilliseconds;

					if (timeout > CoreConstants.HIDisconnectTimeout) {
						return HIConnectionState.Disconnected;
					} else {
						return HIConnectionState.Connected;
					}
				} else {
					return HIConnectionState.Connected;	
				}
			}
		}

		/// <summary>
		/// True only when both sides have been silent longer than HINoAnswerTimeout. This check
		/// does not look at the SR connection.
		/// </summary>
		public static bool IsHINoAnswer
		{
			get 
			{
				DateTime dt = DateTime.Now;
				TimeSpan differenceLeft = dt.Subtract(SRRepository.StatusLeft.AnswerTime);
				TimeSpan differenceRight = DateTime.Now.Subtract(SRRepository.StatusRight.AnswerTime);

				double timeoutLeft = differenceLeft.TotalMilliseconds;
				double timeoutRight = differenceRight.TotalMilliseconds;

				if ((timeoutLeft > CoreConstants.HINoAnswerTimeout) && (timeoutRight > CoreConstants.HINoAnswerTimeout)) {
					return true;
				} else {
					return false;
				}					
			}
		}

		/// <summary>
		/// Demo mode reads the current program from the demo repository, as Config does.
		/// </summary>
		public static SRProgram currentProgram {
			get {
				if (AppStatus.AppMode == ApplicationMode.DemoMode) {
					return SRDemoRepository.GetCurrentProgram();
				} else {
					return SRRepository.GetCurrentProgram ();
				}							
			}
		}

		/// <summary>
		/// Converts the raw battery status from the device into the app's 0 to 10 battery level.
		/// </summary>
		public static int SRBatteryLevel {
			get {
				int stat = SRRepository.Information.BatteryStatus;

				return CommandUtils.BattertStatusToLevel(stat);
			}
		}

		public static bool isVCAvailable {
			get {
				return currentProgram.IsVCAvailable;
			}
			set {
				currentProgram.IsVCAvailable = value;
			}
		}

        /// <summary>
        /// Current program is intellilook available.
        /// Condition: 
        ///     -Intellilook enabled;
        ///     -currentProgram.Name = Universal (==ProgramNameLabel 1);
        ///     -Universal is the first available program in the list.
        /// </summary>
        public static bool isIntellilookAvailable
        {
            get
            {
                return currentProgram.ProgramNameLabel == 1 &&
                       IsFirstUniversal(currentProgram) &&
                       Config.IsIntelliLookAvailable;
            }
            set { Config.IsIntelliLookAvailable = value; }
        }
        
		public static bool isTinitusAvailable {
			get {
				return currentProgram.IsTinMaskerVCEnabled;
			}
			set {
				currentProgram.IsTinMaskerVCEnabled = value;
			}
		}

		public static SRStatus currentSRStatus {
			get {
				return SRRepository.GetSRStatus ();
			}
		}

		/// <summary>
		/// True only when the given program has the same ID as the first available program. An
		/// empty or null list gives false.
		/// </summary>
		public static bool IsFirstUniversal(SRProgram currentProgram)
		{
			bool firstUniversal = false;

			// The cast throws if the repository returns another IEnumerable type.
			List<SRProgram> list = (List<SRProgram>)SRRepository.GetAllAvailablePrograms();

			if ((list != null) && (list.Count > 0)) 
			{
				SRProgram p = list [0];

				if (p.ID == currentProgram.ID) {
					firstUniversal = true;
				} else {
					firstUniversal = false;
				}
			}

			return firstUniversal;
		}

		/// <summary>
		/// The stored value is zero-based, so a stored 0 gives step size 1 and a stored 3 gives
		/// step size 4. CommandUtils maps only step sizes 1 to 4.
		/// </summary>
		public static int VCStepSize 
		{
			get {
				return SRRepository.GetSRConfiguration ().VCStepSize + 1;
			}
		}

		public static int TinnitusVCStepSize 
		{
			get {
				return SRRepository.GetSRConfiguration ().TinitusVCStepSize + 1;
			}
		}

		public static int SCStepSize 
		{
			get {
				return SRRepository.GetSRConfiguration ().SCStepSize + 1;
			}
		}
	}
}
