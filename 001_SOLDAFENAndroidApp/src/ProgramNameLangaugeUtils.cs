/*
 * Translates fixed English program names into localized strings from the app's resources.
 * setContext must run first to store the static Context whose Resources supply the text.
 * GetActualProgramName then always goes through the Evvidor switch, which matches the whole name
 * exactly and returns the resource string, or the input itself when no case matches. Because the
 * context is static, one setContext call serves every later lookup.
 */
using System;
using Android.Content;

namespace SOLDAFEN.AndroidApp
{
    public  class ProgramNameLangaugeUtils
    {
        /// <summary>
        /// Shared by every caller and null until setContext runs. A name that matches a case before
        /// then throws NullReferenceException at _context.Resources, while an unmatched name still
        /// passes through, because the default branch never reads _context.
        /// </summary>
        private static Context _context;

        /// <summary>
        /// Each call replaces the context used by all later lookups.
        /// </summary>
        public static void setContext(Context context)
        {
            _context = context;
        }

        /// <summary>
        /// Always resolves through the Evvidor table, whatever the brand.
        /// </summary>
        public static string GetActualProgramName(string programName)
        {
            return GetActualProgramNameEvvidor(programName);

        }
        private static string GetActualProgramNameSiemens(string programName)
        {
            string strActualProgramName = null;
            return strActualProgramName;
        }

        private static string GetActualProgramNameEvvidor(string programName)
        {
            string strActualProgramName = null;

            // C# string switches compare exactly and case-sensitively, so "tv" falls to default
            // and comes back as "tv", not localized. A null programName also reaches default and
            // returns null without touching _context.
            switch (programName)
            {
                case "Universal":
                    strActualProgramName = _context.Resources.GetString(Resource.String.program_name_Universal);
                    break;
                case "Noisy Environment":
                    strActualProgramName = _context.Resources.GetString(Resource.String.program_name_noisy_environment);
                    break;
                case "Phone Acoustically":
                    strActualProgramName = _context.Resources.GetString(Resource.String.program_name_phone_acoustically);
                    break;
                case "Phone T":
                    strActualProgramName = _context.Resources.GetString(Resource.String.program_name_phone_t);
                    break;
                case "Bluetooth Phone":
                    strActualProgramName = _context.Resources.GetString(Resource.String.program_name_bluetooth_phone);
                    break;
                case "Music":
                    strActualProgramName = _context.Resources.GetString(Resource.String.program_name_music);
                    break;
                case "TV":
                    strActualProgramName = _context.Resources.GetString(Resource.String.program_name_tv);
                    break;
                case "Outdoor Sport":
                    strActualProgramName = _context.Resources.GetString(Resource.String.program_name_outdoor_sport);
                    break;
                case "Privacy":
                    strActualProgramName = _context.Resources.GetString(Resource.String.program_name_privacy);
                    break;
                case "Tinnitus":
                    strActualProgramName = _context.Resources.GetString(Resource.String.program_name_tinnitus);
                    break;
                case "Induction Loop mT":
                    strActualProgramName = _context.Resources.GetString(Resource.String.program_name_induction_loop);
                    break;
                // "Audio-input" reads program_name_music_direct, whose resource name does not
                // follow the case text, so search by resource id when changing it.
                case "Audio-input":
                    strActualProgramName = _context.Resources.GetString(Resource.String.program_name_music_direct);
                    break;
                case "Stroll":
                    strActualProgramName = _context.Resources.GetString(Resource.String.program_name_stroll);
                    break;
                case "Streaming Audio":
                    strActualProgramName = _context.Resources.GetString(Resource.String.program_name_streaming_audio);
                    break;
                case "easyTek FM":
                    strActualProgramName = _context.Resources.GetString(Resource.String.program_name_fm);
                    break;
                // "Phone MT" and "Phone mT" differ only in letter case yet resolve to different
                // resources, program_name_phone_mt and Program_Phone_mT. In the same way,
                // "Induction Loop mT" and "Induction Loop T" map to separate resources.
                case "Phone MT":
                    strActualProgramName = _context.Resources.GetString(Resource.String.program_name_phone_mt);
                    break;
                case "Phone mT":
                    strActualProgramName = _context.Resources.GetString(Resource.String.Program_Phone_mT);
                    break;
                case "Induction Loop T":
                    strActualProgramName = _context.Resources.GetString(Resource.String.Program_Induction_Loop_T);
                    break;
                case "Dereverberation":
                    strActualProgramName = _context.Resources.GetString(Resource.String.program_name_dereverberation);
                    break;
                case "Cross Phone":
                    strActualProgramName = _context.Resources.GetString(Resource.String.program_name_cross_phone);
                    break;
                case "Home Listening":
                    strActualProgramName = _context.Resources.GetString(Resource.String.program_name_home_listening);
                    break;
                case "Live Listening":
                    strActualProgramName = _context.Resources.GetString(Resource.String.program_name_live_listening);
                    break;
                case "Making Music":
                    strActualProgramName = _context.Resources.GetString(Resource.String.program_name_making_music);
                    break;
                // This case and the next three reuse resources from earlier cases:
                // program_name_streaming_audio, program_name_fm, program_name_phone_mt and
                // program_name_stroll. Two input names therefore show the same localized text, and
                // editing one of those strings changes both.
                case "BT-Transmitter (for audio streaming)":
                    strActualProgramName = _context.Resources.GetString(Resource.String.program_name_streaming_audio);
                    break;
                case "Mini Blu RCU FM":
                    strActualProgramName = _context.Resources.GetString(Resource.String.program_name_fm);
                    break;
                case "Mini Blu RCU Telecoil":
                    strActualProgramName = _context.Resources.GetString(Resource.String.program_name_phone_mt);
                    break;
                case "Focus 360°":
                    strActualProgramName = _context.Resources.GetString(Resource.String.program_name_stroll);
                    break;
                case "Ear Protection":
                    strActualProgramName = _context.Resources.GetString(Resource.String.program_name_ear_protection);
                    break;
                case "Music Enhancer":
                    strActualProgramName = _context.Resources.GetString(Resource.String.program_name_music_enhancer);
                    break;
                // Any name not listed is returned unchanged rather than replaced with null.
                default:
                    strActualProgramName = programName;
                    break;
            }
            return strActualProgramName;
        }
    }
}
