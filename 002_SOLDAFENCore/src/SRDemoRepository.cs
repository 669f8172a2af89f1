/*
 * Keeps an in-memory set of demo programs, two status objects and one configuration in static
 * fields shared by every caller. The static constructor runs once, on first use of the class. It
 * creates any missing objects, fills the program list for the brand that SOLDAFENDatabase.Brand
 * reports at that moment, and selects program 0. After that, SetCurrentProgram moves a static
 * index that GetCurrentProgram reads, and also switches the configuration's look flags. The list,
 * statuses and configuration are handed out by reference, so a change made by one caller is seen
 * by all.
 */
using System.Collections.Generic;
using Common.Core;

namespace SOLDAFEN.Core
{
	public class SRDemoRepository
	{
		/// <summary>
		/// Its order defines the indexes that SetCurrentProgram and GetCurrentProgram use.
		/// </summary>
		private static IList<SRProgram> SRProgramList;
		public static SRStatus StatusLeft{ get; private set; }

		public static SRStatus StatusRight{ get; private set; }

		public static SRConfiguration SRConfig{ get; private set; }

		/// <summary>
		/// Index into SRProgramList, not a program ID, though in both demo lists each program's ID
		/// equals its position.
		/// </summary>
		private static int currentProgramIndex = 0;

		static SRDemoRepository ()
		{
			InitDemoPrograms ();
		}

		private static void  InitDemoPrograms ()
		{

			if (SRProgramList == null) {
				SRProgramList = new List<SRProgram> ();
			}
			if (StatusLeft == null) {
				StatusLeft = new SRStatus ();
			}
			if (StatusRight == null) {
				StatusRight = new SRStatus ();
			}
			if (SRConfig == null) {
				SRConfig = new SRConfiguration ();
			}
			// Brands other than Evvidor get the same program set as Siemens.
			if (SOLDAFENDatabase.Brand == EnumBrandCode.Siemens) {
				InitSRDemoPrograms ();
			} else if (EnumBrandCode.Evvidor == SOLDAFENDatabase.Brand) {
				InitEvvidorDemoPrograms ();
			} else {
				InitSRDemoPrograms ();
			}
			// Selecting program 0 also sets both look flags on SRConfig to true, so a fresh
			// configuration starts with them enabled.
			SetCurrentProgram (0);
		}


		/// <summary>
		/// Builds six programs with IDs 0 to 5 matching their list positions; only the last, the
		/// tinnitus program, enables the tinnitus masker volume control.
		/// </summary>
		private static void InitSRDemoPrograms ()
		{
			//For Siemens Program
			SRProgram spm = new SRProgram ();
			spm.ID = 0;
			spm.IsActive = true;
			spm.IsSCAvailable = true;
			spm.IsSelectable = true;
			spm.IsTinMaskerVCEnabled = false;
			spm.IsVCAvailable = true;
			spm.ProgramNameLabel = (int)EnumProgramNameLabelSiemens.Universal;
			// Name is resolved through the factory, which reads the current brand; a label missing
			// from that brand's table yields the unknown-program name.
			spm.Name = SRProgramNameFactory.GetProgramName (spm.ProgramNameLabel);
			SRProgramList.Add (spm);	
			spm = new SRProgram ();
			spm.ID = 1;
			spm.IsActive = true;
			spm.IsSCAvailable = true;
			spm.IsSelectable = true;
			spm.IsTinMaskerVCEnabled = false;
			spm.IsVCAvailable = true;
			spm.ProgramNameLabel = (int)EnumProgramNameLabelSiemens.NoisyEnvironment;
			spm.Name = SRProgramNameFactory.GetProgramName (spm.ProgramNameLabel);
			SRProgramList.Add (spm);
		
			spm = new SRProgram ();
			spm.ID = 2;
			spm.IsActive = true;
			spm.IsSCAvailable = true;
			spm.IsSelectable = true;
			spm.IsTinMaskerVCEnabled = false;
			spm.IsVCAvailable = true;
			spm.ProgramNameLabel = (int)EnumProgramNameLabelSiemens.LiveListening;
			spm.Name = SRProgramNameFactory.GetProgramName (spm.ProgramNameLabel);
			SRProgramList.Add (spm);	

			spm = new SRProgram ();
			spm.ID = 3;
			spm.IsActive = true;
			spm.IsSCAvailable = true;
			spm.IsSelectable = true;
			spm.IsTinMaskerVCEnabled = false;
			spm.IsVCAvailable = true;
			spm.ProgramNameLabel = (int)EnumProgramNameLabelSiemens.MusicPlusHD;
			spm.Name = SRProgramNameFactory.GetProgramName (spm.ProgramNameLabel);
			SRProgramList.Add (spm);
			spm = new SRProgram ();
			spm.ID = 4;
			spm.IsActive = true;
			spm.IsSCAvailable = true;
			spm.IsSelectable = true;
			spm.IsTinMaskerVCEnabled = false;
			spm.IsVCAvailable = true;
			spm.ProgramNameLabel = (int)EnumProgramNameLabelSiemens.MakingMusic;
			spm.Name = SRProgramNameFactory.GetProgramName (spm.ProgramNameLabel);
			SRProgramList.Add (spm);
			spm = new SRProgram ();
			spm.ID = 5;
			spm.IsActive = true;
			spm.IsSCAvailable = true;
			spm.IsSelectable = true;
			spm.IsTinMaskerVCEnabled = true;
			spm.IsVCAvailable = true;
			spm.ProgramNameLabel = (int)EnumProgramNameLabelSiemens.Tinnitus;
			spm.Name = SRProgramNameFactory.GetProgramName (spm.ProgramNameLabel);
			SRProgramList.Add (spm);
		}

		/// <summary>
		/// Builds four programs with IDs 0 to 3; the labels are raw integers that the factory casts
		/// into the second brand's enum, so their meaning depends on that enum's values.
		/// </summary>
		private static void InitEvvidorDemoPrograms ()
		{
			//For Evvidor Programs
			SRProgram spm = new SRProgram ();
			spm.ID = 0;
			spm.IsActive = true;
			spm.IsSCAvailable = true;
			spm.IsSelectable = true;
			spm.IsTinMaskerVCEnabled = false;
			spm.IsVCAvailable = true;
			spm.ProgramNameLabel = 1;
			spm.Name = SRProgramNameFactory.GetProgramName (spm.ProgramNameLabel);
			SRProgramList.Add (spm);	
			spm = new SRProgram ();
			spm.ID = 1;
			spm.IsActive = true;
			spm.IsSCAvailable = true;
			spm.IsSelectable = true;
			spm.IsTinMaskerVCEnabled = false;
			spm.IsVCAvailable = true;
			spm.ProgramNameLabel = 23;
			spm.Name = SRProgramNameFactory.GetProgramName (spm.ProgramNameLabel);
			SRProgramList.Add (spm);

			spm = new SRProgram ();
			spm.ID = 2;
			spm.IsActive = true;
			spm.IsSCAvailable = true;
			spm.IsSelectable = true;
			spm.IsTinMaskerVCEnabled = false;
			spm.IsVCAvailable = true;
			spm.ProgramNameLabel = 30;
			spm.Name = SRProgramNameFactory.GetProgramName (spm.ProgramNameLabel);
			SRProgramList.Add (spm);		

			spm = new SRProgram ();
			spm.ID = 3;
			spm.IsActive = true;
			spm.IsSCAvailable = true;
			spm.IsSelectable = true;
			spm.IsTinMaskerVCEnabled = false;
			spm.IsVCAvailable = true;
			spm.ProgramNameLabel = 29;
			spm.Name = SRProgramNameFactory.GetProgramName (spm.ProgramNameLabel);
			SRProgramList.Add (spm);
		}


		/// <summary>
		/// The index must lie within SRProgramList, because GetCurrentProgram reads it with the
		/// list indexer, which throws for any other value.
		/// </summary>
		public static void SetCurrentProgram (int index)
		{
			currentProgramIndex = index;
			//Disable IntelliLook
			if (currentProgramIndex == 0) {
				SRConfig.IsSidelookAvailable = true;
				SRConfig.IsIntelliLookAvailable = true;
			} else {
				SRConfig.IsIntelliLookAvailable = false;
			}
		}

		public static SRProgram GetCurrentProgram ()
		{
			return SRProgramList [currentProgramIndex];
		}

		public static SRConfiguration GetSRConfiguration ()
		{
			return SRConfig;
		}


		/// <summary>
		/// Returns the live list itself, so adding or removing entries changes what every later
		/// call sees.
		/// </summary>
		public static IList<SRProgram> GetAllAvailablePrograms ()
		{
			return SRProgramList;
		}


	}
}
