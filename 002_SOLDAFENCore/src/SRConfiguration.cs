/*
 * Holds one device configuration as a SQLite.Net row: checksums, versions, brand data, feature
 * flags, control step sizes and zoom positions, all plain properties with no logic. The demo
 * repository keeps one shared instance and switches its look flags when the program changes.
 */
using SQLite.Net.Attributes;

namespace SOLDAFEN.Core
{
	public class SRConfiguration
	{
		public SRConfiguration ()
		{
			// Only PreviousCRC is set explicitly; every other int starts at 0, every bool at false
			// and HIName at null by default.
			PreviousCRC = 0;
			
		}

		[PrimaryKey, AutoIncrement]
		public int ID {
			get;
			set;
		}

		public int PreviousCRC {
			get;
			set;
		}

		public int CRC {
			get;
			set;
		}

		public int NumRegister {
			get;
			set;
		}

		public int VersionMajor {
			get;
			set;
		}

		public int VersionMinor {
			get;
			set;
		}

		public int FWVersionMajor {
			get;
			set;
		}

		public int FWVersionMinor {
			get;
			set;
		}

		public int BrandCode {
			get;
			set;
		}

		public bool NeutralBrandFlag {
			get;
			set;
		}

		public bool IsSidelookAvailable {
			get;
			set;
		}

		public bool IsIntelliZoomAvailable {
			get;
			set;
		}

		public bool IsIntelliLookAvailable {
			get;
			set;
		}

		public bool IsDesktopMicEnabled {
			get;
			set;
		}

		public bool IsARCEnabled {
			get;
			set;
		}

		public bool IsBinaurallyFitted {
			get;
			set;
		}

		public bool IsSmartPairingEnabled {
			get;
			set;
		}

		public int VCStepSize {
			get;
			set;
		}

		public int SCStepSize {
			get;
			set;
		}

		public int TinitusVCStepSize {
			get;
			set;
		}

		public int IZMaxPosition {
			get;
			set;
		}

		public int IZDefaultPosition {
			get;
			set;
		}

		public string HIName {
			get;
			set;
		}
	}
}
