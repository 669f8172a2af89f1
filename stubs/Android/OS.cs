// Stand-in for Android's Android.OS API (no Android SDK on this machine).
using System;
using System.Collections.Generic;
using System.Threading;

namespace Android.OS
{
    public interface IParcelable { }
    public interface IBinder { }

    /// <summary>A message queue run by one thread; due items run in time order, FIFO among equals.</summary>
    public sealed class Looper : Java.Lang.Object
    {
        sealed class Item { public long Due, Seq; public Action Run; public object Owner; }
        [ThreadStatic] static Looper current;
        readonly List<Item> queue = new List<Item>();
        long seq;
        int busy;
        internal Thread Thread { get; private set; }
        internal Action<System.Exception> OnError;
        public static Looper MainLooper { get; private set; }
        public static Looper MyLooper() => current;

        internal static Looper StartMain(Action<System.Exception> onError)
        {
            var l = new Looper { OnError = onError };
            l.Thread = new Thread(l.Loop) { IsBackground = true, Name = "main" };
            MainLooper = l;
            l.Thread.Start();
            return l;
        }

        static long Now => Environment.TickCount64;

        internal void Post(Action run, long delayMillis = 0, object owner = null)
        {
            lock (queue)
            {
                var item = new Item { Due = Now + Math.Max(0, delayMillis), Seq = ++seq, Run = run, Owner = owner };
                int i = queue.Count;
                while (i > 0 && queue[i - 1].Due > item.Due) i--;
                queue.Insert(i, item);
                Monitor.PulseAll(queue);
            }
        }

        internal void Remove(object owner)
        {
            lock (queue) queue.RemoveAll(i => i.Owner == owner);
        }

        internal bool IsCurrent => Thread.CurrentThread == Thread;

        /// <summary>True when nothing runs and nothing is due within the given time.</summary>
        internal bool IsIdle(long withinMillis = 0)
        {
            lock (queue) return busy == 0 && (queue.Count == 0 || queue[0].Due > Now + withinMillis);
        }

        void Loop()
        {
            current = this;
            SynchronizationContext.SetSynchronizationContext(new LooperSyncContext(this));
            while (true)
            {
                Item item;
                lock (queue)
                {
                    while (queue.Count == 0 || queue[0].Due > Now)
                        Monitor.Wait(queue, queue.Count == 0 ? Timeout.Infinite : (int)Math.Max(1, queue[0].Due - Now));
                    item = queue[0];
                    queue.RemoveAt(0);
                    busy = 1;
                }
                try { item.Run(); }
                catch (System.Exception e) { OnError?.Invoke(e); }
                finally { lock (queue) busy = 0; }
            }
        }
    }

    sealed class LooperSyncContext : SynchronizationContext
    {
        readonly Looper looper;
        public LooperSyncContext(Looper l) { looper = l; }
        public override void Post(SendOrPostCallback d, object state) => looper.Post(() => d(state));
        public override void Send(SendOrPostCallback d, object state)
        {
            if (looper.IsCurrent) { d(state); return; }
            using var done = new ManualResetEventSlim();
            looper.Post(() => { try { d(state); } finally { done.Set(); } });
            done.Wait();
        }
        public override SynchronizationContext CreateCopy() => this;
    }

    public class Handler : Java.Lang.Object
    {
        readonly Looper looper;
        public Handler() : this(Looper.MyLooper() ?? throw new Java.Lang.RuntimeException("Can't create handler inside thread that has not called Looper.prepare()")) { }
        public Handler(Looper looper) { this.looper = looper; }
        public virtual void HandleMessage(Message msg) { }
        public bool PostDelayed(Action action, long delayMillis) { looper.Post(action, delayMillis, this); return true; }
        /// <summary>
        /// Unlike Android, where a non-null token removes only the callbacks and messages whose obj
        /// is that token, this stub ignores the token and always drops everything this handler has
        /// posted.
        /// </summary>
        public void RemoveCallbacksAndMessages(Java.Lang.Object token) => looper.Remove(this);
        public Message ObtainMessage(int what) => new Message { What = what, Target = this };
        public Message ObtainMessage(int what, int arg1, int arg2) => new Message { What = what, Arg1 = arg1, Arg2 = arg2, Target = this };
        public Message ObtainMessage(int what, int arg1, int arg2, Java.Lang.Object obj) => new Message { What = what, Arg1 = arg1, Arg2 = arg2, Obj = obj, Target = this };
        public bool SendMessage(Message msg) { msg.Target = this; looper.Post(() => HandleMessage(msg), 0, this); return true; }
    }

    public sealed class Message : Java.Lang.Object
    {
        public int What { get; set; }
        public int Arg1 { get; set; }
        public int Arg2 { get; set; }
        public Java.Lang.Object Obj { get; set; }
        public Bundle Data { get; set; }
        public Handler Target { get; set; }
        public void SendToTarget() => Target.SendMessage(this);
    }

    public sealed class Bundle : Java.Lang.Object
    {
        internal readonly Dictionary<string, object> Map = new Dictionary<string, object>();
        public int GetInt(string key) => Map.TryGetValue(key, out var v) && v is int i ? i : 0;
        public string GetString(string key) => Map.TryGetValue(key, out var v) ? v as string : null;
        public void PutString(string key, string value) => Map[key] = value;
        public override string ToString() => "Bundle[" + string.Join(", ", Map) + "]";
    }

    public enum BuildVersionCodes { Lollipop = 21, LollipopMr1 = 22, M = 23, N = 24, O = 26, P = 28 }

    public static class Build
    {
        /// <summary>
        /// A fixed value in this stub, where a real device reports its own manufacturer, model and
        /// Android release.
        /// </summary>
        public static string Manufacturer => "StandIn";
        public static string Model => "Phone";
        public static class VERSION
        {
            public static string Release => "9";
            public static BuildVersionCodes SdkInt => BuildVersionCodes.P;
        }
    }

    public static class Process
    {
        public static int MyPid() => Environment.ProcessId;
        /// <summary>
        /// The pid is ignored in this stub: instead of killing a process, it finishes every
        /// activity on the main thread, so their pause, stop and destroy callbacks still run.
        /// </summary>
        public static void KillProcess(int pid) => AndroidStandIn.Os.KillProcess();
    }

    public static class Environment
    {
        internal static long TickCount64 => System.Environment.TickCount64;
        internal static int ProcessId => System.Environment.ProcessId;
        public static Java.IO.File GetExternalStoragePublicDirectory(string type) =>
            new Java.IO.File(System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "sdcard", type));
    }
}
