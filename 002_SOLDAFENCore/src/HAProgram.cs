/*
 * Defines the per-program record stored through SQLite.Net, with an auto-increment primary key and
 * plain properties only. The left and right subclasses add no members, so they hold the same
 * columns as separately typed records.
 */
using SQLite.Net.Attributes;

namespace SOLDAFEN.Core
{
	public class SRProgram
	{
		public SRProgram ()
		{
		}

		[PrimaryKey, AutoIncrement]
		public int ID {
			get;
			set;
		}

		public int ProgramIndex {
			get;
			set;
		}

		public int VolumeControlLevel {
			get;
			set;
		}

		public int TinnitusVolumeLevel {
			get;
			set;
		}

		public bool IsActive {
			get;
			set;
		}

		public bool IsSelectable {
			get;
			set;
		}

		public bool IsExtAudioInputSupported {
			get;
			set;
		}

		public bool IsRCUMLX {
			get;
			set;
		}

		public bool IsVCAvailable {
			get;
			set;
		}

		public bool IsSCAvailable {
			get;
			set;
		}

		public int SoundControlShape {
			get;
			set;
		}

		public bool IsTinMaskerVCEnabled {
			get;
			set;
		}

		/// <summary>
		/// Holds the integer form of a brand's label enum, which SRProgramNameFactory casts back to
		/// look up Name.
		/// </summary>
		public int ProgramNameLabel {
			get;
			set;
		}

		public bool IsWLPhoneInput {
			get;
			set;
		}

		public bool IsHIAudioshoe {
			get;
			set;
		}

		public bool IsHITelecoil {
			get;
			set;
		}

		public string Name {
			get;
			set;
		}
	}

	public class SRProgramLeft : SRProgram
	{
		public SRProgramLeft ()
		{
		}
	}

	public class SRProgramRight : SRProgram
	{
		public SRProgramRight ()
		{
		}
	}
}
