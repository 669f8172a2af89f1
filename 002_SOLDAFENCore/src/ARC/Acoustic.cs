using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using Common.Core;

namespace ARC.Util
{
    /// <summary>16-bit little-endian PCM helpers.</summary>
    public static class Pcm
    {
        public static byte[] ToBytes(IEnumerable<short> samples)
        {
            return samples.SelectMany(s => new[] { (byte)s, (byte)(s >> 8) }).ToArray();
        }
    }
}

namespace ARC.Core
{
    // One-byte acoustic command codes.
    public enum CommandVolume : byte { VL_00 = 0x00, VL_01, VL_02, VL_03, VL_04, VL_05, VL_06, VL_07, VL_08, VL_09, VL_10, VL_11, VL_12, VL_13, VL_14, VL_15 }
    public enum CommandSoundBalance : byte { SB_00 = 0x10, SB_01, SB_02, SB_03, SB_04, SB_05, SB_06, SB_07, SB_08, SB_09, SB_10, SB_11, SB_12, SB_13, SB_14, SB_15 }
    public enum CommandTinnitus : byte { TS_00 = 0x20, TS_01, TS_02, TS_03, TS_04, TS_05, TS_06, TS_07, TS_08, TS_09, TS_10, TS_11, TS_12, TS_13, TS_14, TS_15 }
    public enum CommandProgram : byte { SetProg0 = 0x30, SetProg1, SetProg2, SetProg3, SetProg4, SetProg5 }
    public enum CommandIZoom : byte { SetIZoom0 = 0x40, SetIZoom1, SetIZoom2, SetIZoom3, SetIZoom4, SetIZoomBreak }
    public enum CommandSNLF : byte { SNLF_OFF = 0x50, SNLF_FRONT, SNLF_BACK, SNLF_LEFT, SNLF_RIGHT }

    /// <summary>A command with a one-byte acoustic form.</summary>
    public interface IARC
    {
        byte GetARCCommandValue();
    }

    /// <summary>A command whose acoustic form is a prebuilt tone (PCM bytes).</summary>
    public interface IARCStandBy
    {
        byte[] GetARCCommandValue();
    }

    /// <summary>Plays 16-bit mono PCM at ToneGenerationParameters.SampleRate; the app registers one in IoC.</summary>
    public interface IPlayer
    {
        void PlayTone(byte[] tone);
    }

    /// <summary>Builds the PCM of acoustic codes: per code byte a start tone, then its 8 bits, most significant first.</summary>
    public static class AcousticTone
    {
        public static byte[] Create(byte[] codes, ToneGenerationParameters p)
        {
            var samples = new List<short>();
            foreach (byte code in codes)
            {
                samples.AddRange(p.StartTone);
                for (int bit = 7; bit >= 0; bit--)
                    samples.AddRange(((code >> bit) & 1) == 1 ? p.OneTone : p.ZeroTone);
            }
            return ARC.Util.Pcm.ToBytes(samples);
        }

        /// <summary>first, then gap milliseconds of silence, then second.</summary>
        public static byte[] MergeTones(byte[] first, byte[] second, int gap, ToneGenerationParameters p)
        {
            var silence = new byte[p.SampleRate * gap / 1000 * 2];
            return first.Concat(silence).Concat(second).ToArray();
        }
    }

    /// <summary>Standby tones, built once the pairing address is known.</summary>
    public static class AcousticalCommands
    {
        public const byte SniffSuspend = 0x60, StandByGoTo = 0x61, StandByWake = 0x62;

        public static byte[] UCT_SNIFF_SUSPEND { get; private set; }
        public static byte[] UCT_STBY_GOTO { get; private set; }
        public static byte[] UCT_STBY_WAKE { get; private set; }

        public static void CreateSniffSuspendCommand()
        {
            UCT_SNIFF_SUSPEND = AcousticTone.Create(new[] { SniffSuspend }, ToneGenerationParameters.Instance);
        }

        public static void CreateGoToCommand(byte pairingAddress)
        {
            UCT_STBY_GOTO = AcousticTone.Create(new[] { pairingAddress, StandByGoTo }, ToneGenerationParameters.Instance);
        }

        public static void CreateWakeUpCommand(byte pairingAddress)
        {
            UCT_STBY_WAKE = AcousticTone.Create(new[] { pairingAddress, StandByWake }, ToneGenerationParameters.Instance);
        }
    }

    /// <summary>Sends acoustic commands through the IPlayer registered in Common.Core.IoC.</summary>
    public static class CommandSender
    {
        /// <summary>Plays the pairing address and the code.</summary>
        public static void SendCommand(byte code)
        {
            SendCommand(AcousticTone.Create(new[] { ConfigurationManager.Instance.PairingAdress, code }, ToneGenerationParameters.Instance));
        }

        public static void SendCommand(byte[] tone)
        {
            using (var scope = IoC.IoCContainer.BeginLifetimeScope())
            {
                scope.Resolve<IPlayer>().PlayTone(tone);
            }
        }
    }

    public class PairingAdressEntry
    {
        public byte SiemensPairingAdress { get; set; }
        public byte RextonPairingAdress { get; set; }
        public byte AudioPairingAdress { get; set; }
        public byte MiracleEarPairingAdress { get; set; }
    }

    /// <summary>ARC pairing addresses by slot (last hex digit of the streamer's serial number) and brand family.</summary>
    public static class PairingManager
    {
        public static readonly PairingAdressEntry[] PairingAdressList = Enumerable.Range(0, 16).Select(i => new PairingAdressEntry
        {
            SiemensPairingAdress = (byte)(0x80 + i),
            RextonPairingAdress = (byte)(0x90 + i),
            AudioPairingAdress = (byte)(0xA0 + i),
            MiracleEarPairingAdress = (byte)(0xB0 + i),
        }).ToArray();
    }
}
