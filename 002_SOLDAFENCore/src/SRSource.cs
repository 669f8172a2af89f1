using System;
using System.Collections.Generic;
using SQLite.Net.Attributes;

namespace SOLDAFEN.Core
{
    /// <summary>
    /// One row of the local SRSource table, holding an audio source such as a receiver, telecoil or
    /// streamed audio.
    /// </summary>
    public class SRSource
	{
		public SRSource ()
		{
		}

		/// <summary>
		/// Leaves ID at 0, so saving through SOLDAFENDatabase.SaveSRSource inserts a new row.
		/// </summary>
		public SRSource(string name, EnumSource type)
		{
			this.Name = name;
			this.Type = type;
		}

		/// <summary>
		/// SQLite assigns this on insert; a value of 0 means the row has not been stored yet.
		/// </summary>
		[PrimaryKey, AutoIncrement]
		public int ID { get; set; }
		public string Name { get; set;}
		public int SlotID { get; set;}
		public string BTAddress { get; set;}
		public EnumSource Type { get; set; }
	}

	/// <summary>
	/// Gives the display name for a source type, picking the name table by the brand stored in
	/// SOLDAFENDatabase.Brand.
	/// </summary>
	public static class SRSourceNameFactory
	{
		private static readonly Dictionary<EnumSource, string> defaultSiemensSourceNames = new Dictionary<EnumSource, string> () {
			{ EnumSource.MLX, "FM-Receiver" },
			{ EnumSource.LINE, "Line-In" },
			{ EnumSource.TELECOIL, "Telecoil" },
			{ EnumSource.A2DP, "Music Player" },
			{ EnumSource.TRANSMITTER, "Transmitter" },
		    { EnumSource.HFP, "In a call" },
		};

		private static readonly Dictionary<EnumSource, string> defaultEvvidorSourceNames = new Dictionary<EnumSource, string> () {
			{ EnumSource.MLX, "FM-Receiver" },
			{ EnumSource.LINE, "Line-In" },
			{ EnumSource.TELECOIL, "Telecoil" },
			{ EnumSource.A2DP, "Streaming Audio" },
			{ EnumSource.TRANSMITTER, "Transmitter" },
		    { EnumSource.HFP, "In a call" },
        };

        private static readonly Dictionary<EnumSource, string> defaultOtherSourceNames = new Dictionary<EnumSource, string>()
        {
            { EnumSource.MLX, "FM-Receiver" },
            { EnumSource.LINE, "Line-In" },
            { EnumSource.TELECOIL, "Telecoil" },
            { EnumSource.A2DP, "Music Player" },
            { EnumSource.TRANSMITTER, "Transmitter" },
		    { EnumSource.HFP, "In a call" },
        };

        /// <summary>
        /// Falls back to "Unknown Source" when the type has no entry for the current brand.
        /// </summary>
        public static String GetSourceName(EnumSource type)
		{
			string sourceName = "Unknown Source";
			// Only the A2DP label differs between brands; all other entries are the same in each
			// table.
			if (EnumBrandCode.Siemens == SOLDAFENDatabase.Brand) {
				defaultSiemensSourceNames.TryGetValue (type, out sourceName);
			}else if (EnumBrandCode.Evvidor == SOLDAFENDatabase.Brand) 
			{
				defaultEvvidorSourceNames.TryGetValue (type, out sourceName);
			}else
            {
                defaultOtherSourceNames.TryGetValue(type, out sourceName);
            }
			// A failed TryGetValue sets the out value to null, which would otherwise replace the
			// default set above.
			if (sourceName == null)
			{
				sourceName = "Unknown Source";
			}
		    return sourceName;
		}
	}
}
