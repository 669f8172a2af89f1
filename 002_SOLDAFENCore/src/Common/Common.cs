using System;
using System.IO;

namespace Common.Core
{
    public enum LogLevel { VERBOSE = 0, Debug = 1, DEBUG = Debug, Info = 2, INFO = Info, Warn = 3, Error = 4, ERROR = Error }

    /// <summary>Holder of the app-wide Autofac container (built by the app at start).</summary>
    public static class IoC
    {
        public static Autofac.IContainer IoCContainer { get; set; }
    }

    public static class Constants
    {
        // Handler message codes and bundle keys between the Bluetooth threads and BTCommunicationManager.
        public const int MESSAGE_STATE_CHANGE = 1;
        public const int MESSAGE_READ = 2;
        public const int MESSAGE_WRITE = 3;
        public const int MESSAGE_DEVICE_NAME = 4;
        public const int MESSAGE_TOAST = 5;
        public const string DEVICE_NAME = "device_name";
        public const string TOAST = "toast";
        // Database file names in the app's Personal folder.
        public const string DbSOLDAFENName = "SOLDAFEN.db3";
        public const string DbARCName = "ARC.db3";
        // Acoustic broadcast gain: low, medium, high.
        public static readonly double[] GainArray = { 0.25, 0.5, 1.0 };
    }

    /// <summary>Writes "[Level] message" lines to Output (standard error unless set otherwise).</summary>
    public abstract class Tracer
    {
        static readonly string[] LevelNames = { "Verbose", "Debug", "Info", "Warn", "Error" };

        public static TextWriter Output { get; set; } = Console.Error;

        public void Log(LogLevel level, string message)
        {
            var output = Output;
            if (output != null)
                output.WriteLine("[" + LevelNames[(int)level] + "] " + message);
        }

        public void Log(LogLevel level, string message, Exception e)
        {
            Log(level, message + " : " + e);
        }
    }

    /// <summary>
    /// Parameters of the acoustic (ARC) tones: 16-bit mono PCM at SampleRate; a code is sent as a start tone
    /// and then one tone per bit, FrequencyOne for 1 and FrequencyZero for 0, scaled by Gain.
    /// </summary>
    public class ToneGenerationParameters
    {
        public static ToneGenerationParameters Instance { get; } = new ToneGenerationParameters();

        public int SampleRate { get; } = 44100;
        public int FrequencyStart { get; } = 3000;
        public int FrequencyZero { get; } = 4000;
        public int FrequencyOne { get; } = 5000;
        public int BitMilliseconds { get; } = 20;
        /// <summary>Starts from the broadcast level kept in ARC's database (ARC.Core.ConfigurationManager).</summary>
        public double Gain { get; set; } = ARC.Core.ConfigurationManager.Instance.Gain;
        public short[] StartTone { get; private set; }
        public short[] ZeroTone { get; private set; }
        public short[] OneTone { get; private set; }

        ToneGenerationParameters()
        {
            Recalculate();
        }

        /// <summary>Rebuilds the tone tables, e.g. after a change of Gain.</summary>
        public void Recalculate()
        {
            int samples = SampleRate * BitMilliseconds / 1000;
            StartTone = Sine(FrequencyStart, 2 * samples);
            ZeroTone = Sine(FrequencyZero, samples);
            OneTone = Sine(FrequencyOne, samples);
            // The standby tones are built in advance (HomeScreenActivity.OnCreate); once built, they follow the new level too.
            if (ARC.Core.AcousticalCommands.UCT_SNIFF_SUSPEND != null)
                SOLDAFEN.Core.BTCommandSender.CreateAcousticalCommands();
        }

        short[] Sine(int frequency, int samples)
        {
            var tone = new short[samples];
            for (int i = 0; i < samples; i++)
                tone[i] = (short)(Gain * short.MaxValue * Math.Sin(2 * Math.PI * frequency * i / SampleRate));
            return tone;
        }
    }
}
