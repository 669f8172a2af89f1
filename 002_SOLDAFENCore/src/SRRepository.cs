/*
 * Keeps the in-memory state of a left and a right side (configuration, program list, status and
 * one shared information record) and mirrors it to SOLDAFENDatabase.Instance. The static
 * constructor loads the stored state once; the SetConfigRegister and SetStatusRegister methods
 * then update it from incoming registers, routed to a side by each register's Src trigger. Readers
 * pick data through AppStatus: a paired side gets that side's own data, and otherwise a merged
 * view is used, built by MergeSRPrograms and GetMergedSRConfiguration and cached in
 * mergedSRProgramList and mergedSRConfig. Program edits are matched by ID on both sides, saved one
 * by one and followed by a full reload and re-merge, while SaveSRRepository writes everything back
 * at once.
 */
using System.Collections.Generic;
using System.Linq;
using Common.Core;

namespace SOLDAFEN.Core
{
    public static class SRRepository
    {
        private static object lockObject;
        /// <summary>
        /// Programs of each side in the order their registers arrived or were loaded; a program's
        /// position in this list is the program number that GetCurrentProgram compares against
        /// CurrentProgram.
        /// </summary>
        private static IList<SRProgram> SRProgramListLeft;
        private static IList<SRProgram> SRProgramListRight;
        /// <summary>
        /// Cache of the merged program list. MergeSRPrograms can return one of the side lists
        /// itself, so this may be the very same list object as SRProgramListLeft or
        /// SRProgramListRight rather than a copy.
        /// </summary>
        private static IList<SRProgram> mergedSRProgramList;
        
        /// <summary>
        /// Built once by GetMergedSRConfiguration and reused until ResetSRRepository sets it back
        /// to null, so register updates made to either side afterwards do not reach it.
        /// </summary>
        private static SRConfiguration mergedSRConfig;
        
        /// <summary>
        /// Raw character codes collected three at a time by SetConfigRegister19; CreateHIName turns
        /// them into the text stored in each configuration's HIName.
        /// </summary>
        private static IList<int> LeftHIName;
        private static IList<int> RightHIName;

        public static string SRConfigLeftString { get; set; }
        public static string SRConfigRightString { get; set; }
        
        public static SRConfiguration SRConfigLeft { get; private set; }
        public static SRConfiguration SRConfigRight { get; private set; }

        /// <summary>
        /// The status objects are created once in the static constructor and updated in place by
        /// the SetStatusRegister methods, so a reference taken from GetSRStatus sees later updates.
        /// </summary>
        public static SRStatus StatusLeft { get; private set; }
        public static SRStatus StatusRight { get; private set; }
        public static SRInformation Information { get; private set; }

        /// <summary>
        /// Initializes the <see cref="SRRepository"/> class.
        /// </summary>
        static SRRepository()
        {
            // Runs once, on first use of the class, and loads the persisted state from the
            // database before any register is applied.
            lockObject = new object();
            mergedSRProgramList = null;
            mergedSRConfig = null;
                  
            // Configurations are taken by position: the first entry becomes the left side and the
            // second the right side.
            var configList = GetSRConfigurations();

            StatusLeft = new SRStatus();
            StatusRight = new SRStatus();

            LeftHIName = new List<int>();
            RightHIName = new List<int>();
                              
            // With no stored configuration everything starts as fresh empty objects, and neither
            // the information nor the programs are read from the database.
            if (configList.Count == 0)
            {
                SRConfigLeft = new SRConfiguration();
                SRConfigRight = new SRConfiguration();
                SRProgramListLeft = new List<SRProgram>();
                SRProgramListRight = new List<SRProgram>();
                Information = new SRInformation();
            }
            else
            {
                SRConfigLeft = configList[0];
                SRConfigRight = configList[1];
                Information = GetSRInformation();
                // Loading the programs can also write to the database, because GetSRProgramsLeft
                // and GetSRProgramsRight save every program whose blank name had to be filled in.
                SRProgramListLeft = GetSRProgramsLeft();
                SRProgramListRight = GetSRProgramsRight();
            }
        }
        
        private static SRInformation GetSRInformation()
        {
            return SOLDAFENDatabase.Instance.GetSRInformation();
        }

        public static int SaveSRInformation()
        {
            return SOLDAFENDatabase.Instance.SaveSRInformation(Information);
        }

        private static int DeleteSRInformation() 
        {
            return SOLDAFENDatabase.Instance.DeleteSRInformation();
        }
      
        private static IList<SRConfiguration> GetSRConfigurations()
        {
            return new List<SRConfiguration>(SOLDAFENDatabase.Instance.GetSRConfigurations());
        }
        
        public static void SaveSRConfiguration()
        {
            // HIName is rebuilt from the collected character buffers before saving, so an empty
            // buffer yields an empty name that replaces the one stored before.
            SRConfigLeft.HIName = CreateHIName(EnumSide.Left);
            SRConfigRight.HIName = CreateHIName(EnumSide.Right);
            SaveSRConfiguration(SRConfigLeft);
            SaveSRConfiguration(SRConfigRight);
        }

        private static int DeleteSRConfiguration()
        {
            return SOLDAFENDatabase.Instance.DeleteSRConfiguration();
        }
    
        private static IList<SRProgram> GetSRProgramsLeft()
        {
            // Blank names are repaired on load: a name that is null, empty or made only of space
            // characters gets the factory name for its ProgramNameLabel and is saved at once, so
            // the next load finds it filled. Only spaces count as blank; tabs or other white space
            // keep the name. The null test comes first, so Trim is never called on null.
            var srProgramsLeft = new List<SRProgram>(SOLDAFENDatabase.Instance.GetSRProgramsLeft());
            for (var i = 0; i < srProgramsLeft.Count; i++)
            {
                if (srProgramsLeft[i].Name == null || srProgramsLeft[i].Name == string.Empty || srProgramsLeft[i].Name.Trim(' ') == string.Empty)
                {
                    srProgramsLeft[i].Name = SRProgramNameFactory.GetProgramName(srProgramsLeft[i].ProgramNameLabel);
                    SaveSRProgram(srProgramsLeft[i]);
                }
            }

            return srProgramsLeft;
        }
       
        private static IList<SRProgram> GetSRProgramsRight()
        {
            // Same blank-name repair as GetSRProgramsLeft, applied to the right side.
            var srProgramsRight = new List<SRProgram>(SOLDAFENDatabase.Instance.GetSRProgramsRight());
            for (int i = 0; i < srProgramsRight.Count; i++)
            {
                if (srProgramsRight[i].Name == null || srProgramsRight[i].Name == string.Empty || srProgramsRight[i].Name.Trim(' ') == string.Empty)
                {
                    srProgramsRight[i].Name = SRProgramNameFactory.GetProgramName(srProgramsRight[i].ProgramNameLabel);
                    SaveSRProgram(srProgramsRight[i]);
                }
            }

            return srProgramsRight;
        }

        public static void SaveSRProgramsWithNewNames(IList<SRProgram> programList)
        {
            // Each incoming program is matched by ID against both side lists; every match on
            // either side takes the new name and is saved on its own, and an ID that matches
            // nothing is ignored.
            foreach (SRProgram program in programList)
            {
                // Checks for left side
                foreach (SRProgram srProgram in SRProgramListLeft)
                {
                    if (srProgram.ID == program.ID)
                    {
                        srProgram.Name = program.Name;
                        SaveSRProgram(srProgram);
                    }
                }

                // Checks for right side
                foreach (SRProgram srProgram in SRProgramListRight)
                {
                    if (srProgram.ID == program.ID)
                    {
                        srProgram.Name = program.Name;
                        SaveSRProgram(srProgram);
                    }
                }
            }
             
            // The reload replaces both side lists with fresh database copies and rebuilds the
            // merged list, so program objects held from before this call are no longer the ones
            // the repository uses.
            ReReadSRProgramsFromDB();
        }

        /// <summary>
        /// Copies only the volume control level, tinnitus volume level and sound control shape onto
        /// each program on either side that shares the ID, saves each match, then reloads like
        /// SaveSRProgramWithNewName.
        /// </summary>
        public static void SaveSRProgramWithVolumeLevelForFallbackMode(SRProgram newProgram)
        {
            // Checks for left side
            foreach (SRProgram srProgram in SRProgramListLeft)
            {
                if (srProgram.ID == newProgram.ID)
                {
                    srProgram.VolumeControlLevel = newProgram.VolumeControlLevel;
                    srProgram.TinnitusVolumeLevel = newProgram.TinnitusVolumeLevel;
                    srProgram.SoundControlShape = newProgram.SoundControlShape;
                    SaveSRProgram(srProgram);
                }
            }

            // Checks for right side
            foreach (SRProgram srProgram in SRProgramListRight)
            {
                if (srProgram.ID == newProgram.ID)
                {
                    srProgram.VolumeControlLevel = newProgram.VolumeControlLevel;
                    srProgram.TinnitusVolumeLevel = newProgram.TinnitusVolumeLevel;
                    srProgram.SoundControlShape = newProgram.SoundControlShape;
                    SaveSRProgram(srProgram);
                }
            }

            ReReadSRProgramsFromDB();
        }

        /// <summary>
        /// Renames every program with a matching ID on both sides; a merged program carries the
        /// left program's ID, so the right program is renamed too only when it has that same ID.
        /// </summary>
        public static void SaveSRProgramWithNewName(SRProgram newProgram)
        {
            // Checks for left side
            foreach (SRProgram srProgram in SRProgramListLeft)
            {
                if (srProgram.ID == newProgram.ID)
                {
                    srProgram.Name = newProgram.Name;
                    SaveSRProgram(srProgram);
                }
            }

            // Checks for right side
            foreach (SRProgram srProgram in SRProgramListRight)
            {
                if (srProgram.ID == newProgram.ID)
                {
                    srProgram.Name = newProgram.Name;
                    SaveSRProgram(srProgram);
                }
            }

            ReReadSRProgramsFromDB();
        }
        
        private static void ReReadSRProgramsFromDB()
        {
            // Clearing the old lists also empties any other reference to them, including
            // mergedSRProgramList when the last merge returned a side list; the merge is rebuilt
            // at the end of this method so it does not stay empty.
            if (SRProgramListLeft != null)
            {
                SRProgramListLeft.Clear();
            }

            if (SRProgramListRight != null)
            {
                SRProgramListRight.Clear();
            }

            SRProgramListLeft = GetSRProgramsLeft();
            SRProgramListRight = GetSRProgramsRight();

            // MergeSRPrograms reads the freshly loaded side lists, so it has to run after both
            // assignments above.
            mergedSRProgramList = MergeSRPrograms();
        }
        
        private static void SaveSRPrograms()
        {
            // All stored programs of both sides are deleted first and the in-memory lists are then
            // written back one by one, so the database ends up matching the current lists and a
            // program no longer in a list is not left behind.
            SOLDAFENDatabase.Instance.DeleteSRProgramsLeft();
            SOLDAFENDatabase.Instance.DeleteSRProgramsRight();

            foreach (SRProgram prog in SRProgramListLeft)
            {
                SaveSRProgram(prog);
            }

            foreach (SRProgram prog in SRProgramListRight)
            {
                SaveSRProgram(prog);
            }
        }
        
        private static int SaveSRProgram(SRProgram program)
        {
            // The side is chosen by exact runtime type: only an SRProgramLeft goes to the left
            // table, and anything else is cast to SRProgramRight, which throws
            // InvalidCastException for a plain SRProgram such as those built by GetMergedSRProgram
            // or for a subclass of SRProgramLeft.
            if (program.GetType() == typeof(SRProgramLeft))
            {
                return SOLDAFENDatabase.Instance.SaveSRProgramLeft((SRProgramLeft)program);
            }

            return SOLDAFENDatabase.Instance.SaveSRProgramRight((SRProgramRight)program);
        }

        public static void DeleteSRPrograms()
        {
            SOLDAFENDatabase.Instance.DeleteSRProgramsLeft();
            SOLDAFENDatabase.Instance.DeleteSRProgramsRight();
        }

        public static void ResetSRRepository()
        {
            // Deletes the persisted configuration, programs and information, then empties the
            // in-memory lists, caches and name buffers; SRConfigLeft, SRConfigRight, the status
            // objects and Information keep their current contents.
            DeleteSRConfiguration();
            DeleteSRPrograms();
            DeleteSRInformation();

            //deletes the contents of the repository
            SRProgramListLeft.Clear();
            SRProgramListRight.Clear();
            mergedSRProgramList = null;
            mergedSRConfig = null; 
            LeftHIName.Clear();
            RightHIName.Clear();
        }

        /// <summary>
        /// Is called if the RCU is unpaired with a device. So store the data
        /// of the old device in the configuration and in programs so it can
        /// be filled at a reunion.
        /// </summary>
        public static void SaveSRRepository()
        {
            // The merge result is discarded; the call matters because MergeSRPrograms reloads any
            // empty side list from the database, so that list is refilled before SaveSRPrograms
            // deletes and rewrites the stored programs.
            MergeSRPrograms();
            SaveSRConfiguration();
            SaveSRPrograms();
            SaveSRInformation();
        }

        private static int SaveSRConfiguration(SRConfiguration item)
        {
            return SOLDAFENDatabase.Instance.SaveSRConfiguration(item);
        }

        public static void SetConfigRegister1(ConfigRegister1 configRegister1)
        {
            SRConfiguration config = GetRegisterOnTrigger(configRegister1.Src);
            config.CRC = configRegister1.CRC.RegisterValue;
        }

        public static void SetConfigRegister2(ConfigRegister2 configRegister2)
        {
            SRConfiguration config = GetRegisterOnTrigger(configRegister2.Src);
            config.NumRegister = configRegister2.NumReg.RegisterValue;
            config.VersionMajor = configRegister2.VerMaj.RegisterValue;
            config.VersionMinor = configRegister2.VerMin.RegisterValue;
        }
        
        public static void SetConfigRegister3(ConfigRegister3 configRegister3)
        {
            SRConfiguration config = GetRegisterOnTrigger(configRegister3.Src);
            config.BrandCode = configRegister3.Br.RegisterValue;
            // A register flag becomes true only for the value 1; 0 or any other value gives false.
            // Every == 1 test in these setters follows the same rule.
            config.NeutralBrandFlag = configRegister3.Brn.RegisterValue == 1;
            config.FWVersionMajor = configRegister3.FWVerMaj.RegisterValue;
            config.FWVersionMinor = configRegister3.FWVerMin.RegisterValue;
        }

        public static void SetConfigRegister4(ConfigRegister4 configRegister4)
        {
            SRConfiguration config = GetRegisterOnTrigger(configRegister4.Src);
            config.IsSidelookAvailable = configRegister4.SLK.RegisterValue == 1;
            config.IsIntelliZoomAvailable = configRegister4.IZ.RegisterValue == 1;
            config.IsIntelliLookAvailable = configRegister4.ILK.RegisterValue == 1;
            config.IsDesktopMicEnabled = configRegister4.DMI.RegisterValue == 1;
            config.IsARCEnabled = configRegister4.ARC.RegisterValue == 1;
            config.IsBinaurallyFitted = configRegister4.BINF.RegisterValue == 1;
            config.IsSmartPairingEnabled = configRegister4.SPR.RegisterValue == 1;
        }

        public static void SetConfigRegister5(ConfigRegister5 configRegister5)
        {
            SRConfiguration config = GetRegisterOnTrigger(configRegister5.Src);
            config.VCStepSize = configRegister5.VC_SS.RegisterValue;
            config.SCStepSize = configRegister5.SC_SS.RegisterValue;
            config.TinitusVCStepSize = configRegister5.TVC_SS.RegisterValue;
            config.IZMaxPosition = configRegister5.IZ_MAX.RegisterValue;
            config.IZDefaultPosition = configRegister5.IZ_DFL.RegisterValue;
        }

        public static void SetConfigRegister7(ConfigRegister7 configRegister7)
        {
            // Each register creates a new program and appends it to its side, so programs get
            // their index in arrival order and a repeated register adds a second entry instead of
            // replacing the first. A Src other than leftHI builds an SRProgramRight.
            SRProgram program = configRegister7.Src == EnumTrigger.leftHI ? (SRProgram)new SRProgramLeft() : new SRProgramRight();

            program.IsActive = configRegister7.IA.RegisterValue == 1;
            program.IsSelectable = configRegister7.IS.RegisterValue == 1;
            program.IsExtAudioInputSupported = configRegister7.EXA.RegisterValue == 1;
            program.IsRCUMLX = configRegister7.MLXR.RegisterValue == 1;
            program.IsVCAvailable = configRegister7.VC.RegisterValue == 1;
            program.IsSCAvailable = configRegister7.SC.RegisterValue == 1;
            program.SoundControlShape = configRegister7.SCSH.RegisterValue;
            program.IsTinMaskerVCEnabled = configRegister7.TVC.RegisterValue == 1;
            program.ProgramNameLabel = configRegister7.PNL.RegisterValue;
            program.IsWLPhoneInput = configRegister7.WPI.RegisterValue == 1;
            program.IsHIAudioshoe = configRegister7.AS.RegisterValue == 1;
            program.IsHITelecoil = configRegister7.TCLH.RegisterValue == 1;
            // The display name is derived from the label straight away; the ID is left at its
            // default here.
            program.Name = SRProgramNameFactory.GetProgramName(program.ProgramNameLabel);
            
            // Any Src other than leftHI lands in the right list, matching the type chosen above.
            if (configRegister7.Src == EnumTrigger.leftHI)
                SRProgramListLeft.Add(program);
            else
                SRProgramListRight.Add(program);
        }

        public static void SetConfigRegister19(ConfigRegister19 configRegister19)
        {
            // Characters accumulate: nothing here clears the buffer, so codes from several
            // registers join in order until ResetSRRepository clears them, and CreateHIName cuts
            // the result at the first 0 or at 20 characters.
            IList<int> hiName = configRegister19.Src == EnumTrigger.leftHI ? LeftHIName : RightHIName;

            hiName.Add(configRegister19.NameChar1.RegisterValue);
            hiName.Add(configRegister19.NameChar2.RegisterValue);
            hiName.Add(configRegister19.NameChar3.RegisterValue);
        }

        public static void SetStatusRegister1(StatusRegister1 statusRegister1)
        {
            // GetStatusOnTrigger returns two slots; for a single side the second is null and
            // skipped below, while any other Src fills both slots and gives left and right the
            // same values.
            SRStatus[] statusList = GetStatusOnTrigger(statusRegister1.Src);
            
            for (int i = 0; i < statusList.Length; ++i)
            {
                if (statusList[i] != null)
                {
                    statusList[i].IZoom1D = statusRegister1.IZOOM_1D.RegisterValue;
                    statusList[i].TinitusVolumeControl = statusRegister1.TINVC.RegisterValue;
                    statusList[i].MixMode = statusRegister1.MIX.RegisterValue;
                    statusList[i].IsTCoilDetected = statusRegister1.TC.RegisterValue == 1;
                    statusList[i].IsAudioShoeDetected = statusRegister1.AS.RegisterValue == 1;
                    statusList[i].SBInCurrentProgram = statusRegister1.SC.RegisterValue;
                    statusList[i].IsHIInStandBy = statusRegister1.SB.RegisterValue == 1;
                    statusList[i].VCInCurrentProgram = statusRegister1.VC.RegisterValue;
                    statusList[i].IsAnswerReceived = true;
                    // Each processed status is marked as answered with the local time of this
                    // call.
                    statusList[i].AnswerTime = System.DateTime.Now;

                    // Values up to 5 are stored as the program number directly; a larger value
                    // copies the other side's current program. Example: HP 7 from leftHI sets
                    // StatusLeft.CurrentProgram to StatusRight.CurrentProgram. When both statuses
                    // are updated the else branch runs for both, so left copies right and right
                    // keeps its own value.
                    if (statusRegister1.HP.RegisterValue > 5)
                    {
                        //take the current program from the other trigger
                        if (statusRegister1.Src == EnumTrigger.rightHI)
                            statusList[i].CurrentProgram = StatusLeft.CurrentProgram;
                        else
                            statusList[i].CurrentProgram = StatusRight.CurrentProgram;
                    }
                    else
                    {
                        statusList[i].CurrentProgram = statusRegister1.HP.RegisterValue;
                    }
                }
            }

            // Runs after the loop so that GetCurrentProgram sees the CurrentProgram just written.
            SetStatusAnswerTimeIfE2EActive();
        }

        /// <summary>
        /// Accepts exactly the values 0 through 4; the order of the array makes no difference to
        /// Contains.
        /// </summary>
        private static bool CheckSLNF(int value)
        {
            int[] availableSLNF = new [] { 3, 1, 2, 0, 4 };

            return availableSLNF.Contains(value);
        }

        public static void SetStatusRegister2(StatusRegister2 statusRegister2)
        {
            SRStatus[] statusList = GetStatusOnTrigger(statusRegister2.Src);
            
            for (int i = 0; i < statusList.Length; ++i)
            {
                if (statusList[i] != null)
                {
                    int slnf = statusRegister2.SLNF.RegisterValue;
                    // A value outside 0 to 4 leaves the previous SLNF in place, yet the status is
                    // still marked as answered below.
                    if (CheckSLNF(slnf))
                    {
                        statusList[i].SLNF = slnf;
                    }
                    statusList[i].IsAnswerReceived = true;
                    statusList[i].AnswerTime = System.DateTime.Now;
                }
            }

            SetStatusAnswerTimeIfE2EActive();
        }
        
        public static void SetStatusRegister3(StatusRegister3 statusRegister3)
        {
            SRStatus[] statusList = GetStatusOnTrigger(statusRegister3.Src);
            
            for (int i = 0; i < statusList.Count(); ++i)
            {
                if (statusList[i] != null)
                {
                    statusList[i].ISDeviceLocked = statusRegister3.DL.RegisterValue == 1;
                    statusList[i].IsRecMute = statusRegister3.RMU.RegisterValue == 1;
                    statusList[i].Classificator = statusRegister3.CLA.RegisterValue;
                    // The raw value is cast to HIBatteryLevel without a range check; C# allows a
                    // value that has no named member, and it is stored as that number.
                    statusList[i].BatteryHI = (HIBatteryLevel)statusRegister3.BAT.RegisterValue;
                    statusList[i].IsAnswerReceived = true;
                    statusList[i].AnswerTime = System.DateTime.Now;
                }
            }

            SetStatusAnswerTimeIfE2EActive();
        }

        private static void SetStatusAnswerTimeIfE2EActive()
        {
            // GetCurrentProgram may rebuild the merged list and read the database. When the
            // current program has IsHITelecoil set or e2eStatus is Active, both sides are stamped
            // as answered now, including a side whose register did not arrive.
            if (GetCurrentProgram().IsHITelecoil || AppStatus.e2eStatus == EnumE2E.Active)
            {
                StatusLeft.IsAnswerReceived = true;
                StatusLeft.AnswerTime = System.DateTime.Now;
                StatusRight.IsAnswerReceived = true;
                StatusRight.AnswerTime = System.DateTime.Now;
            }
        }

        private static SRConfiguration GetRegisterOnTrigger(EnumTrigger src)
        {
            // Only leftHI and rightHI map to a configuration; any other trigger returns null, and
            // the SetConfigRegister methods then throw NullReferenceException on their first
            // assignment, so configuration registers must come from a single side.
            SRConfiguration config = null;
            
            if (src == EnumTrigger.leftHI) config = SRConfigLeft;
            else if (src == EnumTrigger.rightHI) config = SRConfigRight;
            
            return config;
        }
        
        private static SRStatus[] GetStatusOnTrigger(EnumTrigger src)
        {
            // The array always has length 2 so callers can loop over it and skip the null slot.
            SRStatus[] statusList = new SRStatus[2];

            if (src == EnumTrigger.leftHI) { statusList[0] = StatusLeft; return statusList; }
            else if (src == EnumTrigger.rightHI) { statusList[0] = StatusRight; return statusList; }
            else { statusList[0] = StatusLeft; statusList[1] = StatusRight; return statusList; }
        }

        //this function resets the Answertimes for the HIs
        public static void InitStatusAnswerTimes()
        {
            // Only the times are reset; IsAnswerReceived keeps its value.
            StatusLeft.AnswerTime = System.DateTime.Now;
            StatusRight.AnswerTime = System.DateTime.Now;
        }

        public static SRProgram GetCurrentProgram()
        {
            // Rebuilds the merged cache when it is missing or empty, which can reload empty side
            // lists from the database.
            if (mergedSRProgramList == null || mergedSRProgramList.Count == 0)
            {
                mergedSRProgramList = MergeSRPrograms();
            }

            // In a binaural system this is the right status if it has answered, otherwise the left
            // one.
            int currentProgram = GetSRStatus().CurrentProgram;

            // A new default program is returned whenever the index is out of range, so callers get
            // an object and not null. Example: with four programs and CurrentProgram 5 this fresh
            // SRProgram is the result.
            SRProgram program = new SRProgram();

            if (AppStatus.PairedHISide == EnumSide.Left)
            {
                // The Range test is equivalent to 0 <= currentProgram < Count.
                if (new List<int>(Enumerable.Range(0, SRProgramListLeft.Count)).Contains(currentProgram))
                {
                    program = SRProgramListLeft[currentProgram];
                }
            }
            else if (AppStatus.PairedHISide == EnumSide.Right)
            {
                if (new List<int>(Enumerable.Range(0, SRProgramListRight.Count)).Contains(currentProgram))
                {
                    program = SRProgramListRight[currentProgram];
                }
            }
            else
            {
                // This local shadows the field and goes through GetMergedSRPrograms, which
                // rebuilds only when the cache is null.
                var mergedSRProgramList = GetMergedSRPrograms();
                if (new List<int>(Enumerable.Range(0, mergedSRProgramList.Count)).Contains(currentProgram))
                {
                    program = mergedSRProgramList[currentProgram];
                }
            }

            return program;
        }

        private static SRProgram GetMergedSRProgram(SRProgram programLeft, SRProgram programRight)
        {
            // Starts from the left program and then resolves each difference: IsActive and
            // IsSelectable stay true only when both sides are true, the other flags become true
            // when either side has them, a differing SoundControlShape becomes 0, and the smaller
            // ProgramNameLabel wins. ID, Name and both volume levels come from the left side
            // alone. Example: label 3 on the left and 1 on the right gives label 1 while the name
            // stays the left one.
            SRProgram mergedProgram = new SRProgram();

            mergedProgram.ID = programLeft.ID;
            mergedProgram.IsActive = programLeft.IsActive;
            mergedProgram.IsSelectable = programLeft.IsSelectable;
            mergedProgram.IsExtAudioInputSupported = programLeft.IsExtAudioInputSupported;
            mergedProgram.IsRCUMLX = programLeft.IsRCUMLX;
            mergedProgram.IsVCAvailable = programLeft.IsVCAvailable;
            mergedProgram.IsSCAvailable = programLeft.IsSCAvailable;
            mergedProgram.SoundControlShape = programLeft.SoundControlShape;
            mergedProgram.IsTinMaskerVCEnabled = programLeft.IsTinMaskerVCEnabled;
            mergedProgram.ProgramNameLabel = programLeft.ProgramNameLabel;
            mergedProgram.IsWLPhoneInput = programLeft.IsWLPhoneInput;
            mergedProgram.IsHIAudioshoe = programLeft.IsHIAudioshoe;
            mergedProgram.IsHITelecoil = programLeft.IsHITelecoil;
            mergedProgram.Name = programLeft.Name;
            mergedProgram.VolumeControlLevel = programLeft.VolumeControlLevel;
            mergedProgram.TinnitusVolumeLevel = programLeft.TinnitusVolumeLevel;
            
            if (programLeft.IsActive != programRight.IsActive)
            {
                // A disagreement on IsActive is the only difference that gets logged.
                SoldafenTracer.Instance.Log(Common.Core.LogLevel.ERROR, "Program IsActive attribute is different on each HI!!");
                mergedProgram.IsActive = false;
            }

            if (programLeft.IsSelectable != programRight.IsSelectable)
            {
                mergedProgram.IsSelectable = false;
            }

            if (programLeft.IsExtAudioInputSupported != programRight.IsExtAudioInputSupported)
                mergedProgram.IsExtAudioInputSupported = true;

            if (programLeft.IsRCUMLX != programRight.IsRCUMLX)
                mergedProgram.IsRCUMLX = true;

            if (programLeft.IsVCAvailable != programRight.IsVCAvailable)
                mergedProgram.IsVCAvailable = true;

            if (programLeft.IsSCAvailable != programRight.IsSCAvailable)
                mergedProgram.IsSCAvailable = true;
 
            if (programLeft.SoundControlShape != programRight.SoundControlShape)
                mergedProgram.SoundControlShape = 0;

            if (programLeft.IsTinMaskerVCEnabled != programRight.IsTinMaskerVCEnabled)
                mergedProgram.IsTinMaskerVCEnabled = true;

            if (programLeft.ProgramNameLabel < programRight.ProgramNameLabel)
                mergedProgram.ProgramNameLabel = programLeft.ProgramNameLabel;
            else if (programLeft.ProgramNameLabel > programRight.ProgramNameLabel)
                mergedProgram.ProgramNameLabel = programRight.ProgramNameLabel;

            if (programLeft.IsWLPhoneInput != programRight.IsWLPhoneInput)
                mergedProgram.IsWLPhoneInput = true;

            if (programLeft.IsHIAudioshoe != programRight.IsHIAudioshoe)
                mergedProgram.IsHIAudioshoe = true;

            if (programLeft.IsHITelecoil != programRight.IsHITelecoil)
                mergedProgram.IsHITelecoil = true;
            return mergedProgram;
        }

        public static int ProgramCount
        {
            get
            {
                // Any PairedHISide other than Left uses the right list's count.
                if (AppStatus.PairedHISide == EnumSide.Left)
                    return SRProgramListLeft.Count;
               
                return SRProgramListRight.Count;      
            }
        }

        public static string GetSelectableProgramsForTracking()
        {
            // Names of selectable programs are joined with a space after each, so the result ends
            // in a space and is empty when nothing qualifies. Example: selectable programs A and B
            // give "A B ".
            string availablePrograms = "";

            IList<SRProgram> programList;
            if (AppStatus.PairedHISide == EnumSide.Left)
            {
                programList = SRProgramListLeft;
            }
            else if (AppStatus.PairedHISide == EnumSide.Right)
            {
                programList = SRProgramListRight;
            }
            else
            {
                programList = GetMergedSRPrograms();
            }

            for (int i = 0; i < programList.Count; ++i)
            {
                var program = programList[i];
                if (program.IsSelectable)
                {
                    availablePrograms += program.Name + " ";
                }
            }
            return availablePrograms;
        }

        public static string GetActiveProgramsForTracking()
        {
            // Same joining rule as GetSelectableProgramsForTracking, filtered on IsActive instead
            // of IsSelectable.
            string availablePrograms = "";

            IList<SRProgram> programList;
            if (AppStatus.PairedHISide == EnumSide.Left)
            {
                programList = SRProgramListLeft;
            }
            else if (AppStatus.PairedHISide == EnumSide.Right)
            {
                programList = SRProgramListRight;
            }
            else
            {
                programList = GetMergedSRPrograms();
            }

            for (int i = 0; i < programList.Count; ++i)
            {
                var program = programList[i];
                if (program.IsActive)
                {
                    availablePrograms += program.Name + " ";
                }
            }
            return availablePrograms;
        }

        public static IList<SRProgram> GetAllAvailablePrograms()
        {
            IList<SRProgram> programList;
            if (AppStatus.PairedHISide == EnumSide.Left)
            {
                programList = SRProgramListLeft;
            }
            else if (AppStatus.PairedHISide == EnumSide.Right)
            {
                programList = SRProgramListRight;
            }
            else
            {
                programList = GetMergedSRPrograms();
            }

            // ProgramIndex is written onto the program objects themselves, the side or merged list
            // entries, and records the position in the full list so it can serve as a program
            // number. Example: with programs 0 and 2 qualifying and 1 inactive, the result holds
            // two entries with ProgramIndex 0 and 2.
            var availableProgramList = new List<SRProgram>();
            for (int i = 0; i < programList.Count; ++i)
            {
                var program = programList[i];
                if (program.IsActive && program.IsSelectable)
                {
                    program.ProgramIndex = i;
                    availableProgramList.Add(program);
                }
            }
            return availableProgramList;
        }

        private static IList<SRProgram> GetMergedSRPrograms()
        {
            // Rebuilds only when the cache is null; an empty cached list is kept, unlike in
            // GetCurrentProgram, which also rebuilds on empty.
            if (mergedSRProgramList == null)
            {
                mergedSRProgramList = MergeSRPrograms();
            }

            return mergedSRProgramList;
        }

        private static IList<SRProgram> MergeSRPrograms()
        {
            // Side lists that are missing or empty are reloaded from the database first, so a
            // merge can trigger database reads and blank-name saves.
            if (SRProgramListLeft == null || SRProgramListLeft.Count == 0)
            {
                SRProgramListLeft = GetSRProgramsLeft();
            }

            if (SRProgramListRight == null || SRProgramListRight.Count == 0)
            {
                SRProgramListRight = GetSRProgramsRight();
            }

            // This local shadows the field; the method only returns the list, and each caller
            // decides whether to store it in the cache.
            IList<SRProgram> mergedSRProgramList;
            if ((SRProgramListLeft == null || SRProgramListLeft.Count == 0) && (SRProgramListRight == null || SRProgramListRight.Count == 0))
            {
                mergedSRProgramList = new List<SRProgram>();
            }
            else if (AppStatus.PairedHISide == EnumSide.Left || ((SRProgramListRight == null || SRProgramListRight.Count == 0) && (SRProgramListLeft != null && SRProgramListLeft.Count != 0)))
            {
                // With the left side paired, or only the left side holding programs, the left list
                // object itself is returned, not a copy, so changes to one are seen through the
                // other.
                mergedSRProgramList = SRProgramListLeft;
            }
            else if (AppStatus.PairedHISide == EnumSide.Right || ((SRProgramListLeft == null || SRProgramListLeft.Count == 0) && (SRProgramListRight != null && SRProgramListRight.Count != 0)))
            {
                // Same for the right side; a paired Left side has already taken the branch above,
                // even when its list is empty and the right one is not.
                mergedSRProgramList = SRProgramListRight;
            }
            else
            {
                mergedSRProgramList = new List<SRProgram>();
                // The shorter side sets the number of slots, and the programs are paired by
                // position.
                for (int i = 0; i < SRProgramListLeft.Count && i < SRProgramListRight.Count; ++i)
                {
                    SRProgram programLeft = SRProgramListLeft[i];
                    SRProgram programRight = SRProgramListRight[i];
                    // Example: five left and three right programs give three merged programs, and
                    // the last two left programs have no merged entry.
                    SRProgram mergedSRProgram = GetMergedSRProgram(programLeft, programRight);
                    mergedSRProgramList.Add(mergedSRProgram);
                }
            }

            return mergedSRProgramList;
        }

        public static SRConfiguration GetMergedSRConfiguration()
        {
            // Once built, the cached object is returned as it is; see mergedSRConfig for when it
            // is dropped.
            if (mergedSRConfig != null)
            {
                return mergedSRConfig;
            }

            // Starts from the left configuration; flags that differ become true, and the IZ
            // positions and step sizes take the larger of the two values. CRC and PreviousCRC come
            // from the left side alone, and HIName is not copied. Example: VCStepSize 2 on the
            // left and 3 on the right gives 3.
            mergedSRConfig = new SRConfiguration();

            mergedSRConfig.IsBinaurallyFitted = SRConfigLeft.IsBinaurallyFitted;
            mergedSRConfig.BrandCode = SRConfigLeft.BrandCode;
            mergedSRConfig.CRC = SRConfigLeft.CRC;
            mergedSRConfig.FWVersionMajor = SRConfigLeft.FWVersionMajor;
            mergedSRConfig.FWVersionMinor = SRConfigLeft.FWVersionMinor;
            mergedSRConfig.IsARCEnabled = SRConfigLeft.IsARCEnabled;
            mergedSRConfig.IsDesktopMicEnabled = SRConfigLeft.IsDesktopMicEnabled;
            mergedSRConfig.IsIntelliZoomAvailable = SRConfigLeft.IsIntelliZoomAvailable;
            mergedSRConfig.IsIntelliLookAvailable = SRConfigLeft.IsIntelliLookAvailable;
            mergedSRConfig.IsSidelookAvailable = SRConfigLeft.IsSidelookAvailable;
            mergedSRConfig.IsSmartPairingEnabled = SRConfigLeft.IsSmartPairingEnabled;
            mergedSRConfig.NeutralBrandFlag = SRConfigLeft.NeutralBrandFlag;
            mergedSRConfig.NumRegister = SRConfigLeft.NumRegister;
            mergedSRConfig.PreviousCRC = SRConfigLeft.PreviousCRC;
            mergedSRConfig.VersionMajor = SRConfigLeft.VersionMajor;
            mergedSRConfig.VersionMinor = SRConfigLeft.VersionMinor;


            if (SRConfigLeft.IsBinaurallyFitted != SRConfigRight.IsBinaurallyFitted)
                mergedSRConfig.IsBinaurallyFitted = true;

            if (SRConfigLeft.IsARCEnabled != SRConfigRight.IsARCEnabled)
                mergedSRConfig.IsARCEnabled = true;

            if (SRConfigLeft.IsDesktopMicEnabled != SRConfigRight.IsDesktopMicEnabled)
                mergedSRConfig.IsDesktopMicEnabled = true;

            if (SRConfigLeft.IsIntelliZoomAvailable != SRConfigRight.IsIntelliZoomAvailable)
                mergedSRConfig.IsIntelliZoomAvailable = true;

            if (SRConfigLeft.IsIntelliLookAvailable != SRConfigRight.IsIntelliLookAvailable)
                mergedSRConfig.IsIntelliLookAvailable = true;

            if (SRConfigLeft.IsSidelookAvailable != SRConfigRight.IsSidelookAvailable)
                mergedSRConfig.IsSidelookAvailable = true;

            if (SRConfigLeft.IsSmartPairingEnabled != SRConfigRight.IsSmartPairingEnabled)
                mergedSRConfig.IsSmartPairingEnabled = true;

            // On a tie the left value is taken, which is the same number.
            if (SRConfigLeft.IZDefaultPosition >= SRConfigRight.IZDefaultPosition)
                mergedSRConfig.IZDefaultPosition = SRConfigLeft.IZDefaultPosition;
            else
                mergedSRConfig.IZDefaultPosition = SRConfigRight.IZDefaultPosition;

            if (SRConfigLeft.IZMaxPosition >= SRConfigRight.IZMaxPosition)
                mergedSRConfig.IZMaxPosition = SRConfigLeft.IZMaxPosition;
            else
                mergedSRConfig.IZMaxPosition = SRConfigRight.IZMaxPosition;

            if (SRConfigLeft.SCStepSize >= SRConfigRight.SCStepSize)
                mergedSRConfig.SCStepSize = SRConfigLeft.SCStepSize;
            else
                mergedSRConfig.SCStepSize = SRConfigRight.SCStepSize;

            if (SRConfigLeft.TinitusVCStepSize >= SRConfigRight.TinitusVCStepSize)
                mergedSRConfig.TinitusVCStepSize = SRConfigLeft.TinitusVCStepSize;
            else
                mergedSRConfig.TinitusVCStepSize = SRConfigRight.TinitusVCStepSize;

            if (SRConfigLeft.VCStepSize >= SRConfigRight.VCStepSize)
                mergedSRConfig.VCStepSize = SRConfigLeft.VCStepSize;
            else
                mergedSRConfig.VCStepSize = SRConfigRight.VCStepSize;
            
            return mergedSRConfig;
        }

        /// <summary>
        /// Returns the merged SR configuration if the System is binaural. Otherwise it returns the configuration of the currently paired HI.
        /// </summary>
        /// <returns></returns>
        public static SRConfiguration GetSRConfiguration()
        {
            if (AppStatus.HISystem == EnumHISystem.Binaural)
            {
                return GetMergedSRConfiguration();
            }

            if (AppStatus.PairedHISide == EnumSide.Left)
            {
                return SRConfigLeft;
            }

            return SRConfigRight;
        }

        /// <summary>
        /// Returns the merged SR status if the System is binaural. Otherwise it returns the status of the currently paired HI.
        /// </summary>
        /// <returns></returns>
        public static SRStatus GetSRStatus()
        {
            if (AppStatus.HISystem == EnumHISystem.Binaural)
            {
                // The right status wins whenever it has answered, even if the left one answered
                // later; the left status is the fallback.
                if(StatusRight.IsAnswerReceived)
                    return StatusRight;

                return StatusLeft;
            }

            if (AppStatus.PairedHISide == EnumSide.Left)
            {
                return StatusLeft;
            }

            return StatusRight;
        }

        private static string CreateHIName(EnumSide side)
        {
            IList<int> HIName;
            string name = "";

            if (side == EnumSide.Left)
                HIName = LeftHIName;
            else
                HIName = RightHIName;

            // Reads codes in order, stopping at the first 0 or once 20 characters are collected.
            // Example: codes 65, 66, 0, 67 give "AB", and 25 nonzero codes give only their first
            // 20 characters.
            foreach (int i in HIName)
            {
                if (i == 0)
                    break;

                name += ((char)i).ToString();

                if (name.Length == 20)
                    break;
            }

            return name;
        }

        public static string GetHIName(EnumSide side)
        {
            // Returns the name stored in the configuration, which SaveSRConfiguration fills from
            // the buffers; characters received since the last save are not included.
            if (side == EnumSide.Left)

                return SRConfigLeft.HIName;

            return SRConfigRight.HIName;
        }

        public static void ClearPreviousCRC()
        {
            // Only the side configurations are reset; a merged configuration already built keeps
            // the PreviousCRC it copied.
            SRConfigLeft.PreviousCRC = 0;
            SRConfigRight.PreviousCRC = 0;
        }

        public static void UpdatePreviousCRC()
        {
            // In a binaural system both sides are updated directly, because GetSRConfiguration
            // would return the cached merged object and leave the side configurations untouched.
            if (AppStatus.HISystem == EnumHISystem.Binaural)
            {
                SRConfigLeft.PreviousCRC = SRConfigLeft.CRC;
                SRConfigRight.PreviousCRC = SRConfigRight.CRC;
            }
            else
            {
                // Here GetSRConfiguration returns the paired side's own configuration, so this
                // copies that side's CRC into its PreviousCRC.
                GetSRConfiguration().PreviousCRC = GetSRConfiguration().CRC;
            }
        }
    }
}
