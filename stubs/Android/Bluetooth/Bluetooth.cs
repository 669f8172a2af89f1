// Stand-in for Android's Android.Bluetooth API: adapter, devices, discovery and RFCOMM sockets over in-process links to the devices of BluetoothWorld.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Android.OS;
using Java.Util;

namespace Android.Bluetooth
{
    /// <summary>
    /// In this stub the bond state is never Bonding. Android reports Bonding while pairing is under
    /// way.
    /// </summary>
    public enum Bond { None = 10, Bonding = 11, Bonded = 12 }

    public sealed class BluetoothAdapter : Java.Lang.Object
    {
        public const string ActionDiscoveryFinished = "android.bluetooth.adapter.action.DISCOVERY_FINISHED";
        public const string ActionRequestEnable = "android.bluetooth.adapter.action.REQUEST_ENABLE";
        static readonly BluetoothAdapter instance = new BluetoothAdapter();
        int discovery;

        public static BluetoothAdapter DefaultAdapter => BluetoothWorld.Present ? instance : null;
        public bool IsEnabled => BluetoothWorld.Enabled;
        public bool IsDiscovering { get; private set; }

        public ICollection<BluetoothDevice> BondedDevices =>
            IsEnabled ? BluetoothWorld.All().Where(e => e.Bonded).Select(e => e.Device).ToList() : new List<BluetoothDevice>();

        public static bool CheckBluetoothAddress(string address) =>
            address != null && Regex.IsMatch(address, "^([0-9A-F]{2}:){5}[0-9A-F]{2}$");

        public BluetoothDevice GetRemoteDevice(string address)
        {
            if (!CheckBluetoothAddress(address)) throw new Java.Lang.IllegalArgumentException(address + " is not a valid Bluetooth address");
            lock (BluetoothWorld.Sync) return BluetoothWorld.Get(address).Device;
        }

        /// <summary>Inquiry: after a moment each device in range is found, then the scan finishes.</summary>
        public bool StartDiscovery()
        {
            if (!IsEnabled) return false;
            int run;
            lock (this) { IsDiscovering = true; run = ++discovery; }
            // Unlike Android, no discovery-started broadcast is sent. The scan ends after 300 ms
            // per reachable device plus 700 ms, not after a full inquiry.
            new Thread(() =>
            {
                foreach (var e in BluetoothWorld.All().Where(e => e.InRange && e.ToDevice != null))
                {
                    Thread.Sleep(300);
                    lock (this) if (run != discovery) return;
                    BluetoothWorld.Broadcast(BluetoothDevice.ActionFound, e.Device);
                }
                Thread.Sleep(700);
                Finish(run);
            }) { IsBackground = true, Name = "BluetoothDiscovery" }.Start();
            return true;
        }

        public bool CancelDiscovery()
        {
            if (!IsEnabled) return false;
            Finish(discovery);
            return true;
        }

        void Finish(int run)
        {
            lock (this)
            {
                if (run != discovery || !IsDiscovering) return;
                IsDiscovering = false;
                discovery++;
            }
            BluetoothWorld.Broadcast(ActionDiscoveryFinished);
        }

        /// <summary>As on Android, listening fails with an IOException while Bluetooth is off.</summary>
        public BluetoothServerSocket ListenUsingRfcommWithServiceRecord(string name, UUID uuid) =>
            IsEnabled ? new BluetoothServerSocket() : throw new Java.IO.IOException("Error: -1");
    }

    public sealed class BluetoothDevice : Java.Lang.Object, IParcelable
    {
        public const string ActionFound = "android.bluetooth.device.action.FOUND";
        public const string ActionAclConnected = "android.bluetooth.device.action.ACL_CONNECTED";
        public const string ActionAclDisconnected = "android.bluetooth.device.action.ACL_DISCONNECTED";
        public const string ExtraDevice = "android.bluetooth.device.extra.DEVICE";
        internal readonly BluetoothWorld.Entry Entry;
        internal BluetoothDevice(BluetoothWorld.Entry entry) { Entry = entry; }

        public string Address => Entry.Address;
        public string Name => Entry.Name;
        public Bond BondState => Entry.Bonded ? Bond.Bonded : Bond.None;
        /// <summary>
        /// The UUID is ignored in both socket factories, so any UUID connects to the device's
        /// single link.
        /// </summary>
        public BluetoothSocket CreateRfcommSocketToServiceRecord(UUID uuid) => new BluetoothSocket(this, true);
        public BluetoothSocket CreateInsecureRfcommSocketToServiceRecord(UUID uuid) => new BluetoothSocket(this, false);
        public override string ToString() => Address;
    }

    public sealed class BluetoothSocket : Java.Lang.Object
    {
        readonly bool secure;
        readonly ManualResetEventSlim closed = new ManualResetEventSlim();
        Link link;

        internal BluetoothSocket(BluetoothDevice device, bool secure) { RemoteDevice = device; this.secure = secure; }

        public BluetoothDevice RemoteDevice { get; }
        /// <summary>
        /// Each access builds a new LinkStream, while Android hands back the same stream. Bytes
        /// left over from a partly read chunk stay in the old stream's rest and are lost if the
        /// getter is called again.
        /// </summary>
        public System.IO.Stream InputStream => new LinkStream(this);
        public System.IO.Stream OutputStream => new LinkStream(this);

        /// <summary>Pages the device; blocks, and throws IOException when it does not answer or the socket is closed meanwhile.</summary>
        public void Connect()
        {
            var e = RemoteDevice.Entry;
            bool reachable;
            lock (BluetoothWorld.Sync) reachable = BluetoothWorld.Enabled && e.InRange && e.ToDevice != null;
            if (closed.Wait(reachable ? 100 : 1000) || !reachable)
                throw new Java.IO.IOException("read failed, socket might closed or timeout, read ret: -1");
            lock (BluetoothWorld.Sync)
            {
                if (closed.IsSet || !BluetoothWorld.Enabled || !e.InRange) throw new Java.IO.IOException("read failed, socket might closed or timeout, read ret: -1");
                if (secure) e.Bonded = true;   // an authenticated link pairs; the user accepts the system prompt
                e.Link?.Cut();
                e.Link = link = new Link(e);
                if (!e.Acl) BluetoothWorld.AclUp(e);
            }
        }

        public void Close()
        {
            closed.Set();
            lock (BluetoothWorld.Sync)
            {
                if (link == null) return;
                if (RemoteDevice.Entry.Link == link) BluetoothWorld.LinkDown(RemoteDevice.Entry);
                link.Cut();
            }
        }

        sealed class LinkStream : System.IO.Stream
        {
            readonly BluetoothSocket socket;
            byte[] rest;
            int restAt;
            public LinkStream(BluetoothSocket socket) { this.socket = socket; }

            Link Link => socket.link ?? throw new Java.IO.IOException("socket not connected");

            /// <summary>As Xamarin's stream wrapper does, a Java IOException of the socket reaches the caller as a managed IOException.</summary>
            public override int Read(byte[] buffer, int offset, int count)
            {
                try { if (rest == null) { rest = Link.Take(); restAt = 0; } }
                catch (Java.IO.IOException e) { throw new System.IO.IOException(e.Message, e); }
                int n = Math.Min(count, rest.Length - restAt);
                Array.Copy(rest, restAt, buffer, offset, n);
                restAt += n;
                if (restAt == rest.Length) rest = null;
                return n;
            }

            public override void Write(byte[] buffer, int offset, int count)
            {
                var l = socket.link;
                if (l == null || l.IsDown) throw new System.IO.IOException("Broken pipe", new Java.IO.IOException("Broken pipe"));
                var data = new byte[count];
                Array.Copy(buffer, offset, data, 0, count);
                l.Entry.ToDevice(data);
            }

            public override bool CanRead => true;
            public override bool CanWrite => true;
            public override bool CanSeek => false;
            public override long Length => throw new NotSupportedException();
            public override long Position { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
            public override void Flush() { }
            public override long Seek(long offset, System.IO.SeekOrigin origin) => throw new NotSupportedException();
            public override void SetLength(long value) => throw new NotSupportedException();
        }
    }

    public sealed class BluetoothServerSocket : Java.Lang.Object
    {
        readonly ManualResetEventSlim closed = new ManualResetEventSlim();

        /// <summary>No device here calls the phone, so Accept blocks until the socket is closed.</summary>
        public BluetoothSocket Accept()
        {
            closed.Wait();
            throw new Java.IO.IOException("bt socket closed, read return: -1");
        }

        public void Close() => closed.Set();
    }
}
