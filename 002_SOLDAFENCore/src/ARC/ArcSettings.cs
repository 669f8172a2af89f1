/*
 * Keeps the ARC settings as a single row in ARC's own SQLite database and exposes them through
 * ConfigurationManager, whose every property reads or writes that row. ARCDatabase is created
 * lazily on first use of Instance from the static Platform and DbPath, so those must be set
 * before. Reads fall back to an unsaved default row until the first save inserts one.
 */
using System;
using System.Linq;
using Common.Core;
using SQLite.Net;
using SQLite.Net.Attributes;
using SQLite.Net.Interop;

namespace ARC.Core
{
    /// <summary>
    /// This is a separate type from SOLDAFEN.Core.EnumBrandCode, with its own numbering.
    /// </summary>
    public enum EnumBrandCode { EasyPix = 0 }

    public class ArcTracer : Tracer
    {
        public static ArcTracer Instance { get; } = new ArcTracer();

        /// <summary>
        /// Logs the brand and returns the one shared Instance, so every call gives the same object.
        /// </summary>
        public static ArcTracer GetInstance(Action initializeInsights, string brand)
        {
            Instance.Log(LogLevel.Info, "ARC tracer started for brand " + brand);
            return Instance;
        }
    }

    /// <summary>The single row of ARC settings.</summary>
    public class ARCConfiguration
    {
        [PrimaryKey, AutoIncrement]
        public int ID { get; set; }
        public double Gain { get; set; }
        public bool IsPaired { get; set; }
        public byte PairingAdress { get; set; }
    }

    /// <summary>ARC's own SQLite file; set Platform and DbPath before the first Instance.</summary>
    public class ARCDatabase : SQLiteConnection
    {
        static ARCDatabase _instance;

        public static ISQLitePlatform Platform { get; set; }
        public static string DbPath { get; set; }
        public static EnumBrandCode Brand { get; set; }

        /// <summary>
        /// Opens or creates the file for reading and writing with full mutex, then makes sure the
        /// configuration table exists.
        /// </summary>
        ARCDatabase() : base(Platform, DbPath, SQLiteOpenFlags.Create | SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.FullMutex, false)
        {
            CreateTable<ARCConfiguration>();
        }

        public static ARCDatabase Instance
        {
            get { return _instance ?? (_instance = new ARCDatabase()); }
        }

        public ARCConfiguration GetConfiguration()
        {
            // With no stored row, this returns a new one with ID 0 and the second entry of
            // Constants.GainArray as gain; that row is not stored until it is saved.
            return Table<ARCConfiguration>().FirstOrDefault() ?? new ARCConfiguration { Gain = Constants.GainArray[1] };
        }

        public void SaveConfiguration(ARCConfiguration configuration)
        {
            // ID 0 marks a row never inserted, so Insert lets the auto-increment key fill it, and
            // later saves update that row.
            if (configuration.ID != 0)
                Update(configuration);
            else
                Insert(configuration);
        }
    }

    /// <summary>ARC settings; each get reads ARCDatabase, each set saves there.</summary>
    public class ConfigurationManager
    {
        public static ConfigurationManager Instance { get; } = new ConfigurationManager();

        public double Gain
        {
            get { return ARCDatabase.Instance.GetConfiguration().Gain; }
            set { Save(c => c.Gain = value); }
        }

        public bool IsPaired
        {
            get { return ARCDatabase.Instance.GetConfiguration().IsPaired; }
            set { Save(c => c.IsPaired = value); }
        }

        public byte PairingAdress
        {
            get { return ARCDatabase.Instance.GetConfiguration().PairingAdress; }
            set { Save(c => c.PairingAdress = value); }
        }

        /// <summary>
        /// Reads, changes and saves the whole row, so setting one property keeps the others. The
        /// first set on an empty table inserts the default row together with the change.
        /// </summary>
        static void Save(Action<ARCConfiguration> change)
        {
            var configuration = ARCDatabase.Instance.GetConfiguration();
            change(configuration);
            ARCDatabase.Instance.SaveConfiguration(configuration);
        }
    }
}
