// Stands in for the streamer device ("Smart Connect"): answers the RC+ and WC+CMD commands the phone writes, from its own state.
using System;
using System.Linq;
using System.Text;

namespace StreamerStandIn
{
    public class Streamer
    {
        // Wire codes, as the core numbers them (EnumSide/EnumAnswerAck, EnumTrigger, EnumCommandClassifier, EnumCommandIdValues, EnumSource).
        const int SideLeft = 1, SideRight = 2, SideBoth = 3, AckNoAnswer = 0, AckWrongGetOrSet = 6;
        const int TrigLeft = 0x40, TrigRight = 0x80;
        const int ClsVolume = 0x01, ClsSoundBalance = 0x02, ClsTinnitus = 0x03, ClsProgram = 0x04, ClsZoom = 0x05, ClsSLNF = 0x06, ClsStandBy = 0x07,
            ClsARC = 0x08, ClsMicMute = 0x09, ClsRequestSYS = 0x10, ClsRequestStatus = 0x11, ClsRequestUCT = 0x12, ClsAnswerSYS = 0x20, ClsAnswerStatus = 0x21;
        const int IdUp = 1, IdDown = 2, IdSet = 3, IdMicMute = 6;
        static readonly string[] SourceNames = { "NONE", "A2DP", "HFP", "MLX", "LINE", "TELECOIL" };
        const int SrcMlx = 3, SrcLine = 4, SrcTransmitter = 6;

        public event Action<byte[]> Send;
        public event Action Dropped;

        public string Name = "Smart Connect", Address = "00:1A:7D:DA:71:13";
        public int Vendor;
        public string Protocol = "1.0", Model = "SR", Platform = "1", HWVersion = "1.2", SWVersion = "2.4", FWVersion = "2,4,1,0", SerialNo = "30512A";
        public HearingInstrument Left, Right;
        public bool LanyardPlugged = true, LinePlugged = true, MlxPlugged, E2EActive, KeyLock;
        public int Battery = 80;
        public string Source;
        public string[] Transmitters = new string[3];
        string pending = "";

        public Streamer(int vendorCode, bool left = true, bool right = true)
        {
            Vendor = vendorCode;
            Source = SourceNames[0];
            PairHIs(left, right);
        }

        /// <summary>Which hearing instruments are paired to the streamer (as a fitter would set it).</summary>
        public void PairHIs(bool left, bool right)
        {
            lock (this)
            {
                Left = left ? new HearingInstrument("HI 312 Left", Vendor, left && right) : null;
                Right = right ? new HearingInstrument("HI 312 Right", Vendor, left && right) : null;
            }
        }

        /// <summary>Bytes the phone wrote: split into commands on \r, each answered with one write.</summary>
        public void Receive(byte[] data)
        {
            lock (this)
            {
                pending += Encoding.ASCII.GetString(data);
                int i;
                while ((i = pending.IndexOf('\r')) >= 0)
                {
                    string line = pending.Substring(0, i).Trim('\n', '\0', ' ');
                    pending = pending.Substring(i + 1);
                    if (line.StartsWith("WC+CMD=")) Answer(Frame(line.Substring(7)));
                    else if (line.StartsWith("RC+")) Answer(Text(line.Substring(3)));
                    else if (line.Length > 0) Answer("ERROR=");
                }
            }
        }

        /// <summary>The link drops (out of range, switched off).</summary>
        public void Drop() => Dropped?.Invoke();

        /// <summary>The user plugs or unplugs the lanyard; the device tells the phone at once.</summary>
        public void SetLanyard(bool plugged)
        {
            lock (this) { LanyardPlugged = plugged; Answer("LYRD=" + Plug(plugged)); }
        }

        void Answer(string text) => Send?.Invoke(Encoding.ASCII.GetBytes(text + "\r\n"));

        static string Plug(bool b) => b ? "PLUGGED" : "UNPLUGGED";
        static string H2(int v) => (v & 0xFF).ToString("X2");
        static string H6(int v) => (v & 0xFFFFFF).ToString("X6");
        HearingInstrument Hi(int side) => side == SideLeft ? Left : side == SideRight ? Right : null;

        string Text(string cmd)
        {
            int eq = cmd.IndexOf('=');
            string key = eq < 0 ? cmd : cmd.Substring(0, eq), arg = eq < 0 ? "" : cmd.Substring(eq + 1);
            string[] args = arg.Split(',');
            switch (key)
            {
                case "PROT": return "PROT=" + Protocol;
                case "VEND": return "VEND=" + Vendor;
                case "MODEL": return "MODEL=" + Model;
                case "PLAT": return "PLAT=" + Platform;
                case "HW": return "HW=" + HWVersion;
                case "SW": return "SW=" + SWVersion;
                case "FW": return "FW=" + FWVersion;
                case "SN": return "SN=" + SerialNo;
                case "WLSADDR": return "WLSADDR=" + Address.Replace(":", "");
                case "NAME": return "NAME=" + Name;
                case "GETBATT": return "BATT=" + Battery;
                case "GETLYRD": return "LYRD=" + Plug(LanyardPlugged);
                case "GETLINE": return "LINE=" + Plug(LinePlugged);
                case "GETMLX": return "MLX=" + Plug(MlxPlugged);
                case "GETE2E": return "E2E=" + (E2EActive ? "ACTIVE" : "INACTIVE");
                case "GETPAIRHI": return "PAIRHI=" + (Left != null ? "PAIRED" : "UNPAIRED") + "," + (Right != null ? "PAIRED" : "UNPAIRED");
                case "GETLOCK": return KeyLock ? "LOCK" : "UNLOCK";
                case "LOCK": KeyLock = true; return "LOCK";
                case "UNLOCK": KeyLock = false; return "UNLOCK";
                case "GETSRC": return "SRC=" + Source;
                case "SETSRC": return SetSource(int.Parse(args[0]), args.Length > 1 ? args[1] : "");
                case "TRANSADDR": return Transmitter(int.Parse(args[0]), args.Length > 1 ? args[1] : null);
            }
            if (!LanyardPlugged) return "ERROR=LYRD_OPEN";
            HearingInstrument hi = args[0].Length == 2 ? Hi(Convert.ToInt32(args[0], 16)) : null;
            switch (key)
            {
                case "GETCFGREG":
                    int reg = Convert.ToInt32(args[1], 16);
                    return hi == null ? "ERROR=UNAVAILABLE" : reg < 1 || reg > 25 ? "ERROR=PARAMETER" : "CFGREG=" + H6(hi.Register(reg));
                case "GETALLCFGREG":
                    return hi == null ? "ERROR=UNAVAILABLE" : "CFGREG=" + string.Concat(Enumerable.Range(1, 25).Select(r => H6(hi.Register(r))));
                case "GETSTAT":
                    hi = Left ?? Right;
                    return hi == null ? "ERROR=UNAVAILABLE" : "STAT=" + H6(hi.Status(1)) + H6(hi.Status(2));
            }
            return "ERROR=PARAMETER";
        }

        string SetSource(int src, string addr)
        {
            string name = src < SourceNames.Length ? SourceNames[src] : null;
            if (src == SrcTransmitter)
            {
                int slot = Array.FindIndex(Transmitters, t => string.Equals(t, addr, StringComparison.OrdinalIgnoreCase));
                if (slot < 1) return "ERROR=UNAVAILABLE";
                name = "0" + slot + "," + Transmitters[slot];
            }
            else if (name == null || (src == SrcLine && !LinePlugged) || (src == SrcMlx && !MlxPlugged))
                return "ERROR=UNAVAILABLE";
            else if (name == SourceNames[0] && addr.Length > 0)
            {
                // Switching the source off with a program index goes back to that program.
                int p = int.Parse(addr);
                foreach (var hi in new[] { Left, Right })
                    if (hi != null && hi.CanSelect(p)) hi.Program = p;
            }
            Source = name;
            return "SRC=" + name;
        }

        string Transmitter(int slot, string addr)
        {
            if (slot < 1 || slot > 2) return "TRANSADDR=UNAVAILABLE";
            if (addr == null) return "TRANSADDR=" + (Transmitters[slot] ?? "UNAVAILABLE");
            Transmitters[slot] = addr == "000000000000" ? null : addr;
            return "TRANSADDR=" + addr;
        }

        /// <summary>A wireless command frame: classifier, trigger|ack|id, six value nibbles; answered by CFM.</summary>
        string Frame(string hex)
        {
            if (hex.Length != 10) return "ERROR=PARAMETER";
            if (!LanyardPlugged) return "ERROR=LYRD_OPEN";
            int cls = Convert.ToInt32(hex.Substring(0, 2), 16), b2 = Convert.ToInt32(hex.Substring(2, 2), 16);
            int trig = b2 & 0xC0, id = b2 & 0x1F, v = Convert.ToInt32(hex.Substring(8, 2), 16);
            string[] blocks = { "00" + "00" + "000000", "00" + "00" + "000000" };
            bool left = Left != null && trig != TrigRight, right = Right != null && trig != TrigLeft, failed = false;
            for (int s = 0; s < 2; s++)
            {
                HearingInstrument hi = s == 0 ? Left : Right;
                if (!(s == 0 ? left : right)) continue;
                if (cls == ClsRequestStatus)
                    blocks[s] = H2(ClsAnswerStatus) + H2(id) + H6(hi.Status(id));
                else if ((cls == ClsRequestUCT || cls == ClsMicMute) && id == IdMicMute)
                {
                    // The mute block is the ear's mute state in binary digits (1 muted, 0 not).
                    if (cls == ClsMicMute) hi.MicMuted = v != 0;
                    blocks[s] = H2(ClsAnswerStatus) + H2(IdMicMute) + (hi.MicMuted ? "000001" : "000000");
                }
                else if (cls == ClsRequestSYS)
                    blocks[s] = H2(ClsAnswerSYS) + H2(id) + "000100";
                else
                {
                    failed |= !Apply(hi, cls, id, v);
                    blocks[s] = H2(cls) + H2(b2 | 0x20) + "000000";   // confirmed: the ack bit keeps the id clear of the mute id
                }
            }
            int ack = !left && !right ? AckNoAnswer : failed ? AckWrongGetOrSet : left && right ? SideBoth : left ? SideLeft : SideRight;
            return "CFM=" + H2(ack) + blocks[0] + blocks[1];
        }

        static int Clamp(int v, int max) => Math.Max(0, Math.Min(max, v));

        /// <summary>Carries out a control command on one hearing instrument; false when it cannot.</summary>
        static bool Apply(HearingInstrument hi, int cls, int id, int v)
        {
            int step = id == IdUp ? 1 : id == IdDown ? -1 : 0;
            switch (cls)
            {
                case ClsVolume: hi.Volume = id == IdSet ? v & 15 : Clamp(hi.Volume + step, 15); return true;
                case ClsSoundBalance: if (id == IdSet) hi.SoundBalance = v & 15; return true;
                case ClsTinnitus: if (id == 5) hi.Tinnitus = v & 15; return true;
                case ClsStandBy: hi.StandBy = id == 1 ? !hi.StandBy : id == 2; return true;
                case ClsSLNF:
                    if (id != 2 && (id < 5 || id > 8)) return false;
                    hi.SideLook = id == 2 ? 0 : id - 4;   // off, front, back, left, right
                    return true;
                case ClsARC: hi.PairingAddress = v; return true;
                case ClsZoom: hi.Zoom = id == IdSet ? Clamp(v, hi.ZoomMax) : Clamp(hi.Zoom + step, hi.ZoomMax); hi.SideLook = 1; return true;   // zooming looks to the front
                case ClsProgram:
                    int p = id == IdSet ? v : hi.Program + step;
                    for (int n = 0; id != IdSet && n < 6 && !hi.CanSelect(p); n++) p = (p + step + 6) % 6;
                    if (!hi.CanSelect(p)) return false;
                    hi.Program = p;
                    return true;
            }
            return false;
        }
    }
}
