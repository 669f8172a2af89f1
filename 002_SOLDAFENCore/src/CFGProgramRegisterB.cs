/*
 * Mutable record holding a ProgramID and the IsBinauralAudioLinkEnabled flag, with no logic.
 */
namespace SOLDAFEN.Core
{
    public class CFGProgramRegisterB
    {
        public int ProgramID{ get; set; }

        public bool IsBinauralAudioLinkEnabled { get; set; }
        
    }
}
