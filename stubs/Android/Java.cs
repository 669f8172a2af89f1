// Stand-in for the Java API of Xamarin.Android (Java.Lang, Java.IO, Java.Util, Java.Interop, Java.Security, Java.Lang.Reflect, Org.Json) (no Android SDK on this machine).
using System;
using System.Collections.Generic;

namespace Java.Lang
{
    public class Object : IDisposable
    {
        internal object Value;
        /// <summary>
        /// The handle is always zero in this stub. A live Xamarin object has a non-zero JNI handle,
        /// and Dispose releases nothing.
        /// </summary>
        public IntPtr Handle => IntPtr.Zero;
        public void Dispose() { }
        public static implicit operator Object(string s) => s == null ? null : new String(s);
        public static implicit operator Object(byte[] b) => b == null ? null : new Object { Value = (byte[])b.Clone() };
        public static explicit operator byte[](Object o) => (byte[])o?.Value;
        public override string ToString() => Value != null ? Value.ToString() : base.ToString();
    }

    public interface ICharSequence { string ToString(); }
    public interface IRunnable { void Run(); }

    public sealed class String : Object, ICharSequence
    {
        public String(string s) { Value = s; }
    }

    public static class Math { }

    public class Thread : Object, IRunnable
    {
        public string Name { get; set; }
        public virtual void Run() { }
        public void Start() => new System.Threading.Thread(Run) { IsBackground = true, Name = Name ?? GetType().Name }.Start();
        public static void Sleep(long millis) => System.Threading.Thread.Sleep((int)millis);
    }

    public class Exception : System.Exception
    {
        public Exception() { }
        public Exception(string message) : base(message) { }
        public Exception(string message, System.Exception inner) : base(message, inner) { }
    }
    public class RuntimeException : Exception
    {
        public RuntimeException() { }
        public RuntimeException(string message) : base(message) { }
    }
    public class IllegalArgumentException : RuntimeException
    {
        public IllegalArgumentException(string message) : base(message) { }
    }
}

namespace Java.Lang.Reflect
{
    public sealed class Method : Java.Lang.Object { }
}

namespace Java.IO
{
    public class IOException : Java.Lang.Exception
    {
        public IOException() { }
        public IOException(string message) : base(message) { }
        public IOException(string message, System.Exception inner) : base(message, inner) { }
    }

    public class File : Java.Lang.Object
    {
        public File(string path) { AbsolutePath = System.IO.Path.GetFullPath(path); }
        public File(File parent, string child) : this(System.IO.Path.Combine(parent.AbsolutePath, child)) { }
        public string AbsolutePath { get; }
        public bool Exists() => System.IO.File.Exists(AbsolutePath) || System.IO.Directory.Exists(AbsolutePath);
        public bool Mkdirs()
        {
            if (Exists()) return false;
            // As on Android, a folder that cannot be made gives false, not an exception.
            try { System.IO.Directory.CreateDirectory(AbsolutePath); }
            catch (System.Exception e) when (e is System.IO.IOException || e is System.UnauthorizedAccessException) { return false; }
            return true;
        }
        public override string ToString() => AbsolutePath;
    }
}

namespace Java.Util
{
    public sealed class Locale : Java.Lang.Object
    {
        public Locale(string language) : this(language, "") { }
        public Locale(string language, string country) { Language = (language ?? "").ToLowerInvariant(); Country = (country ?? "").ToUpperInvariant(); }
        public string Language { get; }
        public string Country { get; }
        public static Locale Taiwan => new Locale("zh", "TW");
        public override string ToString() => Country == "" ? Language : Language + "_" + Country;
    }

    public sealed class UUID : Java.Lang.Object
    {
        readonly Guid guid;
        UUID(Guid g) { guid = g; }
        /// <summary>
        /// A malformed string throws FormatException from Guid.Parse, not Java's
        /// IllegalArgumentException. Guid.Parse also accepts forms Java rejects, such as 32 digits
        /// without hyphens or text in braces.
        /// </summary>
        public static UUID FromString(string s) => new UUID(Guid.Parse(s));
        public override string ToString() => guid.ToString();
        public override bool Equals(object o) => o is UUID u && u.guid == guid;
        public override int GetHashCode() => guid.GetHashCode();
    }
}

namespace Java.Interop
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class ExportAttribute : Attribute
    {
        public ExportAttribute() { }
        public ExportAttribute(string name) { Name = name; }
        public string Name { get; set; }
    }
}

namespace Java.Security
{
    public abstract class MessageDigest : Java.Lang.Object { }
}

namespace Org.Json
{
    public class JSONObject : Java.Lang.Object { }
}
