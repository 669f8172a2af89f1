// Stands in for the SQLite.Net-PCL API (SQLite.Net, .Interop, .Attributes, .Platform.XamarinAndroid); the work is done by sqlite-net-pcl.
namespace SQLite.Net.Interop
{
    public interface ISQLitePlatform { }

    [System.Flags]
    public enum SQLiteOpenFlags
    {
        ReadOnly = 1, ReadWrite = 2, Create = 4, NoMutex = 0x8000, FullMutex = 0x10000,
        SharedCache = 0x20000, PrivateCache = 0x40000, ProtectionComplete = 0x00100000,
    }
}

namespace SQLite.Net.Attributes
{
    public class PrimaryKeyAttribute : SQLite.PrimaryKeyAttribute { }
    public class AutoIncrementAttribute : SQLite.AutoIncrementAttribute { }
}

namespace SQLite.Net.Platform.XamarinAndroid
{
    public class SQLitePlatformAndroid : SQLite.Net.Interop.ISQLitePlatform { }

    // The app's generated Resource.UpdateIdValues writes the library's two resource ids here.
    public static class Resource { public static class String { public static int ApplicationName, Hello; } }
}

namespace SQLite.Net
{
    using SQLite.Net.Interop;

    public class SQLiteConnection : SQLite.SQLiteConnection
    {
        public SQLiteConnection(ISQLitePlatform platform, string databasePath, SQLiteOpenFlags openFlags, bool storeDateTimeAsTicks = true)
            : base(databasePath, (SQLite.SQLiteOpenFlags)openFlags, storeDateTimeAsTicks) { }

        // The stand-in attributes derive from sqlite-net's, which it matches by exact type; the implicit "ID" key makes the tables keyed as declared.
        public int CreateTable<T>() where T : new()
        {
            return (int)base.CreateTable<T>(SQLite.CreateFlags.ImplicitPK | SQLite.CreateFlags.AutoIncPK);
        }
    }
}
