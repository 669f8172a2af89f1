/*
 * A SQLite.Net row that pairs a source name text with its label enum, keyed by an auto-increment
 * ID.
 */
using SQLite.Net.Attributes;

namespace SOLDAFEN.Core
{
	public class SourceNameItemOld
	{
		public SourceNameItemOld ()
		{
		}

		[PrimaryKey, AutoIncrement]
		public int ID {
			get;
			set;
		}

		public string SourceName {
			get;
			set;
		}

		public EnumSourceNameLabel SourceNameLabel {
			get;
			set;
		}
	}
}
