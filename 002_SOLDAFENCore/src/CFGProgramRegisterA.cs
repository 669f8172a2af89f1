/*
 * Plain mutable record of one program's settings: a program number, an EnumTempProgram value and
 * twelve boolean feature flags. It holds no logic and does not validate or encode any of these
 * values.
 */
namespace SOLDAFEN.Core
{
    public class CFGProgramRegisterA
    {
        public int ProgramNumber { get; set; }

        public bool IsActive { get; set; }

        public bool IsSelectable { get; set; }

        public bool IsExtAudioInputSupported { get; set; }

        public bool IsHeadSetModeAvailable { get; set; }

        public EnumTempProgram TempProgram { get; set; }

        public bool IsNarrowFocusEnabled { get; set; }

        public bool IsSideLookEnabled { get; set; }

        public bool IsVirtualBassEnabled { get; set; }

        public bool IsNELEEnabled { get; set; }

        public bool IsIntelliZoomEnabled { get; set; }

        public bool IsIntelliZoom2DEnabled { get; set; }

        public bool IsTinitusMaskerEnabled { get; set; }

        public bool IsFineTuningEnabled { get; set; }    

    }
}
