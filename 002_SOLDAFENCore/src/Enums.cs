/*
 * Enumerations shared by the core: frame fields, answer codes, device states, register and block
 * numbers, battery levels and program name labels. Many members are aliases, so several names
 * share one number and compare equal. Turning such a value into text may yield any of its names,
 * so values should be compared, not their names. Trigger, ack and command id are separate enums
 * because the frame packs them into one byte.
 */
namespace SOLDAFEN.Core
{
    // Enums of the core. Names the app took from an older core stand beside the core's name with the same number.
    // Wire frame byte 2 = Trigger (bits 7-6) | Ack (bit 5) | command id (bits 4-0).
    public enum EnumTrigger { leftHI = 0x40, rightHI = 0x80, both = 0xC0 }

    /// <summary>
    /// Worked example of frame byte 2: both (0xC0) | Ack (0x20) | MicMute id 6 gives 0xE6.
    /// </summary>
    public enum EnumAck { NoAck = 0x00, NOACK = NoAck, Ack = 0x20, ACK = Ack, Ok = Ack }

    // On the wire as side code (PAIRHI=, GETCFGREG=) and as the first byte of a CFM answer.
    public enum EnumSide { None = 0, Left = 1, Right = 2, Both = 3, Binaural = Both }

    // First byte of a CFM answer: which ear(s) acknowledged.
    public enum EnumAnswerAck { NoAnswer = 0, Left = 1, Right = 2, Both = 3, BothLR = 4, BothRL = 5, WrongGetOrSet = 6, Unknown = 0xFF }

    // Sent as "RC+SETSRC=0<n>".
    public enum EnumSource
    {
        /// <summary>
        /// The number goes out after a leading 0, so LINE (4) is sent as RC+SETSRC=04. All names in
        /// a row share that row's number, so PROGRAM, OFF and Main all equal NONE.
        /// </summary>
        NONE = 0, OFF = NONE, PROGRAM = NONE, Main = NONE, Offline = NONE, NoHiMode = NONE,
        A2DP = 1, WIRELESS = A2DP, Mp = A2DP,
        HFP = 2, PhoneBt = HFP,
        MLX = 3, MEDIALOOP = MLX, Fm = MLX,
        LINE = 4, LINEIN = LINE, DirectIn = LINE,
        TELECOIL = 5, Phone = TELECOIL,
        TRANSMITTER = 6, TR = TRANSMITTER, TekTransmitter = TRANSMITTER, EXTERNALTR = TRANSMITTER,
        W_LINK = 7, DEMOSOURCE = 8, Music = 9,
    }

    public enum ApplicationMode
    {
        /// <summary>
        /// DemoMode is 0 and ARCMode is 2. Every other name listed is 1, NotSet included, so a
        /// value of NotSet cannot be told apart from SOLDAFENMode.
        /// </summary>
        DemoMode = 0, Demo = DemoMode, DM = DemoMode, DEMOPRODUCTMODE = DemoMode,
        SOLDAFENMode = 1, NotSet = SOLDAFENMode, AUDIOMODE = SOLDAFENMode, FittingMode = SOLDAFENMode, Real = SOLDAFENMode,
        Live = SOLDAFENMode, BT = SOLDAFENMode, Normal = SOLDAFENMode, Connected = SOLDAFENMode, ConnectedMode = SOLDAFENMode, NoHIMode = SOLDAFENMode,
        ARCMode = 2, ARC = ARCMode, DockLF = ARCMode, Fallback = ARCMode, DEMOMODEDEVICE = ARCMode, Satellite = ARCMode, Free = ARCMode,
    }

    public enum HIConnectionState
    {
        /// <summary>
        /// SEARCH is 2, after the two named states and their aliases.
        /// </summary>
        Connected = 0, ERCHIConnectedConnectionState = Connected,
        Disconnected = 1, ERCHIDisConnectedConnectionState = Disconnected, SEARCH = 2,
    }

    /// <summary>
    /// Dual and Bimac are aliases of Binaural, so only two values exist: 0 for mono and 1 for two
    /// ears.
    /// </summary>
    public enum EnumHISystem { Mono = 0, Binaural = 1, Dual = Binaural, Bimac = Binaural }

    public enum EnumE2E { Inactive = 0, Active = 1 }

    // VEND= answer and the brand field of config register 3.
    public enum EnumBrandCode
    {
        /// <summary>
        /// EasyPix is 7 here but 0 in the ARC.Core EnumBrandCode.
        /// </summary>
        Neutral = 0, Rexton = 1, Siemens = 2, SiemensBrand = Siemens, MiracleEar = 3, Evvidor = 4, EvvidorBrand = Evvidor,
        SyleVo = 5, Softaid = 6, EasyPix = 7, Lennar = 8, SiemensEvvidorBrand = 9,
    }

    public enum EnumCommandError
    {
        /// <summary>
        /// Numbered from 0 in declaration order, so NoError is 0 and inserting a member shifts
        /// every value after it.
        /// </summary>
        NoError, Error, ErrorParameter, ErrorOverflow, ErrorConnectionFail, ErrorUnavailable, ErrorBusy,
        ErrorLanyardIsOpen, ErrorSPI, ErrorTimeOutSPI, ErrorBusySPI,
    }

    public enum EnumCommandSenderResponse
    {
        /// <summary>
        /// Numbered from 0 in declaration order. The later Failure_, DG and VerifyPairing names are
        /// aliases of the earlier codes, so DGFailure_Write equals WrongAppBrand, and one switch
        /// cannot list both as cases.
        /// </summary>
        Success, MaxTimeOut, SRError, MaxTimeOutGetConfigRegister, MaxTimeOutCRC, CRCHasChanged, CRCNoChange,
        VersionMajorIsLow, VersionMajorIsNotValid, MaxTimeOutSRProtocol, ProtocolMajorIsNotCompatible, MaxTimeOutVendor,
        WrongAppBrand, MaxTimeOutLynrd, NeckLoopUnplugged, MaxTimeOutPairing, HINotPaired, MaxTimeOutFw, FwInfoInvalid,
        MaxTimeOutHw, HwInfoInvalid, MaxTimeOutSw, SwInfoInvalid, MaxTimeOutGetTransmitters, MaxTimeOutkeyLock,
        MaxTimeOutSerialNo, SerialNotInvalid, MaxTimeOutWirelessAddress, WirelessAddressInvalid, MaxTimeOutPlatform,
        PlatformNotValid, MaxTimeOutDeviceModel, ModelNumberInvalid, KeyLocked, KeyUnlocked, DifferentBinFittingOnEachSide,
        DifferentSmartPairingOnEachSide, VersionMajorIsDifferentOnEachSide, HIAccessoryAuthenticationFail,
        HIBrandIsDifferentOnEachSide, NeutralBrandFlagIsDifferentOnEachSide,
        Failure_None = Success, Failure_ReadVersion = MaxTimeOut, FailureCheckPairingFailed = HINotPaired,
        PreCheckReadNvprFailed_Exception = SRError, DGFailure_LYRDPluggedOut = NeckLoopUnplugged,
        DGFailure_ReadTemplateVersionMajorLow = VersionMajorIsLow, DGFailure_ReadVersion = ProtocolMajorIsNotCompatible,
        DGFailure_Write = WrongAppBrand, DGFailure_WriteSecurityCode = HIAccessoryAuthenticationFail,
        DGFailure_ReadStatusContinuously = DifferentBinFittingOnEachSide, VerifyPairing_ReadSRFailed = ModelNumberInvalid,
        VerifyPairing_ReadSRVersionFailed = FwInfoInvalid, VerifyPairing_TemplateVersionMajorInvalid = VersionMajorIsNotValid,
        VerifyPairing_TemplateVersionMajorMismatch = VersionMajorIsDifferentOnEachSide,
        VerifyPairing_TemplateVersionMinorInvalid = HIBrandIsDifferentOnEachSide,
    }

    // First byte of a WC+CMD frame and of each CFM block.
    public enum EnumCommandClassifier
    {
        /// <summary>
        /// Request classifiers are 0x10 to 0x12. Each answer is its request plus 0x10, so
        /// RequestStatus 0x11 is answered by AnswerStatus 0x21.
        /// </summary>
        VolumeControl = 0x01, SoundBalance = 0x02, TinitusMasker = 0x03, ProgramChange = 0x04, IntelliZoom = 0x05,
        SLNF = 0x06, StandBy = 0x07, ARC = 0x08, MicMute = 0x09,
        RequestSYS = 0x10, RequestStatus = 0x11, RequestUCT = 0x12, AnswerSYS = 0x20, AnswerStatus = 0x21,
    }

    public enum EnumCommandIdValues
    {
        /// <summary>
        /// Ids are unique only within a classifier, since program and IntelliZoom commands both use
        /// 1 to 3.
        /// </summary>
        ProgramUp = 1, ProgramDown = 2, SetProgram = 3, IntelliZoomStep1DUp = 1, IntelliZoomStep1DDown = 2, SetIntelliZoom1D = 3,
        MicMute = 6,
    }

    /// <summary>
    /// Numbered 1 to 4; no member is 0.
    /// </summary>
    public enum EnumRequestUCTCommand { RequestVCValue = 1, RequestSBValue = 2, RequestTinitusVolumeValue = 3, RequestStandByActive = 4 }

    /// <summary>
    /// BillboardAndColor is another name for register 3.
    /// </summary>
    public enum EnumStatusRegisterNumber { Register1 = 1, Register2 = 2, Register3 = 3, BillboardAndColor = Register3 }

    /// <summary>
    /// Register2 to Register4 follow as 2 to 4.
    /// </summary>
    public enum EnumConfigRegisterNumber { Register1 = 1, Register2, Register3, Register4 }

    // Answer command id of a CFM block; the mic mute answer carries the MicMute request id.
    public enum StatusRegisterBlockType { StatusData1 = 1, StatusData2 = 2, StatusData3 = 3, SR3_Mic_Mute_Status = EnumCommandIdValues.MicMute }

    public enum ConfigRegisterBlockType
    {
        /// <summary>
        /// ConfigRegister1 is 1 and each following name adds one, up to ConfigRegister25 as 25.
        /// </summary>
        ConfigRegister1 = 1, ConfigRegister2, ConfigRegister3, ConfigRegister4, ConfigRegister5, ConfigRegister6,
        ConfigRegister7, ConfigRegister8, ConfigRegister9, ConfigRegister10, ConfigRegister11, ConfigRegister12,
        ConfigRegister13, ConfigRegister14, ConfigRegister15, ConfigRegister16, ConfigRegister17, ConfigRegister18,
        ConfigRegister19, ConfigRegister20, ConfigRegister21, ConfigRegister22, ConfigRegister23, ConfigRegister24, ConfigRegister25,
    }

    // The mic mute block read as binary digits: 1 muted, 0 not.
    public enum EnumMicMuteStatus { MicLeftNotMuted = 0, MicRightNotMuted = 0, MicLeftMuted = 1, MicRightMuted = 1 }

    // 3-bit BAT field of status register 3.
    public enum HIBatteryLevel
    {
        /// <summary>
        /// Levels run from 0 (empty) to 6 (full). 7, the largest value three bits hold, means the
        /// level is unknown.
        /// </summary>
        HIBatteryEmpty = 0, HIBatteryVeryLow = 1, HIBatteryLow = 2, HIBatteryMiddle = 3, HIBatteryHigh = 4,
        HIBatteryVeryHigh = 5, HIBatteryFull = 6, HIBatteryUnknown = 7,
    }

    public static class SRBatt
    {
        /// <summary>
        /// This is level 2, HIBatteryLow.
        /// </summary>
        public const HIBatteryLevel LOW = HIBatteryLevel.HIBatteryLow;
    }

    public enum SRBatteryLevel
    {
        /// <summary>
        /// L0 to L10 take 0 to 10. Each SRBatteryLevelNN name is NN divided by 10, so
        /// SRBatteryLevel50 is 5, and the unknown level shares 0 with L0.
        /// </summary>
        L0, L1, L2, L3, L4, L5, L6, L7, L8, L9, L10,
        SRBatteryLevelUnknown = L0, SRBatteryLevel10 = L1, SRBatteryLevel20 = L2, SRBatteryLevel30 = L3, SRBatteryLevel40 = L4,
        SRBatteryLevel50 = L5, SRBatteryLevel60 = L6, SRBatteryLevel70 = L7, SRBatteryLevel80 = L8, SRBatteryLevel90 = L9, SRBatteryLevel100 = L10,
    }

    // SLNF field of status register 2 (0-4).
    public enum EnumSideLook
    {
        /// <summary>
        /// Each position has two names, so SIDELEFT and Left are both 3.
        /// </summary>
        Auto = 0, SIDEOFF = Auto, Front = 1, SIDEON = Front, Back = 2, SIDECENTER = Back,
        Left = 3, SIDELEFT = Left, Right = 4, SIDERIGHT = Right,
    }

    public enum RateTheAppState { NotRated = 0, Rated = 1, NoThanks = 2 }

    public enum EnumTempProgram { None = 0 }

    public enum EnumSourceNameLabel { None = 0 }

    // 6-bit program name label of config registers 7-12.
    public enum EnumProgramNameLabelSiemens
    {
        /// <summary>
        /// Universal is 1 and each following name adds one, so Telecoil is 4, BluetoothPhone is 5
        /// and MusicPlusHD is 24. Six bits allow labels up to 63.
        /// </summary>
        Universal = 1, NoisyEnvironment, PhoneAcoustically, Telecoil, BluetoothPhone, Music, TV, OutdoorSport, Privacy, Tinnitus,
        InductionLoop, AfternoonStroll, StreamingAudio, EasyTekFM, AudioInput, PhoneMT, PhoneT, InductionLoopT, Dereverberation,
        CrossPhone, HomeListening, LiveListening, MakingMusic, MusicPlusHD,
        /// <summary>
        /// These aliases reuse the numbers of the first group, so EarProtection is MakingMusic, 23.
        /// </summary>
        Normal = Universal, NoisyAmbience = NoisyEnvironment, MobilePhoneAcoustic = PhoneAcoustically, PhoneMicConnected = Telecoil,
        PhoneBtConnected = BluetoothPhone, MediaPlayer = Music, Tv = TV, Outdoor = OutdoorSport, TinnitusSound = Tinnitus,
        TelecoilRight = InductionLoop, StreamAudio = AfternoonStroll, Bluetooth = StreamingAudio, HifiLineIn = EasyTekFM,
        TelFm = AudioInput, PhoneTelecoilLeft = PhoneMT, PhoneTelecoilRight = PhoneT, TelecoilLeft = InductionLoopT,
        FmReceiver = Dereverberation, Zoom360 = CrossPhone, AudioStreamAc = HomeListening, HearTinnitus = LiveListening,
        EarProtection = MakingMusic, PersonalMusicIpod = MusicPlusHD,
    }

    public enum EnumProgramNameLabelEvvidor
    {
        /// <summary>
        /// Names and numbers match the Siemens labels up to Tinnitus (10), then gaps follow: 11 and
        /// 18 have no member, Dereverberation is again 19, and EarProtection is 25.
        /// </summary>
        Universal = 1, NoisyEnvironment, PhoneAcoustically, Telecoil, BluetoothPhone, Music, TV, OutdoorSport, Privacy, Tinnitus,
        AfternoonStroll = 12, StreamingAudio, EasyTekFM, AudioInput, PhoneMT, PhoneT, Dereverberation = 19, CrossPhone,
        HomeListening, LiveListening, MakingMusic, MusicPlusHD, EarProtection,
        /// <summary>
        /// Aliases differ from the Siemens set: TelecoilRight is 4 here but 11 there. The same
        /// alias name therefore gives a different number depending on the enum used.
        /// </summary>
        Normal = Universal, NoisyAmbience = NoisyEnvironment, MobilePhoneAcoustic = PhoneAcoustically, TelecoilRight = Telecoil,
        PhoneBtConnected = BluetoothPhone, MediaPlayer = Music, Tv = TV, Outdoor = OutdoorSport, HearTinnitus = Tinnitus,
        StreamAudio = AfternoonStroll, Bluetooth = StreamingAudio, HifiLineIn = EasyTekFM, TelFm = AudioInput,
        PhoneTelecoilLeft = PhoneMT, PhoneTelecoilRight = PhoneT, FmReceiver = Dereverberation, Zoom360 = CrossPhone,
        AudioStreamAc = HomeListening, TinnitusSound = LiveListening, PersonalMusicIpod = MakingMusic,
    }
}
