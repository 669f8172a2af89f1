// Stands in for the streamer device: one hearing instrument paired to it, with its configuration registers and live status.
namespace StreamerStandIn
{
    public class HearingInstrument
    {
        /// <summary>Configuration registers 1..25, 24 bits each (index 0 unused; register 1 is the CRC, computed).</summary>
        public int[] Config = new int[26];
        public int Program, Volume = 8, Tinnitus, SoundBalance, SideLook, Zoom, Mix, Classification, Battery = 5, PairingAddress;
        public bool StandBy, MicMuted, RecMuted, TCoilDetected, AudioShoeDetected, Locked;

        public HearingInstrument(string name, int brand, bool binaural)
        {
            Config[2] = 0x190200;                       // 25 registers, register layout version 2.0
            Config[3] = 0x030000 | (brand & 0x3F);      // firmware 3.0, brand code
            Config[4] = 0x001D00 | (binaural ? 2 : 0);  // side look, zoom, IntelliLook, ARC; binaural fitting
            Config[5] = 0x024000;                       // zoom default 2, max 4; step sizes 1
            Config[7] = Prog(1, 0, 0x03, 0x03);         // universal: VC, SC, selectable, active
            Config[8] = Prog(2, 0, 0x03, 0x03);         // noisy surroundings
            Config[9] = Prog(3, 0x40, 0x01, 0x03);      // label 3 (phone), telecoil bit
            Config[10] = Prog(4, 0, 0x23, 0x03);        // label 4, tinnitus masker VC
            Config[11] = Prog(15, 0, 0x03, 0x07);       // audio input: VC, SC, external audio input, selectable, active
            for (int i = 0; i < 21; i++)
                Config[19 + i / 3] |= (i < name.Length ? name[i] : 0) << (8 * (i % 3));
            Zoom = (Config[5] >> 16) & 0x0F;
        }

        static int Prog(int label, int b0, int b1, int b2) => (b0 | label >> 2) << 16 | ((label & 3) << 6 | b1) << 8 | b2;

        public int Register(int r)
        {
            if (r != 1) return Config[r];
            int crc = 0;
            for (int i = 2; i <= 25; i++) crc = (crc * 31 + Config[i]) & 0xFFFFFF;
            return crc == 0 ? 1 : crc;
        }

        public bool IsTelecoil => (Config[7 + Program] & 0x400000) != 0;
        public bool CanSelect(int p) => p >= 0 && p < 6 && (Config[7 + p] & 3) == 3;
        public int ZoomMax => (Config[5] >> 12) & 0x0F;

        public int Status(int reg)
        {
            switch (reg)
            {
                case 1: return (Zoom & 15) << 20 | (Tinnitus & 15) << 16 | (Mix & 3) << 14 | (TCoilDetected ? 0x2000 : 0) | (AudioShoeDetected ? 0x1000 : 0)
                        | (SoundBalance & 15) << 8 | (StandBy ? 0x80 : 0) | (Program & 7) << 4 | (Volume & 15);
                case 2: return SideLook & 15;
                case 3: return (Locked ? 0x200 : 0) | (MicMuted ? 0x100 : 0) | (RecMuted ? 0x80 : 0) | (Classification & 15) << 3 | (Battery & 7);
                default: return 0;
            }
        }
    }
}
