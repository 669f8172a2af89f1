using System;

namespace SOLDAFEN.Core
{
    /// <summary>
    /// Last known device status, stored as a row of the local database.
    /// </summary>
    public class SRStatus
    {
		public int IZoom1D {get;set;}
		public int TinitusVolumeControl {get;set;}
		public int MixMode {get;set;}
		public bool IsTCoilDetected {get;set;}
		public bool IsAudioShoeDetected {get;set;}
		public int SBInCurrentProgram {get;set;}
		public bool IsHIInStandBy {get;set;}
		public int CurrentProgram {get;set;}
		public int VCInCurrentProgram {get;set;}
        public int SLNF { get; set; }
		public HIBatteryLevel BatteryHI {get;set;}
		public bool ISDeviceLocked {get;set;}
		public bool IsMicMute {get;set;}
		public bool IsRecMute {get;set;}
		public int Classificator {get;set;}
		public bool IsAnswerReceived {get;set;}
		public bool IsConnected {get;set;}
		/// <summary>
		/// Time of the last answer from the device. SRStateManager compares it with DateTime.Now to
		/// decide connection and no-answer state.
		/// </summary>
		public DateTime AnswerTime { get; set; }
    }
}
