/*
 * Holds one device's identity and status as a SQLite.Net row with an auto-increment key. The
 * Previous fields sit beside SWInfo and SerialNo so that old and current values can be stored
 * together.
 */
using System;
using SQLite.Net.Attributes;


namespace SOLDAFEN.Core
{
	public class SRInformation
	{
		public SRInformation ()
		{
		}

		[PrimaryKey, AutoIncrement]
		public int ID {
			get;
			set;
		}

		public string Protocol {
			get;
			set;
		}
		/**
         * Enum brand code values
         * {@link SOLDAFEN.Core.EnumBrandCode}
         */
		
		public EnumBrandCode Vendor {
			get;
			set;
		}

		public string Model {
			get;
			set;
		}

		public string Platform {
			get;
			set;
		}

		public string SWInfo {
			get;
			set;
		}

		public string PreviousSWInfo {
			get;
			set;
		}

		public string PreviousSerialNo {
			get;
			set;
		}

		public string FWInfo {
			get;
			set;
		}

		public string HWInfo {
			get;
			set;
		}

		public string SerialNo {
			get;
			set;
		}

		public string WirelessAddress {
			get;
			set;
		}

		public int BatteryStatus {
			get;
			set;
		}

		/// <summary>
		/// Interface versions are kept separately for the left and right sides, unlike the other
		/// fields, which hold a single value.
		/// </summary>
		public int InterfaceMajorVersionLeft {
			get;
			set;
		}

		public int InterfaceMajorVersionRight {
			get;
			set;
		}
	}
}
