/*
 * Unit tests of the core library against its shared static state. A test sets the pending command
 * in CurrentCommand before calling AnswerParser.Parse, which writes its results into AppStatus,
 * SRRepository, AppConfigurationManager or the command itself. Command sender tests install a
 * scripted ISRCommunicationManager in CommandQueue.CommManager that answers synchronously, or
 * stays silent to force timeouts. Other tests read settings back from the SQLite files, decode
 * played ARC tones back into bytes, and check the version check's query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ARC.Core;
using Common.Core;
using SOLDAFEN.Core;
using Xunit;

namespace SOLDAFEN.Tests
{
    public class CommandTextTests
    {
        /// <summary>
        /// Wire text has two forms: "WC+CMD=" followed by ten hex digits, and "RC+" named commands
        /// with comma-separated arguments. SetAudioSourceCommand adds its address argument only
        /// when one is given; OFF gives just the code.
        /// </summary>
        public static IEnumerable<object[]> Commands()
        {
            yield return new object[] { new SetVolumeCommand(EnumSide.Left, EnumAck.Ack, 3), "WC+CMD=0163000003" };
            yield return new object[] { new SetProgramCommand(EnumSide.Both, EnumAck.NoAck, 2), "WC+CMD=04C3000002" };
            yield return new object[] { new SLNFFrontCommand(EnumSide.Right, EnumAck.NoAck), "WC+CMD=0685000000" };
            yield return new object[] { new SetARCPairingAddressCommand(EnumSide.Both, 0x8B), "WC+CMD=08E100008B" };
            yield return new object[] { new RequestStatusDataFrameCommand(EnumSide.Binaural, EnumStatusRegisterNumber.BillboardAndColor), "WC+CMD=11C3000000" };
            yield return new object[] { new RequestMicMuteCommand(EnumSide.Left), "WC+CMD=1246000000" };
            yield return new object[] { new MicMuteCommand(EnumSide.Both, EnumAck.NOACK), "WC+CMD=09C6000001" };
            yield return new object[] { new MicUnmuteCommand(EnumSide.Both, EnumAck.NOACK), "WC+CMD=09C6000000" };
            yield return new object[] { new GetConfigRegisterCommand(EnumSide.Right, EnumConfigRegisterNumber.Register4), "RC+GETCFGREG=02,04" };
            yield return new object[] { new ForceHIPairingProcessCommand(EnumSide.Left), "RC+PAIRHI=1" };
            yield return new object[] { new SetAudioSourceCommand(EnumSource.TekTransmitter, "a1b2"), "RC+SETSRC=06,a1b2" };
            yield return new object[] { new SetAudioSourceCommand(EnumSource.OFF), "RC+SETSRC=00" };
            yield return new object[] { new TinitusVolumeUpCommand(EnumTrigger.leftHI, EnumAck.Ack), "WC+CMD=0363000000" };
        }

        [Theory, MemberData(nameof(Commands))]
        public void CommandBuildsItsWireText(BaseCommand command, string expected)
        {
            Assert.Equal(expected, command.GetCommandString());
        }
    }

    public class AnswerParserTests
    {
        /// <summary>
        /// The parser reads the pending command from the static CurrentCommand.command, so it must
        /// be set before Parse for the answer to be applied to it.
        /// </summary>
        static void Answer(BaseCommand pending, string answer)
        {
            CurrentCommand.command = pending;
            AnswerParser.Parse(answer);
        }

        /// <summary>
        /// The two fields are left then right. PAIRED on both gives Both, PAIRED only on the second
        /// gives Right, and BUSY on both counts as paired on neither.
        /// </summary>
        [Theory]
        [InlineData("PAIRED,PAIRED", EnumSide.Both)]
        [InlineData("UNPAIRED,PAIRED", EnumSide.Right)]
        [InlineData("BUSY,BUSY", EnumSide.None)]
        public void PairingAnswerSetsPairedSide(string answer, EnumSide side)
        {
            Answer(new GetHIPairingStatusCommand(), "PAIRHI=" + answer);
            Assert.Equal(side, AppStatus.PairedHISide);
        }

        /// <summary>
        /// Known codes map to their own values, and extra fields after a code are ignored ("SPI,12"
        /// gives ErrorSPI). An empty or unknown code falls back to the plain Error.
        /// </summary>
        [Theory]
        [InlineData("ERROR=BUSY", EnumCommandError.ErrorBusy)]
        [InlineData("ERROR=LYRD_OPEN", EnumCommandError.ErrorLanyardIsOpen)]
        [InlineData("ERROR=", EnumCommandError.Error)]
        [InlineData("ERROR=SPI,12", EnumCommandError.ErrorSPI)]
        [InlineData("ERROR=WHATEVER", EnumCommandError.Error)]
        public void ErrorAnswerSetsErrorCode(string answer, EnumCommandError error)
        {
            // The error is stored on the pending command object itself, so the test keeps a
            // reference to read it back.
            var command = new GetDeviceModelCommand();
            Answer(command, answer);
            Assert.Equal(error, command.ResponseErrorCode);
        }

        [Fact]
        public void StatusRegister1AnswerFillsBothEars()
        {
            // SC 5, HP 2, VC 9 on the left; VC 4 on the right.
            Answer(new RequestStatusDataFrameCommand(EnumSide.Both, EnumStatusRegisterNumber.Register1), "CFM=03210100052921010000A4");
            // One answer to a Both request fills both StatusLeft and StatusRight.
            Assert.Equal(9, SRRepository.StatusLeft.VCInCurrentProgram);
            Assert.Equal(5, SRRepository.StatusLeft.SBInCurrentProgram);
            Assert.Equal(2, SRRepository.StatusLeft.CurrentProgram);
            Assert.Equal(4, SRRepository.StatusRight.VCInCurrentProgram);
            Assert.True(SRRepository.StatusRight.IsHIInStandBy);
        }

        [Fact]
        public void MicMuteAnswerIsMergedIntoSettings()
        {
            AppConfigurationManager.IsMicMuted = false;
            // A left-only read that reports muted sets the setting to true. The following Both
            // read reports unmuted and turns it back to false, so each answer replaces the stored
            // value.
            Answer(new RequestMicMuteCommand(EnumSide.Left), "CFM=0112060000011206000000");
            Assert.True(AppConfigurationManager.IsMicMuted);
            Answer(new RequestMicMuteCommand(EnumSide.Both), "CFM=0312060000001206000000");
            Assert.False(AppConfigurationManager.IsMicMuted);
        }

        [Fact]
        public void UnsolicitedSourceAnswerSelectsSource()
        {
            // SRC answers are applied whatever command is pending; here a model request is
            // pending. MLX selects MEDIALOOP and NONE falls back to PROGRAM.
            Answer(new GetDeviceModelCommand(), "SRC=MLX");
            Assert.Equal(EnumSource.MEDIALOOP, AppStatus.SelectedSource);
            Answer(new GetDeviceModelCommand(), "SRC=NONE");
            Assert.Equal(EnumSource.PROGRAM, AppStatus.SelectedSource);
        }

        [Fact]
        public void IdentityAnswersAreStored()
        {
            Answer(new GetDeviceFWVersionCommand(), "FW=1,2,3,4");
            Answer(new GetDeviceVendorCommand(), "VEND=" + (int)SOLDAFEN.Core.EnumBrandCode.Softaid);
            Assert.Equal("4.3.1.2", SRRepository.Information.FWInfo);
            Assert.Equal(SOLDAFEN.Core.EnumBrandCode.Softaid, SRRepository.Information.Vendor);
        }
    }

    public class RepositoryTests
    {
        /// <summary>
        /// Simulates the answer to a read of config register 7 for one side, casting 7 to
        /// EnumConfigRegisterNumber.
        /// </summary>
        static void Program(EnumSide side, string register)
        {
            CurrentCommand.command = new GetConfigRegisterCommand(side, (EnumConfigRegisterNumber)7);
            AnswerParser.Parse("CFGREG=" + register);
        }

        [Fact]
        public void ProgramsReceivedBeforeSavingSurviveAStatusAnswer()
        {
            // Only the left ear is paired. The repository is reset, then one program arrives
            // before the status answer, which must leave the count at 1.
            AppStatus.PairedHISide = EnumSide.Left;
            SRRepository.ResetSRRepository();
            Program(EnumSide.Left, "004303");
            CurrentCommand.command = new RequestStatusDataFrameCommand(EnumSide.Both, EnumStatusRegisterNumber.Register1);
            AnswerParser.Parse("CFM=03210100052921010000A4");
            Assert.Equal(1, SRRepository.ProgramCount);
        }

        [Fact]
        public void ProgramsOfUnequalSidesMergeWithoutThrowing()
        {
            // Both ears are paired, with two programs from the left and one from the right.
            // Merging these unequal lists must not throw and yields a single available program.
            AppStatus.PairedHISide = EnumSide.Both;
            SRRepository.ResetSRRepository();
            Program(EnumSide.Left, "004303");
            Program(EnumSide.Left, "008303");
            Program(EnumSide.Right, "004303");
            Assert.Single(SRRepository.GetAllAvailablePrograms());
        }

        [Fact]
        public void UnknownProgramLabelGetsTheDefaultName()
        {
            // Label 63 has no name of its own, so it gets the fixed fallback name.
            Assert.Equal("Unknown Program", SRProgramNameFactory.GetProgramName(63));
        }

        [Fact]
        public void DemoTransmitterRenameIsShownInTheList()
        {
            // In DemoMode the transmitter list exists without a streamer. Saving under the first
            // entry's BTAddress renames that entry in later reads.
            AppStatus.SetAppMode(ApplicationMode.DemoMode);
            var transmitter = SourceListManager.GetTekTransmitters()[0];
            SourceListManager.SaveSource(EnumSource.TRANSMITTER, "Kitchen", transmitter.BTAddress);
            Assert.Equal("Kitchen", SourceListManager.GetTekTransmitters()[0].Name);
        }
    }

    /// <summary>The command sender's steps against a streamer that answers each command with the given text, or not at all (null).</summary>
    public class CommandSenderTests : IDisposable
    {
        /// <summary>
        /// Each answer is parsed inside SendBTCommand, so it arrives before the send returns. A
        /// null answer parses nothing, and the sender then waits until its timeout.
        /// </summary>
        class ScriptedStreamer : ISRCommunicationManager
        {
            public Func<BaseCommand, string> Answer = command => null;
            public void SendBTCommand(BaseCommand cmd)
            {
                string answer = Answer(cmd);
                if (answer != null) AnswerParser.Parse(answer);
            }
        }

        readonly ScriptedStreamer streamer = new ScriptedStreamer();

        public CommandSenderTests()
        {
            AppStatus.SetAppMode(ApplicationMode.SOLDAFENMode);
            CommandQueue.CommManager = streamer;
            // A signal that an earlier test left set on CurrentCommand.are is cleared here so it
            // cannot satisfy this test's first wait.
            CurrentCommand.are.Reset();
        }

        /// <summary>
        /// CommandQueue.CommManager is static, so the scripted streamer is removed after each test.
        /// </summary>
        public void Dispose() => CommandQueue.CommManager = null;

        /// <summary>
        /// Both reads go through the config register path and are expected to report the same
        /// timeout when nothing answers.
        /// </summary>
        public static IEnumerable<object[]> RegisterReads()
        {
            yield return new object[] { (Func<CommandSenderResponse>)BTCommandSender.ReadConfigRegister4 };
            yield return new object[] { (Func<CommandSenderResponse>)BTCommandSender.CheckHIAccessoryAuthentication };
        }

        [Theory, MemberData(nameof(RegisterReads))]
        public void RegisterReadWithoutAnswerTimesOut(Func<CommandSenderResponse> read)
        {
            AppStatus.PairedHISide = EnumSide.Left;
            // The default Answer returns null for every command, so the read gets no answer.
            Assert.Equal(EnumCommandSenderResponse.MaxTimeOutGetConfigRegister, read().cmdSenderResponse);
        }

        [Fact]
        public void Register4ErrorOnEitherSideIsAnError()
        {
            AppStatus.PairedHISide = EnumSide.Both;
            // Every command gets ERROR=BUSY. With both ears paired, the result must be SRError
            // carrying ErrorBusy.
            streamer.Answer = command => "ERROR=BUSY";
            var response = BTCommandSender.ReadConfigRegister4();
            Assert.Equal(EnumCommandSenderResponse.SRError, response.cmdSenderResponse);
            Assert.Equal(EnumCommandError.ErrorBusy, response.cmdError);
        }

        [Fact]
        public void NewSoftwareOnAPairedStreamerIsCheckedAgain()
        {
            // The streamer was paired once with software 2.4 and now reports 2.5, so its
            // properties are read again. Protocol 99.0 then fails the major version check; every
            // other command gets a bare error.
            AppConfigurationManager.IsSRPairedOnce = true;
            SRRepository.Information.PreviousSWInfo = "2.4";
            streamer.Answer = command => command is GetDeviceSWVersionCommand ? "SW=2.5" : command is GetProtocolVersionCommand ? "PROT=99.0" : "ERROR=";
            Assert.Equal(EnumCommandSenderResponse.ProtocolMajorIsNotCompatible, BTCommandSender.ReadInitialSRProperties().cmdSenderResponse);
        }

        [Fact]
        public void FailedSendLeavesTheQueueFree()
        {
            // The exception thrown during the send must come out of EnqueueCommand, and afterwards
            // IsBusy must be false.
            streamer.Answer = command => throw new InvalidOperationException("link gone");
            BaseCommand command = new GetDeviceModelCommand();
            Assert.Throws<InvalidOperationException>(() => CommandQueue.EnqueueCommand(ref command));
            Assert.False(CommandQueue.IsBusy);
        }

        [Fact]
        public void LastPieceOfAConfigDumpReleasesTheSender()
        {
            // The dump accumulator is static, so it is emptied first. After it, two 80-character
            // pieces come in, and only the second one completes the dump.
            AnswerParser.GetAllConfigRegistersResponse = "";
            CurrentCommand.command = new GetAllConfigRegistersCommand(EnumSide.Left);
            AnswerParser.Parse(new string('0', 80));
            AnswerParser.Parse(new string('0', 80));
            // WaitOne(0) does not block; it only reports whether the parser has set the signal.
            Assert.True(CurrentCommand.are.WaitOne(0));
        }
    }

    public class SettingsTests
    {
        static T Column<T>(string column)
        {
            // Opens the settings database file directly, so each value read back proves a
            // write-through from the setter.
            using (var db = new SQLite.SQLiteConnection(SOLDAFENDatabase.DbPath))
                return db.ExecuteScalar<T>("select " + column + " from AppConfiguration");
        }

        [Fact]
        public void SettingsLandInTheDatabaseFile()
        {
            AppConfigurationManager.IsKeyLockOn = true;
            AppConfigurationManager.LastPairedHISide = EnumSide.Right;
            AppConfigurationManager.NumberOfAppLaunchesAfterInitialSetup = 7;
            // AUDIOMODE is set, but SOLDAFENMode is what lands in AppMode. The settings live in a
            // single row, as count(*) = 1 shows.
            AppStatus.SetAppMode(ApplicationMode.AUDIOMODE);
            Assert.True(Column<bool>("IsKeyLockOn"));
            Assert.Equal((int)EnumSide.Right, Column<int>("LastPairedHISide"));
            Assert.Equal(7, Column<int>("NumberOfAppLaunches"));
            Assert.Equal((int)ApplicationMode.SOLDAFENMode, Column<int>("AppMode"));
            Assert.Equal(1, Column<int>("count(*)"));
        }
    }

    public class AcousticTests
    {
        /// <summary>Reads the codes back from PCM made of start tones and bit tones.</summary>
        static List<byte> Decode(byte[] pcm)
        {
            var p = ToneGenerationParameters.Instance;
            byte[] start = ARC.Util.Pcm.ToBytes(p.StartTone), one = ARC.Util.Pcm.ToBytes(p.OneTone), zero = ARC.Util.Pcm.ToBytes(p.ZeroTone);
            var codes = new List<byte>();
            // At each position, a start tone is followed by eight bit tones read most significant
            // bit first. A pair of zero bytes is skipped as silence, and anything else throws. For
            // example, bits 1,0,0,0,0,1,0,1 give 0x85.
            for (int at = 0; at < pcm.Length;)
            {
                if (pcm.Skip(at).Take(start.Length).SequenceEqual(start))
                {
                    at += start.Length;
                    int code = 0;
                    // Each bit advances by the one tone's length, so a zero tone is assumed to be
                    // the same length.
                    for (int bit = 0; bit < 8; bit++, at += one.Length)
                        code = code << 1 | (pcm.Skip(at).Take(one.Length).SequenceEqual(one) ? 1 : pcm.Skip(at).Take(zero.Length).SequenceEqual(zero) ? 0 : throw new Exception("no bit tone at " + at));
                    codes.Add((byte)code);
                }
                else if (pcm[at] == 0 && pcm[at + 1] == 0) at += 2;
                else throw new Exception("unknown tone at " + at);
            }
            return codes;
        }

        static void SendInArcMode(BaseCommand command)
        {
            CoreTestEnv.UseContainer();
            // 0x85 is the pairing address that each decoded command is expected to start with.
            ConfigurationManager.Instance.PairingAdress = 0x85;
            AppStatus.SetAppMode(ApplicationMode.ARC);
            CommandQueue.EnqueueCommand(ref command);
        }

        [Theory]
        [InlineData(3, (byte)CommandVolume.VL_03)]
        [InlineData(15, (byte)CommandVolume.VL_15)]
        public void ArcModePlaysAddressAndCommandCode(byte volume, byte code)
        {
            SendInArcMode(new SetVolumeCommand(EnumSide.Both, EnumAck.NoAck, volume));
            // One command plays exactly one buffer: the address byte, then the volume's code.
            Assert.Equal(new byte[] { 0x85, code }, Decode(Assert.Single(CoreTestEnv.Played)));
        }

        [Fact]
        public void StandByWakePlaysSniffSuspendThenAddressedWake()
        {
            SendInArcMode(new StandByWakeCommand(EnumSide.Both, EnumAck.NoAck));
            // A wake plays SniffSuspend before the addressed wake code, all in the same buffer.
            Assert.Equal(new byte[] { AcousticalCommands.SniffSuspend, 0x85, AcousticalCommands.StandByWake }, Decode(Assert.Single(CoreTestEnv.Played)));
        }

        [Fact]
        public void GainScalesTonesAndIsKeptInArcDatabase()
        {
            var p = ToneGenerationParameters.Instance;
            p.Gain = Constants.GainArray[0];
            // Tones are rebuilt only by Recalculate, so each gain change is followed by it.
            p.Recalculate();
            short quiet = p.OneTone.Max();
            p.Gain = Constants.GainArray[2];
            p.Recalculate();
            // The peak at gain entry 2 must be four times the peak at entry 0, within a tolerance
            // of 4.
            Assert.Equal(quiet * 4, p.OneTone.Max(), 4.0);
            // Setting Gain on ConfigurationManager must write it to the ARC database, read back
            // below.
            ConfigurationManager.Instance.Gain = Constants.GainArray[2];
            using (var db = new SQLite.SQLiteConnection(ARCDatabase.DbPath))
                Assert.Equal(Constants.GainArray[2], db.ExecuteScalar<double>("select Gain from ARCConfiguration"));
        }
    }

    public class VersionCheckTests
    {
        [Fact]
        public void RequestCarriesTheAppInfoAndAnswerIsStored()
        {
            CoreTestEnv.UseContainer();
            Uri asked = null;
            // The fetch hook records the requested URI and returns a fixed JSON answer with alert
            // set.
            CoreTestEnv.Fetch = uri => { asked = uri; return "{\"lock\":false,\"alert\":true,\"title\":\"Update\",\"text\":\"Too old\"}"; };
            // VersionCheckManager.ServerURL is static; it is set only for this call and cleared
            // after it.
            VersionCheckManager.ServerURL = "http://127.0.0.1:9/version";
            VersionCheckManager.Instance.CheckforOldVersion(new VersionCheckInfo { ServerURL = string.Empty, AppType = "RCApps_SOLDAFEN", AppVersion = "1.2.3", AppBrand = "Unknown" });
            VersionCheckManager.ServerURL = null;
            // Fields not set in VersionCheckInfo are sent empty; the info's own empty ServerURL
            // does not appear in the query.
            Assert.Equal("?apptype=RCApps_SOLDAFEN&version=1.2.3&language=&phone=&os=&brand=Unknown", asked.Query);
            Assert.True(AppConfigurationManager.IsAlert);
            Assert.Equal("Update", AppConfigurationManager.MessageTitle);
            Assert.Equal("Too old", AppConfigurationManager.MessageText);
        }
    }
}
