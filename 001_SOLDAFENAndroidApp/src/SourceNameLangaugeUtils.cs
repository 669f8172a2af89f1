/*
 * Maps fixed source names to localized resource strings, using a Context that setContext must
 * store first. An exact, case-sensitive match returns the resource text, and any other name comes
 * back unchanged.
 */
using System;
using Android;
using Android.Content;

namespace SOLDAFEN.AndroidApp
{
    public class SourceNameLangaugeUtils
    {
        /// <summary>
        /// This static context is separate from the one in ProgramNameLangaugeUtils, so each class
        /// needs its own setContext call.
        /// </summary>
        private static Context _context;

        public static void setContext(Context context)
        {
            _context = context;
        }

        public static string GetActualSourceName(string sourceName)
        {
            string strActualSourceName = null;

            switch (sourceName)
            {
                case "FM-Receiver":
                    strActualSourceName = _context.Resources.GetString(Resource.String.sourcename_fmreceiver);
                    break;
                case "Line-In":
                    strActualSourceName = _context.Resources.GetString(Resource.String.sourcename_linein);
                    break;
                case "Telecoil":
                    strActualSourceName = _context.Resources.GetString(Resource.String.sourcename_telecoil);
                    break;
                case "Music Player":
                    strActualSourceName = _context.Resources.GetString(Resource.String.sourcename_musicplayer);
                    break;
                // Reuses program_name_streaming_audio, the same resource that
                // ProgramNameLangaugeUtils uses for "Streaming Audio".
                case "Streaming Audio":
                    strActualSourceName = _context.Resources.GetString(Resource.String.program_name_streaming_audio);
                    break;
                case "In a call":
                    strActualSourceName = _context.Resources.GetString(Resource.String.sourcename_inacall);
                    break;
                // Unknown names and null pass through without reading _context.
                default:
                    strActualSourceName = sourceName;
                    break;
            }
            return strActualSourceName;
        }
    }
}
