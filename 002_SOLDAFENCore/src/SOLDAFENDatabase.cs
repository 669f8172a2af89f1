using System;
using System.Collections.Generic;
using System.Linq;
using SQLite.Net;
using SQLite.Net.Interop;

namespace SOLDAFEN.Core
{
	/// <summary>
	/// Based on singleton pattern http://en.wikipedia.org/wiki/Singleton_pattern
	/// </summary>
	public class SOLDAFENDatabase:SQLiteConnection
	{
		/// <summary>
		/// Created lazily on first access to Instance, without locking.
		/// </summary>
		static SOLDAFENDatabase _instance;

        public static ISQLitePlatform Platform { get; set; }
        /// <summary>
        /// Read by SRSourceNameFactory to choose source names for the brand.
        /// </summary>
        public static EnumBrandCode Brand { get; set; }
        /// <summary>
        /// Platform and DbPath must be set before Instance is first read, because the constructor
        /// opens the file with them.
        /// </summary>
        public static string DbPath { get; set; }

		/// <summary>
		/// FullMutex opens SQLite in serialized mode, so one connection can be shared across
		/// threads. The final false argument is the base connection's storeDateTimeAsTicks flag.
		/// </summary>
		SOLDAFENDatabase() :
		base(Platform, DbPath, SQLiteOpenFlags.Create | SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.FullMutex, false)
		{
			// CreateTable creates a table only if it is missing and adds new columns to an
			// existing one, so every start can run it safely.
			CreateTable<AppConfiguration>();
			CreateTable<SRSource>();
			CreateTable<SRConfiguration>();
			CreateTable<SRProgramLeft>();
			CreateTable<SRProgramRight>();
			CreateTable<SRStatus>();
			CreateTable<SRInformation>();
		}

		/// <summary>
		/// Every call returns the same connection. The first call opens or creates the database
		/// file.
		/// </summary>
		public static SOLDAFENDatabase Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new SOLDAFENDatabase();
				}

				return _instance;
			}
		}

		/// <summary>
		/// Get list of all SRProgramsLeft data.
		/// </summary>
		/// <returns>list of all SRProgramsLeft</returns>
		public IEnumerable<SRProgramLeft> GetSRProgramsLeft()
		{
			return (from i in Table<SRProgramLeft>() select i);
		}

		/// <summary>
		/// Get specific SRProgram from the database using provided id.
		/// </summary>
		/// <param name="id">ID of the SRProgramLeft object.</param>
		/// <returns>SRProgramLeft object</returns>
		public SRProgramLeft GetSRProgramLeft(int id)
		{
			// Returns null when no row has that ID.
			return Table<SRProgramLeft>().Where(i => i.ID == id).FirstOrDefault();
		}

		/// <summary>
		/// Save SRProgramLeft object the database. If ID of the object 
		/// passed is 0, new object in the database will be created. Else 
		/// existing object will be updated.
		/// </summary>
		/// <param name="item">Object to save</param>
		/// <returns>ID of the updated object, or the number of rows inserted.</returns>
		public int SaveSRProgramLeft(SRProgramLeft item)
		{
			// ID 0 means the row was never inserted. Any other ID is updated in place.
			if (item.ID != 0)
			{
				Update(item);
				return item.ID;
			}
			else
			{
				// Insert returns the number of rows added, not the new ID. The new ID is set on
				// item.ID.
				return Insert(item);
			}
		}

		/// <summary>
		/// Delete SRPrograms
		/// </summary>
		/// <returns>The number of rows modified.</returns>
		public int DeleteSRProgramsLeft()
		{
			return DeleteAll<SRProgramLeft>();
		}


		/// <summary>
		/// Get list of all SRProgramsRight data.
		/// </summary>
		/// <returns>list of all SRProgramsRight</returns>
		public IEnumerable<SRProgramRight> GetSRProgramsRight()
		{
			return (from i in Table<SRProgramRight>() select i);
		}

		/// <summary>
		/// Get specific SRProgram from the database using provided id.
		/// </summary>
		/// <param name="id">ID of the SRProgramRight object.</param>
		/// <returns>SRProgramRight object</returns>
		public SRProgramRight GetSRProgramsRight(int id)
		{
			return Table<SRProgramRight>().Where(i => i.ID == id).FirstOrDefault();
		}

		/// <summary>
		/// Save SRProgramRight object the database. If ID of the object 
		/// passed is 0, new object in the database will be created. Else 
		/// existing object will be updated.
		/// </summary>
		/// <param name="item">Object to save</param>
		/// <returns>ID of the updated object, or the number of rows inserted.</returns>
		public int SaveSRProgramRight(SRProgramRight item)
		{
			if (item.ID != 0)
			{
				Update(item);
				return item.ID;
			}
			else
			{
				return Insert(item);
			}
		}

		/// <summary>
		/// Delete SRPrograms
		/// </summary>
		/// <returns>The number of rows modified.</returns>
		public int DeleteSRProgramsRight()
		{
			return DeleteAll<SRProgramRight>();
		}		

		/// <summary>
		/// Get application configuration settings necessary for the app continue to operate. The first 
		/// application configuration data will be returned.
		/// </summary>
		/// <returns>AppConfiguration</returns>
		public AppConfiguration GetAppConfiguration() {
			// First throws when the table is empty. Call GetAppConfigurationCount first to check.
			return Table<AppConfiguration> ().Select (i => i).First();
		}

		/// <summary>
		/// Get the number of stored application configurations.
		/// </summary>
		/// <returns>Number of AppConfiguration rows</returns>
		public int GetAppConfigurationCount() {
			return Table<AppConfiguration> ().Select(i => i).Count();
		}

		/// <summary>
		/// Save AppConfiguration object the database. If ID of the object 
		/// passed is 0, new object in the database will be created. Else 
		/// existing object will be updated.
		/// </summary>
		/// <returns>ID of the updated object, or the number of rows inserted.</returns>
		public int SaveAppConfiguration(AppConfiguration item)
		{
			if (item.ID != 0)
			{
				Update(item);
				return item.ID;
			}
			else
			{
				return Insert(item);
			}
		}

		/// <summary>
		/// DeleteAll SRAppConfiguration
		/// </summary>
		/// <returns>The number of rows modified.</returns>
		public int DeleteAppConfiguration()
		{
			return DeleteAll<AppConfiguration>();
		}

		/// <summary>
		/// GetConfigurations SRConfiguration
		/// </summary>
		/// <returns>All SRConfiguration objects.</returns>
		public IEnumerable<SRConfiguration> GetSRConfigurations() {
			return (from i in Table<SRConfiguration>() select i);
		}

		/// <summary>
		/// Save SRConfiguration object the database. If ID of the object 
		/// passed is 0, new object in the database will be created. Else 
		/// existing object will be updated.
		/// </summary>
		/// <param name="item">Object to save</param>
		/// <returns>ID of the updated object, or the number of rows inserted.</returns>
		public int SaveSRConfiguration(SRConfiguration item)
		{
			if (item.ID != 0)
			{
				Update(item);
				return item.ID;
			}
			else
			{
				return Insert(item);
			}
		}

		/// <summary>
		/// DeleteAll SRConfiguration
		/// </summary>
		/// <returns>The number of rows modified.</returns>
		public int DeleteSRConfiguration()
		{
			return DeleteAll<SRConfiguration>();
		}

		/// <summary>
		/// Get server information: Version Major, Version Minor, HI usage mode (monaural or binaural), HI Device type.
		/// </summary>
		/// <returns>SRInformation</returns>
		public SRInformation GetSRInformation() {
			// Throws when no SRInformation row has been saved yet.
			return (from i in Table<SRInformation>() select i).First ();
		}

		/// <summary>
		/// Save SRInformation object the database. If ID of the object 
		/// passed is 0, new object in the database will be created. Else 
		/// existing object will be updated.
		/// </summary>
		/// <param name="item">Object to save</param>
		/// <returns>ID of the updated object, or the number of rows inserted.</returns>
		public int SaveSRInformation(SRInformation item)
		{
			if (item.ID != 0)
			{
				Update(item);
				return item.ID;
			}
			else
			{
				return Insert(item);
			}
		}

		/// <summary>
		/// DeleteAll SRInformation
		/// </summary>
		/// <returns>The number of rows modified.</returns>
		public int DeleteSRInformation()
		{
			return DeleteAll<SRInformation>();
		}

		/// <summary>
		/// Get all sources from the database.
		/// </summary>
		/// <returns>The SRS sources.</returns>
		public IEnumerable<SRSource> GetSRSources() {
			return (from i in Table<SRSource>() select i);
		}

		/// <summary>
		/// Get specific SRSource from the database using provided id.
		/// </summary>
		/// <param name="id">ID of the SRSource object.</param>
		/// <returns>SRSource object</returns>
		public SRSource GetSRSource(int id)
		{
			return Table<SRSource>().Where(i => i.ID == id).FirstOrDefault();
		}

		/// <summary>
		/// Get specific SRSource from the database using provided btaddress.
		/// </summary>
		/// <param name="btaddress">Bluetooth address used as unique identifier for the source.</param>
		/// <returns>SRSource object</returns>
		public SRSource GetSRSource(string btaddress)
		{
			// Returns null when no source has that Bluetooth address. Addresses are not unique in
			// the table, so the first match wins.
			return Table<SRSource>().Where(i => i.BTAddress == btaddress).FirstOrDefault();
		}

		/// <summary>
		/// Get specific SRSource from the database using source type.
		/// </summary>
		/// <param name="type">EnumSource value.</param>
		/// <returns>SRSource object</returns>
		public SRSource GetSRSource(EnumSource type)
		{
			// When several rows share a type, only the first is returned.
			return Table<SRSource>().Where(i => i.Type == type).FirstOrDefault();
		}

		/// <summary>
		/// Save SRSource object the database. If ID of the object 
		/// passed is 0, new object in the database will be created. Else 
		/// existing object will be updated.
		/// </summary>
		/// <param name="item">Object to save</param>
		/// <returns>ID of the updated object, or the number of rows inserted.</returns>
		public int SaveSRSource(SRSource item)
		{
			if (item.ID != 0)
			{
				Update(item);
				return item.ID;
			}
			else
			{
				return Insert(item);
			}
		}

		/// <summary>
		/// Delete the SRSource with the given id.
		/// </summary>
		/// <returns>The number of rows modified.</returns>
		public int DeleteSRSource(int id)
		{
			// Deletes by primary key. It returns 0 when no row has that ID.
			return Delete<SRSource>(id);
		}
    }
}
