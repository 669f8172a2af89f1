/*
 * SQLite record pairing a program name string with an integer label, keyed by an auto-incremented
 * ID.
 */
using SQLite.Net.Attributes;
namespace SOLDAFEN.Core
{
    public class ProgramNameItemOld
    {
        public ProgramNameItemOld()
        {

        }
        
        [PrimaryKey, AutoIncrement]
        public int ID { get; set; }

        public string ProgramName { get; set; }

        public int ProgramNameLabel { get; set; }

    }
}
