/*
 * Shared core types for the streamer protocol: constants for source answers, timeouts and
 * defaults, the transport and pairing-channel interfaces, the mic mute and unmute commands, and
 * TrackingInfo. The mic commands fill a command structure with classifier, trigger, ack, id and
 * value, ready for an ISRCommunicationManager to send. TrackingInfo reads the repository and
 * database anew on every call, so each answer reflects the state at that moment and comes back as
 * text.
 */
using System.Linq;

namespace SOLDAFEN.Core
{
    /// <summary>Six nibbles for the Set*All frames (Value1..Value6).</summary>
    public class CommandControlValues
    {
        /// <summary>
        /// Each property holds one nibble, so only values 0 to 15 fit the frames.
        /// </summary>
        public byte V1 { get; set; }
        public byte V2 { get; set; }
        public byte V3 { get; set; }
        public byte V4 { get; set; }
        public byte V5 { get; set; }
        public byte V6 { get; set; }
    }

    public static class CoreConstants
    {
        // Source texts of the SRC= answer.
        public const string SOURCE_NONE = "NONE";
        /// <summary>
        /// These texts match the names of the EnumSource members of the same meaning.
        /// </summary>
        public const string SOURCE_HFP = "HFP";
        public const string SOURCE_MLX = "MLX";
        public const string SOURCE_LINE = "LINE";
        public const string SOURCE_TELECOIL = "TELECOIL";
        public const string SOURCE_A2DP = "A2DP";
        // Milliseconds since an ear's last status answer.
        public const int HIDisconnectTimeout = 10000;
        public const int HINoAnswerTimeout = 20000;
        /// <summary>
        /// IntelliZoom defaults are 5 for the connected mode and 2 for ARC, both below
        /// MaxIZoomValue of 10.
        /// </summary>
        public const byte IZoomDefalutValue = 5;
        public const byte IZoomARCDefaultValue = 2;
        public const int MaxIZoomValue = 10;
        public const int MaxSBLevel = 15;
        /// <summary>
        /// This is the Telecoil program label, 4 in EnumProgramNameLabelSiemens.
        /// </summary>
        public const int TELECOIL_ASSIGNED_NAME = (int)EnumProgramNameLabelSiemens.Telecoil;
        public const int TRANSMITTER_ICON = 0;
    }

    /// <summary>Transport that CommandQueue sends a command's text through.</summary>
    public interface ISRCommunicationManager
    {
        void SendBTCommand(BaseCommand cmd);
    }

    /// <summary>ARC pairing channel shared with other apps.</summary>
    public interface ISharedPairingChannel
    {
        bool IsPairingChannelExists();
        byte GetPairingChannelID();
        void SavePairingChannelID(int pairingNumber);
    }

    /// <summary>Mutes the hearing instruments' microphones (Value1 = 1).</summary>
    public class MicMuteCommand : BaseCommandWithAck
    {
        /// <summary>
        /// Always sends Value1 = 1. The protected constructor lets MicUnmuteCommand fill the same
        /// fields with 0.
        /// </summary>
        public MicMuteCommand(EnumSide side, EnumAck ack) : this(side, ack, 1) { }

        protected MicMuteCommand(EnumSide side, EnumAck ack, byte mute)
        {
            // Command id 6 and classifier 0x09 identify the mic mute command; both are kept on the
            // command and also set in the frame structure.
            this.CommandId = (byte)EnumCommandIdValues.MicMute;
            this.Classifier = EnumCommandClassifier.MicMute;
            this.cmdStructure.Classifier = (byte)this.Classifier;
            // The side becomes the frame's trigger byte via CommandUtils, and the ack value is
            // stored as given.
            this.cmdStructure.Trigger = (byte)CommandUtils.EnumSideToEnumTrigger(side);
            this.cmdStructure.Ack = (byte)ack;
            this.cmdStructure.CommandId = (byte)this.CommandId;
            this.cmdStructure.Value1 = mute;
        }
    }

    /// <summary>Unmutes the microphones (Value1 = 0).</summary>
    public class MicUnmuteCommand : MicMuteCommand
    {
        public MicUnmuteCommand(EnumSide side, EnumAck ack) : base(side, ack, 0) { }
    }

    /// <summary>Device facts for usage tracking, read from the repository.</summary>
    public static class TrackingInfo
    {
        /// <summary>
        /// These are properties, not fields, so each use calls the repository again.
        /// </summary>
        static SRConfiguration Config { get { return SRRepository.GetSRConfiguration(); } }
        static System.Collections.Generic.IList<SRProgram> Programs { get { return SRRepository.GetAllAvailablePrograms(); } }

        /// <summary>
        /// Casts to this namespace's EnumBrandCode, where a code with no member prints as its
        /// number. For example, 1 gives Rexton and 42 gives 42.
        /// </summary>
        public static string GetHIBrandName() { return ((EnumBrandCode)Config.BrandCode).ToString(); }
        public static string GetHIDeviceType() { return Config.HIName; }
        public static string GetHISupportedPlatform() { return SRRepository.Information.Platform; }
        /// <summary>
        /// Joins major and minor with a dot, so 3 and 12 give 3.12.
        /// </summary>
        public static string GetHIFWVersion() { return Config.FWVersionMajor + "." + Config.FWVersionMinor; }
        public static string GetHIWirelessAddress() { return SRRepository.Information.WirelessAddress; }
        public static string GetHIMonauralBinaural() { return AppStatus.HISystem.ToString(); }
        public static string GetHIDeviceName() { return Config.HIName; }
        public static string GetSRBrandName() { return SRRepository.Information.Vendor.ToString(); }
        public static string GetSRDeviceType() { return SRRepository.Information.Model; }
        public static string GetSRSupportedPlatform() { return SRRepository.Information.Platform; }
        public static string GetSRFWVersion() { return SRRepository.Information.FWInfo; }
        public static string GetSRHWVersion() { return SRRepository.Information.HWInfo; }
        public static string GetSRActivePrograms() { return SRRepository.GetActiveProgramsForTracking(); }
        public static string GetSRSelectablePrograms() { return SRRepository.GetSelectableProgramsForTracking(); }
        /// <summary>
        /// Counts the programs marked active in the full list of available programs.
        /// </summary>
        public static string GetSRActiveProgramsCount() { return Programs.Count(p => p.IsActive).ToString(); }
        public static string GetSRTCoil() { return SourceCount(EnumSource.TELECOIL); }
        public static string GetSRMLXFM() { return SourceCount(EnumSource.MLX); }
        public static string GetSRLineIn() { return SourceCount(EnumSource.LINE); }
        /// <summary>
        /// Counts the programs whose label is BluetoothPhone, which is label 5.
        /// </summary>
        public static string GetSRPhoneProgram() { return Programs.Count(p => p.ProgramNameLabel == (int)EnumProgramNameLabelSiemens.BluetoothPhone).ToString(); }
        public static string GetSRWirelessAddressCount() { return SourceCount(EnumSource.TRANSMITTER); }

        /// <summary>
        /// Counts the stored sources of the given type, so two telecoil sources give 2.
        /// </summary>
        static string SourceCount(EnumSource type) { return SOLDAFENDatabase.Instance.GetSRSources().Count(s => s.Type == type).ToString(); }
    }
}
