using System;
using System.Collections.Generic;
using System.IO;
using Autofac;
using ARC.Core;
using Common.Core;
using SOLDAFEN.Core;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SOLDAFEN.Tests
{
    /// <summary>Core test set-up: both databases in one temp folder, and an IoC container with recording stand-ins.</summary>
    public static class CoreTestEnv
    {
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "soldafen-tests-" + Guid.NewGuid().ToString("N"));
        public static readonly List<byte[]> Played = new List<byte[]>();
        public static Func<Uri, string> Fetch = uri => null;

        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Init()
        {
            Directory.CreateDirectory(Folder);
            Tracer.Output = TextWriter.Null;
            SOLDAFENDatabase.DbPath = Path.Combine(Folder, Constants.DbSOLDAFENName);
            ARCDatabase.DbPath = Path.Combine(Folder, Constants.DbARCName);
        }

        /// <summary>Installs the recording player and the fetcher; call at the start of each test that needs them.</summary>
        public static void UseContainer()
        {
            Played.Clear();
            var builder = new ContainerBuilder();
            builder.RegisterInstance<IPlayer>(new RecordingPlayer());
            builder.RegisterInstance<IVersionDataFetcher>(new FuncFetcher());
            IoC.IoCContainer = builder.Build();
        }

        class RecordingPlayer : IPlayer
        {
            public void PlayTone(byte[] tone) { Played.Add(tone); }
        }

        class FuncFetcher : IVersionDataFetcher
        {
            public string Retrieve(Uri uri) { return Fetch(uri); }
        }
    }
}
