// Stand-in for the radio world around the phone's Bluetooth: the devices nearby, their bonds and links (control side of the Android.Bluetooth stand-in).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Android.Bluetooth
{
    public static class BluetoothWorld
    {
        internal sealed class Entry
        {
            public string Address, Name;
            public Action<byte[]> ToDevice;
            public bool Bonded, InRange = true, Acl;
            public Link Link;
            public BluetoothDevice Device;
        }

        internal static readonly object Sync = new object();
        static readonly Dictionary<string, Entry> devices = new Dictionary<string, Entry>();

        /// <summary>False: the phone has no Bluetooth hardware (DefaultAdapter is null).</summary>
        public static bool Present { get; set; } = true;
        public static bool Enabled { get; private set; } = true;

        /// <summary>The user switches Bluetooth on or off; off drops every link.</summary>
        public static void SetEnabled(bool on)
        {
            lock (Sync)
            {
                Enabled = on;
                if (!on) foreach (var e in devices.Values) LinkDown(e);
            }
        }

        /// <summary>A device appears at the address; returns what the device calls to write to the phone (one write, one read).</summary>
        public static Action<byte[]> Attach(string address, string name, Action<byte[]> toDevice)
        {
            Entry e;
            lock (Sync) { e = Get(address); e.Name = name; e.ToDevice = toDevice; }
            return data => e.Link?.Deliver((byte[])data.Clone());
        }

        /// <summary>The user pairs the device in the phone's Bluetooth settings.</summary>
        public static void Bond(string address)
        {
            lock (Sync) Get(address).Bonded = true;
        }

        public static void Unbond(string address)
        {
            lock (Sync) { var e = Get(address); e.Bonded = false; LinkDown(e); }
        }

        /// <summary>The device goes out of range (link lost) or comes back; a bonded device coming back links up to the phone itself.</summary>
        public static void InRange(string address, bool inRange)
        {
            lock (Sync)
            {
                var e = Get(address);
                e.InRange = inRange;
                if (!inRange) LinkDown(e);
                else if (e.Bonded && Enabled && e.ToDevice != null && !e.Acl) AclUp(e);
            }
        }

        /// <summary>The link drops: pending reads throw IOException, ACL disconnected is broadcast.</summary>
        public static void Drop(string address)
        {
            lock (Sync) LinkDown(Get(address));
        }

        internal static Entry Get(string address)
        {
            address = address.ToUpperInvariant();
            if (!devices.TryGetValue(address, out var e))
            {
                devices[address] = e = new Entry { Address = address };
                e.Device = new BluetoothDevice(e);
            }
            return e;
        }

        internal static List<Entry> All() { lock (Sync) return devices.Values.ToList(); }

        internal static void AclUp(Entry e)
        {
            e.Acl = true;
            Broadcast(BluetoothDevice.ActionAclConnected, e.Device);
        }

        internal static void LinkDown(Entry e)
        {
            e.Link?.Cut();
            e.Link = null;
            if (!e.Acl) return;
            e.Acl = false;
            Broadcast(BluetoothDevice.ActionAclDisconnected, e.Device);
        }

        internal static void Broadcast(string action, BluetoothDevice device = null)
        {
            var intent = new Android.Content.Intent(action);
            if (device != null) intent.PutExtra(BluetoothDevice.ExtraDevice, device);
            Android.App.Application.Context?.SendBroadcast(intent);
        }
    }

    /// <summary>One RFCOMM link: device writes queue up for the phone, one write per read.</summary>
    sealed class Link
    {
        readonly Queue<byte[]> queue = new Queue<byte[]>();
        bool down;
        public readonly BluetoothWorld.Entry Entry;
        public Link(BluetoothWorld.Entry entry) { Entry = entry; }

        public void Deliver(byte[] data)
        {
            lock (queue) { if (down) return; queue.Enqueue(data); Monitor.PulseAll(queue); }
        }

        public void Cut()
        {
            lock (queue) { down = true; queue.Clear(); Monitor.PulseAll(queue); }
        }

        public bool IsDown { get { lock (queue) return down; } }

        public byte[] Take()
        {
            lock (queue)
            {
                while (queue.Count == 0 && !down) Monitor.Wait(queue);
                if (down) throw new Java.IO.IOException("bt socket closed, read return: -1");
                return queue.Dequeue();
            }
        }
    }
}
