/*
 * Routes each text answer from the device to a handler. Parse searches the answer with every regex
 * pattern in answerRCTable and passes the text after the first '=' to the handler paired with the
 * first pattern that matches. Handlers write into SRRepository, AppStatus, AppConfigurationManager
 * or the pending command's Response. A handler returns true when the answer completes
 * CurrentCommand.command, and only then is CurrentCommand.are signalled; false leaves the command
 * pending. Register answers are cut into bit fields by GetRegisterBlockInt to build typed register
 * blocks, which are stored and, for status registers 1 and 2, announced by events. Parse runs
 * under one lock, and the static state shared between calls is the per-side mic-mute values and
 * the GetAllConfigRegisters accumulation buffer.
 */
using System;
using System.Collections.Generic;
using Common.Core;
using Newtonsoft.Json;
using System.Text.RegularExpressions;
namespace SOLDAFEN.Core
{
    public static class AnswerParser
    {
        /// <summary>
        /// Buffer that collects GetAllConfigRegisters answer chunks.
        /// GetAllConfigRegistersAnswerReceived appends each chunk, and the command counts as
        /// answered once the buffer holds at least 160 characters. Nothing in this class clears it,
        /// so any text left from an earlier run counts toward the 160 of the next one.
        /// </summary>
        public static string GetAllConfigRegistersResponse = "";
        /// <summary>
        /// Serialises Parse when it is called from several threads at once. This keeps the
        /// error-code reset, the table walk and the handler's writes to the shared current command
        /// and repositories from interleaving.
        /// </summary>
        private static object parseLock = new object();

        /// <summary>
        /// Raised by FireStatusRegisterAnswerEvent only after a status register 1 block has been
        /// passed to SaveStatusDataBlock. Handlers get no arguments.
        /// </summary>
        public static event StatusRegister1AnswerHandler StatusRegister1AnswerReceived;
        public static event StatusRegister2AnswerHandler StatusRegister2AnswerReceived;
        /// <summary>
        /// Raised only when MergeMicMuteStatus actually flips AppConfigurationManager.IsMicMuted,
        /// never for a state that stays the same.
        /// </summary>
        public static event MicMuteStatusAnswerHandler MicMuteStatusReceived;
        /// <summary>
        /// Both lanyard events are raised by GetLYRDPluggedStateReceived after
        /// AppStatus.LanyardUnplugged has been updated. This happens whatever command is pending,
        /// provided some command is pending.
        /// </summary>
        public static event LYRDUnpluggedHandler LYRDUnplugged;
        public static event LYRDPluggedHandler LYRDPlugged;
        /// <summary>
        /// Raised only for an audio source answer that arrives while neither a
        /// SetAudioSourceCommand nor a GetAudioSourceCommand is pending.
        /// </summary>
        public static event GetAudioSourceAnswerHandler AudioSourceAnswer;

        public delegate void StatusRegister1AnswerHandler();
        public delegate void StatusRegister2AnswerHandler();
        public delegate void MicMuteStatusAnswerHandler();
        public delegate void LYRDUnpluggedHandler();
        public delegate void LYRDPluggedHandler();
        /// <summary>
        /// Receives the decoded source and the transmitter address, which is an empty string unless
        /// the source is TRANSMITTER.
        /// </summary>
        public delegate void GetAudioSourceAnswerHandler(EnumSource source, string addr);

        /// <summary>
        /// Clear AudioSourceAnswer event handlers
        /// </summary>
        public static void ClearAudioSourceAnswerHandlers()
        {
            // Assigning null inside the declaring class drops every subscriber at once. By
            // contrast, -= removes only one handler.
            AudioSourceAnswer = null;
        }

        /// <summary>
        /// Clear StatusRegister1AnswerReceived event handlers
        /// </summary>
        public static void ClearStatusRegister1AnswerHandlers()
        {
            StatusRegister1AnswerReceived = null;
        }

        /// <summary>
        /// Clear StatusRegister2AnswerReceived event handlers
        /// </summary>
        public static void ClearStatusRegister2AnswerHandlers()
        {
            StatusRegister2AnswerReceived = null;
        }
        
        /// <summary>
        /// Clear MicMuteStatusReceived event handlers
        /// </summary>
        public static void ClearMicMuteStatusAnswerHandlers()
        {
            MicMuteStatusReceived = null;
        }

        #region record command response pattern and parse procedure <string response pattern, Func<string, bool> response action>

        /// <summary>
        /// The static constructor fills the table before any member of the class is first used, so
        /// Parse never walks a null table.
        /// </summary>
        static AnswerParser()
        {
            InitAnswerRCTable();
        }

        /// <summary>
        /// Maps each handler to its regex pattern. Because the handler is the key, patterns need
        /// not be unique, and since every lambda below is a separate delegate instance, no Add call
        /// collides. Parse uses the first matching entry in the dictionary's enumeration order.
        /// </summary>
        private static Dictionary<Func<string, bool>, string> answerRCTable;

        /// <summary>
        /// Last known mic-mute value for each side, parsed from SR3 answers. The values persist
        /// between answers, so MergeMicMuteStatus can still use one side's earlier value when only
        /// the other side reports. Both start as not muted.
        /// </summary>
        private static int _leftMicMuteStatus = (int)EnumMicMuteStatus.MicLeftNotMuted;
        private static int _rightMicMuteStatus = (int)EnumMicMuteStatus.MicRightNotMuted;

        private static void InitAnswerRCTable()
        {
            answerRCTable = new Dictionary<Func<string, bool>, string>();
            // "ERROR" is an unanchored regex, so it matches any answer that contains that text
            // anywhere. The text after the first '=' becomes the error reason passed to
            // ErrorReceived.
            answerRCTable.Add((string answerString) =>
            {
                return ErrorReceived(answerString);
            }, "ERROR");
            // Like "ERROR", "CFM" matches anywhere in the answer. Whether a more specific pattern
            // gets an answer that also contains CFM depends on which entry Parse reaches first.
            answerRCTable.Add((string answerString) =>
            {
                return WirelessCommandAnswerReceived(answerString);
            }, "CFM");
            answerRCTable.Add((string answerString) =>
                {
                    return GetStatusRegisterAnswerReceived(answerString);
                }, GetStatusRegisterCommand.RESPONSE_PATTERN);
            // If the pending command is not a GetAllConfigRegistersCommand, this handler hands the
            // answer on to GetConfigRegisterAnswerReceived. This way a single-register read is
            // still served when this pattern is the one that matched.
            answerRCTable.Add((string answerString) =>
            {
                return GetAllConfigRegistersAnswerReceived(answerString);
            }, GetAllConfigRegistersCommand.RESPONSE_PATTERN);
            answerRCTable.Add((string answerString) =>
                {
                    return GetConfigRegisterAnswerReceived(answerString);
                }, GetConfigRegisterCommand.RESPONSE_PATTERN);
            answerRCTable.Add((string answerString) =>
                {
                    return HIPairingStatusAnswerReceived(answerString);
                }, GetHIPairingStatusCommand.RESPONSE_PATTERN);
            answerRCTable.Add((string answerString) =>
                {
                    return ProtocolVersionAnswerReceived(answerString);
                }, GetProtocolVersionCommand.RESPONSE_PATTERN);
            answerRCTable.Add((string answerString) =>
                {
                    return DeviceVendorAnswerReceived(answerString);
                }, GetDeviceVendorCommand.RESPONSE_PATTERN);
            answerRCTable.Add((string answerString) =>
                {
                    return DeviceModelAnswerReceived(answerString);
                }, GetDeviceModelCommand.RESPONSE_PATTERN);
            answerRCTable.Add((string answerString) =>
                {
                    return PlatformNumberAnswerReceived(answerString);
                }, GetPlatformNumberCommand.RESPONSE_PATTERN);
            answerRCTable.Add((string answerString) =>
            {
                return WirelessAddressAnswerReceived(answerString);
            }, GetWirelessAddressCommand.RESPONSE_PATTERN);
            answerRCTable.Add((string answerString) =>
                {
                    return GetDeviceSWVersionAnswerReceived(answerString);
                }, GetDeviceSWVersionCommand.RESPONSE_PATTERN);
            answerRCTable.Add((string answerString) =>
                {
                    return GetDeviceFWVersionAnswerReceived(answerString);
                }, GetDeviceFWVersionCommand.RESPONSE_PATTERN);
            answerRCTable.Add((string answerString) =>
                {
                    return GetDeviceHWVersionAnswerReceived(answerString);
                }, GetDeviceHWVersionCommand.RESPONSE_PATTERN);
            answerRCTable.Add((string answerString) =>
                {
                    return DeviceSerialNoAnswerReceived(answerString);
                }, GetDeviceSerialNoCommand.RESPONSE_PATTERN);
            answerRCTable.Add((string answerString) =>
                {
                    return GetBatteryStatusAnswerReceived(answerString);
                }, GetBatteryStatusCommand.RESPONSE_PATTERN);
            // The same handler serves Set and Get audio source commands as well as answers that
            // arrive with neither pending. AudioSourceAnswerReceived decides which case applies
            // and whether to signal.
            answerRCTable.Add((string answerString) =>
                {
                    return AudioSourceAnswerReceived(answerString);
                }, GetAudioSourceCommand.RESPONSE_PATTERN);
            // This is the only table handler that does not check the type of the pending command.
            answerRCTable.Add((string answerString) =>
            {
                return GetTekTransmittersAddrReceived(answerString);
            }, GetTekTransmittersAddrCommand.RESPONSE_PATTERN);
            answerRCTable.Add((string answerString) =>
                {
                    return GetE2ECommStatusReceived(answerString);
                }, GetE2ECommStatusCommand.RESPONSE_PATTERN);
            answerRCTable.Add((string answerString) =>
                {
                    return GetLINEPluggedStateReceived(answerString);
                }, GetLINEPluggedStateCommand.RESPONSE_PATTERN);
            // The lanyard handler updates state and raises plug events on every match, not only
            // when its own command is pending.
            answerRCTable.Add((string answerString) =>
                {
                    return GetLYRDPluggedStateReceived(answerString);
                }, GetLYRDPluggedStateCommand.RESPONSE_PATTERN);
            answerRCTable.Add((string answerString) =>
                {
                    return GetMLXPluggedStateReceived(answerString);
                }, GetMLXPluggedStateCommand.RESPONSE_PATTERN);
            // If an answer of exactly "UNLOCK" reaches this entry, EnableKeyLockAnswerReceived
            // forwards it to the disable handler.
            answerRCTable.Add((string answerString) =>
            {
                return EnableKeyLockAnswerReceived(answerString);
            }, EnableKeyLockCommand.RESPONSE_PATTERN);
            answerRCTable.Add((string answerString) =>
            {
                return DisableKeyLockAnswerReceived(answerString);
            }, DisableKeyLockCommand.RESPONSE_PATTERN);
        }

        #endregion

        /// <summary>
        /// Parses the answer string
        /// </summary>
        /// <param name="answer">Answer received from the Device, in String format</param>
        public static void Parse(string answer)
        {
            // The answer is logged before the lock is taken, so every answer is traced, even one
            // that is then dropped because no command is pending.
            SoldafenTracer.Instance.Log(LogLevel.DEBUG, "Answer = " + answer);
            lock (parseLock)
            {
                // With no pending command the answer is ignored entirely. This includes lanyard
                // and audio source answers, which would otherwise update AppStatus and raise
                // events.
                if (CurrentCommand.command != null)
                {
                    // Assume there is no error until an error occurs
                    CurrentCommand.command.ResponseErrorCode = EnumCommandError.NoError;
                    // Parse the answer
                    foreach (KeyValuePair<Func<string, bool>, string> entry in answerRCTable)
                    {
                        // Each pattern is searched anywhere in the answer. The first entry that
                        // matches ends the loop with return, whether its handler returns true or
                        // false, so later patterns are never tried for that answer.
                        Match m = Regex.Match(answer, entry.Value);
                        if (m.Success)
                        {
                            //the actual answer from receiver, no protocol rsp = "
                            string answerString = answer.Substring(answer.IndexOf("=") + 1);
                            // answerString is everything after the first '='. If there is no '=',
                            // IndexOf gives -1 and Substring(0) passes the whole answer. Example:
                            // the answer "X=1,2" reaches the handler as "1,2".
                            Func<string, bool> answerFuncHandle = entry.Key;
                            // True means the handler has finished the pending command. False
                            // covers a wrong command type, incomplete multi-part data or an answer
                            // meant for no command, and it leaves CurrentCommand.are unsignalled.
                            if (answerFuncHandle(answerString))
                            {
                                CurrentCommand.are.Set();
                            }
                            return;
                        }
                    }
                    //hard coded here to fix the unknown format of GetAllConfigRegisters command.
                    if (CurrentCommand.command is GetAllConfigRegistersCommand && GetAllConfigRegistersAnswerReceived(answer))
                    {
                        // This is reached only when no pattern matched. Unlike the table path,
                        // GetAllConfigRegistersAnswerReceived here gets the whole raw answer,
                        // because no pattern located the '=' separator.
                        CurrentCommand.are.Set();
                    }
                }
            }
        }

        #region parse methods

        /// <summary>
        /// Parses the error code from answer string from the receiver.
        /// </summary>
        /// <param name="answerData">The error code string, it should always has length>0,
        /// otherwise the regular expression can not capture the answer correctly</param>
        /// <returns>true if there is error code in the answer string otherwise returns false</returns>
        private static bool ErrorReceived(string answerData)
        {
            // Has Error Response.
            // Set the return data into the Command.
            CurrentCommand.command.Response = answerData;
            // An empty or unlisted reason still counts as an error, the generic one.
            if (answerData.Length == 0)
            {
                CurrentCommand.command.ResponseErrorCode = EnumCommandError.Error;
            }
            else if (answerData.Equals("PARAMETER"))
            {
                CurrentCommand.command.ResponseErrorCode = EnumCommandError.ErrorParameter;
            }
            else if (answerData.Equals("OVERFLOW"))
            {
                CurrentCommand.command.ResponseErrorCode = EnumCommandError.ErrorOverflow;
            }
            else if (answerData.Equals("CONNECTION FAIL"))
            {
                CurrentCommand.command.ResponseErrorCode = EnumCommandError.ErrorConnectionFail;
            }
            else if (answerData.Equals("UNAVAILABLE"))
            {
                CurrentCommand.command.ResponseErrorCode = EnumCommandError.ErrorUnavailable;
                // For a SetAudioSourceCommand, an UNAVAILABLE error also replaces Response with
                // SOURCE_NONE, the same value AudioSourceAnswerReceived stores for a SOURCE_NONE
                // answer. The error code stays ErrorUnavailable.
                if (CurrentCommand.command is SetAudioSourceCommand)
                {
                    CurrentCommand.command.Response = CoreConstants.SOURCE_NONE;
                    return true;
                }
            }
            else if (answerData.Equals("BUSY"))
            {
                CurrentCommand.command.ResponseErrorCode = EnumCommandError.ErrorBusy;
            }
            else if (answerData.Equals("LYRD_OPEN"))
            {
                CurrentCommand.command.ResponseErrorCode = EnumCommandError.ErrorLanyardIsOpen;
            }
            else if (answerData.StartsWith("SPI,"))
            {
                // SPI and SPR reasons carry extra text after the comma, so they are matched by
                // prefix. SPR shares ErrorParameter with "PARAMETER" rather than having a code of
                // its own.
                CurrentCommand.command.ResponseErrorCode = EnumCommandError.ErrorSPI;
            }
            else if (answerData.StartsWith("SPR,"))
            {
                CurrentCommand.command.ResponseErrorCode = EnumCommandError.ErrorParameter;
            }
            else if (answerData.Equals("TIMEOUT_SPI"))
            {
                CurrentCommand.command.ResponseErrorCode = EnumCommandError.ErrorTimeOutSPI;
            }
            else if (answerData.Equals("BUSY_SPI"))
            {
                CurrentCommand.command.ResponseErrorCode = EnumCommandError.ErrorBusySPI;
            }
            else
            {
                CurrentCommand.command.ResponseErrorCode = EnumCommandError.Error;
            }
            // Every branch returns true, so an error answer always completes the pending command,
            // and the sender is left to read ResponseErrorCode and Response.
            return true;
        }

        /// <summary>
        /// Reads the interface major version from characters 2 and 3 of the data block as one hex
        /// byte. Example: for "010A" the substring "0A" gives 10. The block must be at least four
        /// characters long, or Substring throws.
        /// </summary>
        private static void ParseCommandInterfaceAnswer(string hexData, EnumSide side)
        {
            string majorVerHex = hexData.Substring(2, 2);
            int value = Convert.ToInt32(majorVerHex, 16);
            if (side == EnumSide.Left)
            {
                SRRepository.Information.InterfaceMajorVersionLeft = value;
            }
            else
            {
                SRRepository.Information.InterfaceMajorVersionRight = value;
            }
        }

        /// <summary>
        /// Parses document-level CFM answer.
        /// </summary>
        /// <param name="answerData">data string received from the Monarch</param>
        /// <returns>true if parsing was performed correctly</returns>
        private static bool WirelessCommandAnswerReceived(string answerData)
        {
            // data holds the status block parsed most recently. The right side reassigns it below,
            // so the event near the end fires at most once. It fires for the right block when the
            // right side is a status answer (no event if that parse gives null) and for the left
            // block otherwise.
            BaseBlock data = null;
            WirelessCommandAnswer wirelessAnswer = new WirelessCommandAnswer(answerData);
            // Ack is copied before any branch, so the interface-version path below also leaves it
            // set on the command.
            CurrentCommand.command.Ack = wirelessAnswer.Ack;
            //if the ack is true, that doesn't mean the command is successful. it still need check data if it's not empty
            //if the ack is false,usually the data is empty.

            if (CurrentCommand.command is RequestCommandInterfaceVersionCommand)
            {
                // For an interface-version request, only sides classified as SYS answers are read.
                // The method then returns before any status or mic-mute handling.
                if (wirelessAnswer.ClassifierLeft == EnumCommandClassifier.AnswerSYS)
                {
                    ParseCommandInterfaceAnswer(wirelessAnswer.HexDataBlockLeft, EnumSide.Left);
                }
                if (wirelessAnswer.ClassifierRight == EnumCommandClassifier.AnswerSYS)
                {
                    ParseCommandInterfaceAnswer(wirelessAnswer.HexDataBlockRight, EnumSide.Right);
                }
                return true;
            }
            if (wirelessAnswer.ClassifierLeft == EnumCommandClassifier.AnswerStatus)
            {
                // CommandIdLeft is cast to the status block type. An id that is not StatusData1, 2
                // or 3 makes ParseStatusBlock return null, and nothing is saved.
                data = ParseStatusBlock(wirelessAnswer.HexDataBlockLeft, (StatusRegisterBlockType)wirelessAnswer.CommandIdLeft, EnumTrigger.leftHI);
                if (data != null)
                {
                    SaveStatusDataBlock(data);
                }
            }
            // The mic-mute check looks only at the command id, not the classifier. Its data block
            // is parsed in base 2, so it must hold only 0s and 1s; for example "10" gives 2. Any
            // other id marks this side's status as not answered.
            if (wirelessAnswer.CommandIdLeft == (int)StatusRegisterBlockType.SR3_Mic_Mute_Status)
            {
                string strLeftBinaryData = wirelessAnswer.HexDataBlockLeft;
                _leftMicMuteStatus = Convert.ToInt32(strLeftBinaryData, 2);
            }
            else
            {
                SRRepository.StatusLeft.IsAnswerReceived = false;
            }
            if (wirelessAnswer.ClassifierRight == EnumCommandClassifier.AnswerStatus)
            {
                // The right side is handled the same way as the left and tagged rightHI.
                data = ParseStatusBlock(wirelessAnswer.HexDataBlockRight, (StatusRegisterBlockType)wirelessAnswer.CommandIdRight, EnumTrigger.rightHI);
                if (data != null)
                {
                    SaveStatusDataBlock(data);
                }
            }
            if (wirelessAnswer.CommandIdRight == (int)StatusRegisterBlockType.SR3_Mic_Mute_Status)
            {
                string strRightBinaryData = wirelessAnswer.HexDataBlockRight;
                _rightMicMuteStatus = Convert.ToInt32(strRightBinaryData, 2);
            }
            else
            {
                SRRepository.StatusRight.IsAnswerReceived = false;
            }
            if (data != null)
            {
                FireStatusRegisterAnswerEvent(data);
            }
            // Runs on every CFM answer. MergeMicMuteStatus changes nothing unless one side carried
            // the SR3 mic-mute id.
            MergeMicMuteStatus(wirelessAnswer, _leftMicMuteStatus, _rightMicMuteStatus);
            // Always true, so any CFM answer completes the pending command whatever its Ack or
            // data.
            return true;
        }
        /// <summary>
        /// Merges the mic mute status registers so that the app mic status button stays up to date.
        /// </summary>
        /// <param name="wirelessCommand"></param>
        private static void MergeMicMuteStatus(WirelessCommandAnswer wirelessCommand, int leftMicMute, int rightMicMute)
        {
            // Uses the stored per-side values, not only the sides present in this answer, so a
            // side that did not report keeps its earlier value. The event fires only when
            // IsMicMuted actually changes.
            if (wirelessCommand.CommandIdRight == (int)StatusRegisterBlockType.SR3_Mic_Mute_Status
                || wirelessCommand.CommandIdLeft == (int)StatusRegisterBlockType.SR3_Mic_Mute_Status)
            {

                // When both sides answer: from unmuted, either side muted switches to muted; from
                // muted, either side not muted switches back. Example: current state unmuted, left
                // muted and right not muted gives muted. A later both-sides answer with the same
                // values then gives unmuted, because the right side is not muted.
                if (wirelessCommand.Src == EnumSide.Both)   //answer from both HIs
                {
                    if (!AppConfigurationManager.IsMicMuted) //currently mic is not muted
                    {
                        if (leftMicMute == (int)EnumMicMuteStatus.MicLeftMuted
                            || rightMicMute == (int)EnumMicMuteStatus.MicRightMuted) //any mic is muted
                        {
                            AppConfigurationManager.IsMicMuted = true;
                            FireMicMuteStatusEvent();
                        }
                    }
                    else if (AppConfigurationManager.IsMicMuted) //currently mic is muted
                    {
                        if (leftMicMute == (int)EnumMicMuteStatus.MicLeftNotMuted
                            || rightMicMute == (int)EnumMicMuteStatus.MicRightNotMuted) //any mic is not muted
                        {
                            AppConfigurationManager.IsMicMuted = false;
                            FireMicMuteStatusEvent();
                        }
                    }
                }
                else if (wirelessCommand.Src == EnumSide.Left)  //answer from left HI
                {
                    // A left-only answer consults only the stored left value, so the right value
                    // cannot change the state here.
                    if (!AppConfigurationManager.IsMicMuted
                        && leftMicMute == (int)EnumMicMuteStatus.MicLeftMuted)    //to avoid misplaced answer from right HI
                    {
                        AppConfigurationManager.IsMicMuted = true;
                        FireMicMuteStatusEvent();
                    }
                    if (AppConfigurationManager.IsMicMuted
                        && leftMicMute == (int)EnumMicMuteStatus.MicLeftNotMuted)
                    {
                        AppConfigurationManager.IsMicMuted = false;
                        FireMicMuteStatusEvent();
                    }
                }
                else if (wirelessCommand.Src == EnumSide.Right) //answer from right HI
                {
                    // A right-only answer likewise consults only the stored right value.
                    if (!AppConfigurationManager.IsMicMuted
                        && rightMicMute == (int)EnumMicMuteStatus.MicRightMuted)  //to avoid misplaced answer from left HI
                    {
                        AppConfigurationManager.IsMicMuted = true;
                        FireMicMuteStatusEvent();
                    }
                    if (AppConfigurationManager.IsMicMuted &&
                        rightMicMute == (int)EnumMicMuteStatus.MicRightNotMuted)
                    {
                        AppConfigurationManager.IsMicMuted = false;
                        FireMicMuteStatusEvent();
                    }
                }
                else
                {
                    // Reached when Src is none of Both, Left or Right. The state is unchanged and
                    // the case is only logged.
                    SoldafenTracer.Instance.Log(LogLevel.DEBUG, "Missing NO HI's Connected!!!");
                }
            }
        }

        /// <summary>
        /// Fire StatusRegisterAnswerEvent, at least one status register is updated.
        /// This will cause logic change in WirelessCommand
        /// </summary>
        /// <param name="block">the register block</param>
        private static void FireStatusRegisterAnswerEvent(BaseBlock block)
        {
            // BlkType is cast to the status enum. Only StatusData1 and StatusData2 raise events,
            // so a status register 3 block raises nothing here; mic-mute changes are reported
            // separately by MergeMicMuteStatus.
            StatusRegisterBlockType blockType = (StatusRegisterBlockType)block.BlkType;
            switch (blockType)
            {
                case StatusRegisterBlockType.StatusData1:   //Status Register 1
                    if (StatusRegister1AnswerReceived != null)
                    {
                        StatusRegister1AnswerReceived();
                    }
                    break;
                case StatusRegisterBlockType.StatusData2:   //Status Register 2
                    if (StatusRegister2AnswerReceived != null)
                    {
                        StatusRegister2AnswerReceived();
                    }
                    break;
                default:
                    break;
            }
        }
        private static void FireMicMuteStatusEvent()
        {
            if (MicMuteStatusReceived != null)
            {
                MicMuteStatusReceived();
            }
        }
        /// <summary>
        /// Parses the GetAllConfigRegisters answer from receiver. The answer data has no error indicator as GetConfigRegister commands.
        /// This method is added to fix that inconsistency.
        /// </summary>
        /// <param name="answerData">The answered data string from receiver</param>
        /// <returns>true if parsing is performed correctly, otherwise false</returns>
        private static bool GetAllConfigRegistersAnswerReceived(string answerData)
        {
            // Chunks are accumulated only while a GetAllConfigRegistersCommand is pending. The
            // method returns true once the buffer reaches 160 characters, so Parse signals only
            // then. Example: chunks of 60, 60 and 40 characters return false, false and true.
            if (CurrentCommand.command is GetAllConfigRegistersCommand)
            {
                GetAllConfigRegistersResponse += answerData;
                if (GetAllConfigRegistersResponse.Length >= 160)
                {
                    return true;
                }
                return false;
            }
            // For any other pending command the answer is passed on, since it may belong to a
            // single-register read.
            return GetConfigRegisterAnswerReceived(answerData);
        }

        /// <summary>
        /// Parses the config register answer string from receiver. The answer string will has
        /// the corresponding block type of config register block. 
        /// </summary>
        /// <param name="answerData">The answer string from the receiver, should have the configregister block name information</param>
        /// <returns></returns>
        private static bool GetConfigRegisterAnswerReceived(string answerData)
        {
            // The block type and side come from the pending command, not from the answer:
            // CommandId is cast to ConfigRegisterBlockType and Src is copied onto the block.
            if (CurrentCommand.command is GetConfigRegisterCommand)
            {
                EnumTrigger command_src = CurrentCommand.command.Src;
                ConfigRegisterBlockType blockType = (ConfigRegisterBlockType)CurrentCommand.command.CommandId;
                BaseBlock configBlock = ParseConfigBlock(answerData, blockType, command_src);
                SaveConfigDataBlock(configBlock);
                return true;
            }
            return false;
        }


        /// <summary>
        /// As a partial complete answer, It gets the FIRST FOUR INITIAL CHARACTERS [0-3]<SOH>, other characters should not exceed COMMAND_MAX_LENGTH defined in CoreConstants.
        /// This function verifies the blockType has properly finished its transmission.
        /// </summary>
        /// <param name="answerData"> The answered data string from receiver</param>
        /// <returns>Return true if the answered data is received completely, otherwise false</returns>
        private static bool GetStatusRegisterAnswerReceived(string answerData)
        {
            // Expects at least 12 characters: characters 0 to 5 are status register 1 and 6 to 11
            // are status register 2, both tagged as coming from both sides. Shorter data makes
            // Substring throw. Each block is saved before its event fires, so saving is done
            // before subscribers run.
            if (CurrentCommand.command is GetStatusRegisterCommand)
            {
                //3 bytes response to one hex value as answerData format.
                string statusRegister1Data = answerData.Substring(0, 6);
                string statusRegister2Data = answerData.Substring(6, 6);
                StatusRegisterBlockType blockType = StatusRegisterBlockType.StatusData1;
                BaseBlock block = ParseStatusBlock(statusRegister1Data, blockType, EnumTrigger.both);
                if (block != null)
                {
                    SaveStatusDataBlock(block);
                    FireStatusRegisterAnswerEvent(block);
                }
                blockType = StatusRegisterBlockType.StatusData2;
                block = ParseStatusBlock(statusRegister2Data, blockType, EnumTrigger.both);
                if (block != null)
                {
                    SaveStatusDataBlock(block);
                    FireStatusRegisterAnswerEvent(block);
                }
                return true;
            }
            return false;
        }

        private static bool HIPairingStatusAnswerReceived(string answer)
        {
            if (CurrentCommand.command is GetHIPairingStatusCommand)
            {
                // Expects "<left>,<right>", each side being PAIRED, UNPAIRED or BUSY; any further
                // fields are ignored. Examples: "PAIRED,BUSY" gives Left, and "BUSY,BUSY" or
                // "UNPAIRED,UNPAIRED" gives None.
                string[] values = answer.Split(',');
                // Without a comma the result is None, and the command still completes.
                if (values.Length < 2)
                {
                    AppStatus.PairedHISide = EnumSide.None;
                    return true;
                }
                string left = values[0];
                string right = values[1];
                if (left.Equals("PAIRED") && right.Equals("PAIRED"))
                {
                    AppStatus.PairedHISide = EnumSide.Both;
                }
                else if (left.Equals("PAIRED") && right.Equals("UNPAIRED"))
                {
                    AppStatus.PairedHISide = EnumSide.Left;
                }
                else if (left.Equals("UNPAIRED") && right.Equals("PAIRED"))
                {
                    AppStatus.PairedHISide = EnumSide.Right;
                }
                // a side in 'Busy' state is treated as not paired
                else if (left.Equals("PAIRED") && right.Equals("BUSY"))
                {
                    AppStatus.PairedHISide = EnumSide.Left;
                }
                else if (left.Equals("BUSY") && right.Equals("PAIRED"))
                {
                    AppStatus.PairedHISide = EnumSide.Right;
                }
                else
                {
                    AppStatus.PairedHISide = EnumSide.None;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Parse all config registers from GetAllConfigRegisters answer string.
        /// </summary>
        public static void ParseAllConfigRegisters()
        {
            // The sides parsed follow AppStatus.PairedHISide, which HIPairingStatusAnswerReceived
            // sets. Any value other than Both or Left, None included, falls through to parsing the
            // right side.
            if (AppStatus.PairedHISide == EnumSide.Both)
            {
                ParseConfigRegistersForSide(EnumSide.Left);
                ParseConfigRegistersForSide(EnumSide.Right);
            }
            else if (AppStatus.PairedHISide == EnumSide.Left)
            {
                ParseConfigRegistersForSide(EnumSide.Left);
            }
            else
            {
                ParseConfigRegistersForSide(EnumSide.Right);
            }
        }

        /// <summary>
        /// Reads the stored left or right config string, not GetAllConfigRegistersResponse. Each
        /// 6-character slice is parsed as the config register whose enum value equals the slice's
        /// 1-based position, tagged with that side.
        /// </summary>
        private static void ParseConfigRegistersForSide(EnumSide side)
        {
            int offset = 0;
            int blockNumber = 0;

            string configString = "";
            if (side == EnumSide.Left)
            {
                configString = SRRepository.SRConfigLeftString;
            }
            else
            {
                configString = SRRepository.SRConfigRightString;
            }

            // Block n covers offsets 6(n-1) to 6n-1: block 1 is 0 to 5 and block 25 is 144 to 149.
            // The loop stops when offset reaches 150, after exactly 25 blocks.
            while (offset < 150)
            {
                blockNumber++;
                // Substring throws if the side's string is shorter than 150 characters.
                string configData = configString.Substring(offset, 6);
                offset += 6;
                if (side == EnumSide.Left)
                {
                    BaseBlock configBlock = ParseConfigBlock(configData, (ConfigRegisterBlockType)blockNumber, EnumTrigger.leftHI);
                    SaveConfigDataBlock(configBlock);
                }
                else
                {
                    BaseBlock configBlock = ParseConfigBlock(configData, (ConfigRegisterBlockType)blockNumber, EnumTrigger.rightHI);
                    SaveConfigDataBlock(configBlock);
                }
            }
        }

        /// <summary>
        /// Save the StatusRegister block into the database, relying on the blockType of the block.
        /// </summary>
        /// <param name="block">The BaseBlock</param>
        private static void SaveStatusDataBlock(BaseBlock block)
        {
            // Status register 1, 2 and 3 blocks go to their own repository setters. Any other
            // BlkType is ignored.
            StatusRegisterBlockType blockType = (StatusRegisterBlockType)block.BlkType;
            switch (blockType)
            {
                case StatusRegisterBlockType.StatusData1:
                    SRRepository.SetStatusRegister1((StatusRegister1)block);
                    break;

                case StatusRegisterBlockType.StatusData2:
                    SRRepository.SetStatusRegister2((StatusRegister2)block);
                    break;

                case StatusRegisterBlockType.StatusData3:
                    SRRepository.SetStatusRegister3((StatusRegister3)block);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Save ConfigRegister block into database, according to the blockname
        /// </summary>
        /// <param name="block">Baseblock of any types of config registers</param>
        private static void SaveConfigDataBlock(BaseBlock block)
        {
            // Registers 7 to 12 share the ConfigRegister7 setter, and 19 to 25 share the
            // ConfigRegister19 setter.
            ConfigRegisterBlockType blockType = (ConfigRegisterBlockType)block.BlkType;
            switch (blockType)
            {
                case ConfigRegisterBlockType.ConfigRegister1:
                    SRRepository.SetConfigRegister1((ConfigRegister1)block);
                    break;

                case ConfigRegisterBlockType.ConfigRegister2:
                    SRRepository.SetConfigRegister2((ConfigRegister2)block);
                    break;

                case ConfigRegisterBlockType.ConfigRegister3:
                    SRRepository.SetConfigRegister3((ConfigRegister3)block);
                    break;

                case ConfigRegisterBlockType.ConfigRegister4:
                    SRRepository.SetConfigRegister4((ConfigRegister4)block);
                    break;

                case ConfigRegisterBlockType.ConfigRegister5:
                    SRRepository.SetConfigRegister5((ConfigRegister5)block);
                    break;

                // The cast to ConfigRegister7 matches ParseConfigBlock, which builds every
                // register from 7 to 12 with GetConfigRegister7.
                case ConfigRegisterBlockType.ConfigRegister7:
                case ConfigRegisterBlockType.ConfigRegister8:
                case ConfigRegisterBlockType.ConfigRegister9:
                case ConfigRegisterBlockType.ConfigRegister10:
                case ConfigRegisterBlockType.ConfigRegister11:
                case ConfigRegisterBlockType.ConfigRegister12:
                    SRRepository.SetConfigRegister7((ConfigRegister7)block);
                    break;

                case ConfigRegisterBlockType.ConfigRegister19:
                case ConfigRegisterBlockType.ConfigRegister20:
                case ConfigRegisterBlockType.ConfigRegister21:
                case ConfigRegisterBlockType.ConfigRegister22:
                case ConfigRegisterBlockType.ConfigRegister23:
                case ConfigRegisterBlockType.ConfigRegister24:
                case ConfigRegisterBlockType.ConfigRegister25:
                    SRRepository.SetConfigRegister19((ConfigRegister19)block);
                    break;

                // Types 6 and 13 to 18 are built by ParseConfigBlock but fall through to the
                // default here, so they are not stored.
                case ConfigRegisterBlockType.ConfigRegister6:
                case ConfigRegisterBlockType.ConfigRegister13:
                case ConfigRegisterBlockType.ConfigRegister14:
                case ConfigRegisterBlockType.ConfigRegister15:
                case ConfigRegisterBlockType.ConfigRegister16:
                case ConfigRegisterBlockType.ConfigRegister17:
                case ConfigRegisterBlockType.ConfigRegister18:
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns null for any type other than StatusData1, 2 and 3. Both callers check for null
        /// before saving.
        /// </summary>
        private static BaseBlock ParseStatusBlock(string answerData, StatusRegisterBlockType blockType, EnumTrigger src)
        {
            BaseBlock block = null;
            switch (blockType)
            {
                case StatusRegisterBlockType.StatusData1:
                    block = GetStatusData1(answerData, src);
                    break;

                case StatusRegisterBlockType.StatusData2:
                    block = GetStatusData2(answerData, src);
                    break;
                case StatusRegisterBlockType.StatusData3:
                    block = GetStatusData3(answerData, src);
                    break;
                default:
                    break;
            }
            return block;
        }

        /// <summary>
        /// Returns null for a type outside ConfigRegister1 to 25. The ranges 7–12, 13–18 and 19–25
        /// each share one builder and therefore one field layout.
        /// </summary>
        private static BaseBlock ParseConfigBlock(string answerData, ConfigRegisterBlockType blockType, EnumTrigger src)
        {
            BaseBlock block = null;
            switch (blockType)
            {
                case ConfigRegisterBlockType.ConfigRegister1:
                    block = GetConfigRegister1(answerData, src);
                    break;
                case ConfigRegisterBlockType.ConfigRegister2:
                    block = GetConfigRegister2(answerData, src);
                    break;
                case ConfigRegisterBlockType.ConfigRegister3:
                    block = GetConfigRegister3(answerData, src);
                    break;
                case ConfigRegisterBlockType.ConfigRegister4:
                    block = GetConfigRegister4(answerData, src);
                    break;
                case ConfigRegisterBlockType.ConfigRegister5:
                    block = GetConfigRegister5(answerData, src);
                    break;
                case ConfigRegisterBlockType.ConfigRegister6:
                    block = GetConfigRegister6(answerData, src);
                    break;
                case ConfigRegisterBlockType.ConfigRegister7:
                case ConfigRegisterBlockType.ConfigRegister8:
                case ConfigRegisterBlockType.ConfigRegister9:
                case ConfigRegisterBlockType.ConfigRegister10:
                case ConfigRegisterBlockType.ConfigRegister11:
                case ConfigRegisterBlockType.ConfigRegister12:
                    block = GetConfigRegister7(answerData, src);
                    break;
                case ConfigRegisterBlockType.ConfigRegister13:
                case ConfigRegisterBlockType.ConfigRegister14:
                case ConfigRegisterBlockType.ConfigRegister15:
                case ConfigRegisterBlockType.ConfigRegister16:
                case ConfigRegisterBlockType.ConfigRegister17:
                case ConfigRegisterBlockType.ConfigRegister18:
                    block = GetConfigRegister13(answerData, src);
                    break;
                case ConfigRegisterBlockType.ConfigRegister19:
                case ConfigRegisterBlockType.ConfigRegister20:
                case ConfigRegisterBlockType.ConfigRegister21:
                case ConfigRegisterBlockType.ConfigRegister22:
                case ConfigRegisterBlockType.ConfigRegister23:
                case ConfigRegisterBlockType.ConfigRegister24:
                case ConfigRegisterBlockType.ConfigRegister25:
                    block = GetConfigRegister19(answerData, src);
                    break;
                default:
                    break;
            }
            return block;
        }
        #endregion

        #region Status Registers
        /// <summary>
        /// Converts the hex answer to a string of binary digits, takes the field's Length bits
        /// starting at its Offset and reads them in base 2. Example: for the binary text
        /// "10100101", a field with Offset 2 and Length 3 takes "100" and gets 4. The block passed
        /// in is updated and returned, and an Offset plus Length beyond the text makes Substring
        /// throw.
        /// </summary>
        private static RegisterBlockInt GetRegisterBlockInt(RegisterBlockInt block, string answerData)
        {
            /*compute binary value of hex data*/
            string strBinaryData = CommandUtils.HexStringToBinary(answerData);
            block.RegisterValue = Convert.ToInt32(strBinaryData.Substring(block.Offset, block.Length), 2);
            return block;
        }

        /// <summary>
        /// Each builder creates a fresh register object, sets its source side and fills every field
        /// from the same answerData. Each field supplies its own Offset and Length, so the order of
        /// the calls does not affect the result. Register 1 fills only CRC.
        /// </summary>
        private static BaseBlock GetConfigRegister1(string answerData, EnumTrigger src)
        {
            ConfigRegister1 configReg1 = new ConfigRegister1();
            configReg1.Src = src;
            configReg1.CRC = GetRegisterBlockInt(configReg1.CRC, answerData);
            return configReg1;
        }

        /// <summary>
        /// Register 2 reads its register count and major and minor version fields from the one
        /// answer.
        /// </summary>
        private static BaseBlock GetConfigRegister2(string answerData, EnumTrigger src)
        {
            ConfigRegister2 configReg2 = new ConfigRegister2();
            configReg2.Src = src;
            configReg2.NumReg = GetRegisterBlockInt(configReg2.NumReg, answerData);
            configReg2.VerMaj = GetRegisterBlockInt(configReg2.VerMaj, answerData);
            configReg2.VerMin = GetRegisterBlockInt(configReg2.VerMin, answerData);
            return configReg2;
        }

        private static BaseBlock GetConfigRegister3(string answerData, EnumTrigger src)
        {
            ConfigRegister3 configReg3 = new ConfigRegister3();
            configReg3.Src = src;
            configReg3.Br = GetRegisterBlockInt(configReg3.Br, answerData);
            configReg3.Brn = GetRegisterBlockInt(configReg3.Brn, answerData);
            configReg3.FWVerMaj = GetRegisterBlockInt(configReg3.FWVerMaj, answerData);
            configReg3.FWVerMin = GetRegisterBlockInt(configReg3.FWVerMin, answerData);
            return configReg3;
        }

        private static BaseBlock GetConfigRegister4(string answerData, EnumTrigger src)
        {
            ConfigRegister4 configReg4 = new ConfigRegister4();
            configReg4.Src = src;
            configReg4.ARC = GetRegisterBlockInt(configReg4.ARC, answerData);
            configReg4.BINF = GetRegisterBlockInt(configReg4.BINF, answerData);
            configReg4.DMI = GetRegisterBlockInt(configReg4.DMI, answerData);
            configReg4.ILK = GetRegisterBlockInt(configReg4.ILK, answerData);
            configReg4.IZ = GetRegisterBlockInt(configReg4.IZ, answerData);
            configReg4.SLK = GetRegisterBlockInt(configReg4.SLK, answerData);
            configReg4.SPR = GetRegisterBlockInt(configReg4.SPR, answerData);
            return configReg4;
        }

        private static BaseBlock GetConfigRegister5(string answerData, EnumTrigger src)
        {
            ConfigRegister5 configReg5 = new ConfigRegister5();
            configReg5.Src = src;
            configReg5.IZ_DFL = GetRegisterBlockInt(configReg5.IZ_DFL, answerData);
            configReg5.IZ_MAX = GetRegisterBlockInt(configReg5.IZ_MAX, answerData);
            configReg5.SC_SS = GetRegisterBlockInt(configReg5.SC_SS, answerData);
            configReg5.TVC_SS = GetRegisterBlockInt(configReg5.TVC_SS, answerData);
            configReg5.VC_SS = GetRegisterBlockInt(configReg5.VC_SS, answerData);
            return configReg5;
        }

        /// <summary>
        /// Register 6 fills only Reserved, and SaveConfigDataBlock does not store it.
        /// </summary>
        private static BaseBlock GetConfigRegister6(string answerData, EnumTrigger src)
        {
            ConfigRegister6 configReg6 = new ConfigRegister6();
            configReg6.Src = src;
            configReg6.Reserved = GetRegisterBlockInt(configReg6.Reserved, answerData);
            return configReg6;
        }

        /// <summary>
        /// Used for every register from 13 to 18, each filling only Reserved; none of them is
        /// stored by SaveConfigDataBlock.
        /// </summary>
        private static BaseBlock GetConfigRegister13(string answerData, EnumTrigger src)
        {
            ConfigRegister13 configReg13 = new ConfigRegister13();
            configReg13.Src = src;
            configReg13.Reserved = GetRegisterBlockInt(configReg13.Reserved, answerData);
            return configReg13;
        }

        /// <summary>
        /// Used for registers 7 to 12, each of which is filled with the same twelve fields at the
        /// same bit positions.
        /// </summary>
        private static BaseBlock GetConfigRegister7(string answerData, EnumTrigger src)
        {
            ConfigRegister7 configReg7 = new ConfigRegister7();
            configReg7.Src = src;
            configReg7.AS = GetRegisterBlockInt(configReg7.AS, answerData);
            configReg7.EXA = GetRegisterBlockInt(configReg7.EXA, answerData);
            configReg7.IA = GetRegisterBlockInt(configReg7.IA, answerData);
            configReg7.IS = GetRegisterBlockInt(configReg7.IS, answerData);
            configReg7.MLXR = GetRegisterBlockInt(configReg7.MLXR, answerData);
            configReg7.PNL = GetRegisterBlockInt(configReg7.PNL, answerData);
            configReg7.SC = GetRegisterBlockInt(configReg7.SC, answerData);
            configReg7.SCSH = GetRegisterBlockInt(configReg7.SCSH, answerData);
            configReg7.TCLH = GetRegisterBlockInt(configReg7.TCLH, answerData);
            configReg7.TVC = GetRegisterBlockInt(configReg7.TVC, answerData);
            configReg7.VC = GetRegisterBlockInt(configReg7.VC, answerData);
            configReg7.WPI = GetRegisterBlockInt(configReg7.WPI, answerData);
            return configReg7;
        }

        /// <summary>
        /// Used for registers 19 to 25, each filling three NameChar fields.
        /// </summary>
        private static BaseBlock GetConfigRegister19(string answerData, EnumTrigger src)
        {
            ConfigRegister19 configReg19 = new ConfigRegister19();
            configReg19.Src = src;
            configReg19.NameChar1 = GetRegisterBlockInt(configReg19.NameChar1, answerData);
            configReg19.NameChar2 = GetRegisterBlockInt(configReg19.NameChar2, answerData);
            configReg19.NameChar3 = GetRegisterBlockInt(configReg19.NameChar3, answerData);
            return configReg19;
        }

        /// <summary>
        /// Status register 1 fills nine fields from one answer, tagged with the side that sent it.
        /// </summary>
        private static BaseBlock GetStatusData1(string answerData, EnumTrigger src)
        {
            StatusRegister1 statusReg1 = new StatusRegister1();
            statusReg1.Src = src;
            statusReg1.IZOOM_1D = GetRegisterBlockInt(statusReg1.IZOOM_1D, answerData);
            statusReg1.TINVC = GetRegisterBlockInt(statusReg1.TINVC, answerData);
            statusReg1.MIX = GetRegisterBlockInt(statusReg1.MIX, answerData);
            statusReg1.TC = GetRegisterBlockInt(statusReg1.TC, answerData);
            statusReg1.AS = GetRegisterBlockInt(statusReg1.AS, answerData);
            statusReg1.SC = GetRegisterBlockInt(statusReg1.SC, answerData);
            statusReg1.SB = GetRegisterBlockInt(statusReg1.SB, answerData);
            statusReg1.HP = GetRegisterBlockInt(statusReg1.HP, answerData);
            statusReg1.VC = GetRegisterBlockInt(statusReg1.VC, answerData);
            return statusReg1;
        }
        /// <summary>
        /// Status register 2 fills only SLNF.
        /// </summary>
        private static BaseBlock GetStatusData2(string answerData, EnumTrigger src)
        {
            StatusRegister2 statusReg2 = new StatusRegister2();
            statusReg2.Src = src;
            statusReg2.SLNF = GetRegisterBlockInt(statusReg2.SLNF, answerData);
            return statusReg2;
        }
        /// <summary>
        /// Status register 3 fills five fields. It reaches this builder only through CFM answers
        /// whose command id is StatusData3, because GetStatusRegisterAnswerReceived reads registers
        /// 1 and 2 only.
        /// </summary>
        private static BaseBlock GetStatusData3(string answerData, EnumTrigger src)
        {
            StatusRegister3 statusReg3 = new StatusRegister3();
            statusReg3.Src = src;
            statusReg3.DL = GetRegisterBlockInt(statusReg3.DL, answerData);
            statusReg3.MMU = GetRegisterBlockInt(statusReg3.MMU, answerData);
            statusReg3.RMU = GetRegisterBlockInt(statusReg3.RMU, answerData);
            statusReg3.CLA = GetRegisterBlockInt(statusReg3.CLA, answerData);
            statusReg3.BAT = GetRegisterBlockInt(statusReg3.BAT, answerData);
            return statusReg3;
        }
        #endregion

        #region GetDeviceSettings
        private static bool ProtocolVersionAnswerReceived(string answerString)
        {
            // The device-settings handlers share one rule: they act only when the pending command
            // is their own type and return false otherwise. With another command pending, a
            // matching pattern neither stores data nor signals.
            if (CurrentCommand.command is GetProtocolVersionCommand)
            {
                SRRepository.Information.Protocol = answerString;
                return true;
            }
            return false;
        }

        private static bool DeviceVendorAnswerReceived(string answerString)
        {
            if (CurrentCommand.command is GetDeviceVendorCommand)
            {
                // The vendor answer is read as a decimal number and cast to EnumBrandCode, so a
                // value with no named member is kept as a bare number. Non-numeric text makes
                // Convert.ToInt32 throw.
                SRRepository.Information.Vendor = (EnumBrandCode)Convert.ToInt32(answerString);
                return true;
            }
            return false;
        }

        private static bool DeviceModelAnswerReceived(string answerString)
        {
            if (CurrentCommand.command is GetDeviceModelCommand)
            {
                SRRepository.Information.Model = answerString;
                return true;
            }
            return false;
        }

        private static bool PlatformNumberAnswerReceived(string answerString)
        {
            if (CurrentCommand.command is GetPlatformNumberCommand)
            {
                SRRepository.Information.Platform = answerString;
                return true;
            }
            return false;
        }

        private static bool WirelessAddressAnswerReceived(string answerString)
        {
            if (CurrentCommand.command is GetWirelessAddressCommand)
            {
                SRRepository.Information.WirelessAddress = answerString;
                return true;
            }
            return false;
        }

        private static bool GetDeviceSWVersionAnswerReceived(string answerString)
        {
            if (CurrentCommand.command is GetDeviceSWVersionCommand)
            {
                SRRepository.Information.SWInfo = answerString;
                return true;
            }
            return false;
        }

        private static bool GetDeviceFWVersionAnswerReceived(string answerString)
        {
            if (CurrentCommand.command is GetDeviceFWVersionCommand)
            {
                string[] values = answerString.Split(',');
                if (values.Length > 3)
                {
                    string v4 = values[values.Length - 1];
                    string v3 = values[values.Length - 2];
                    string v2 = values[values.Length - 3];
                    string v1 = values[values.Length - 4];
                    SRRepository.Information.FWInfo = v4 + "." + v3 + "." + v1 + "." + v2;
                }
                else
                {
                    // With fewer than four fields an empty string is stored, and the command still
                    // completes.
                    SRRepository.Information.FWInfo = "";
                }

                return true;
            }
            return false;
        }

        private static bool GetDeviceHWVersionAnswerReceived(string answerString)
        {
            if (CurrentCommand.command is GetDeviceHWVersionCommand)
            {
                SRRepository.Information.HWInfo = answerString;
                return true;
            }
            return false;
        }

        private static bool DeviceSerialNoAnswerReceived(string answerString)
        {
            if (CurrentCommand.command is GetDeviceSerialNoCommand)
            {
                SRRepository.Information.SerialNo = answerString;
                return true;
            }
            return false;
        }

        private static bool GetBatteryStatusAnswerReceived(string answerString)
        {
            if (CurrentCommand.command is GetBatteryStatusCommand)
            {
                // Only the first '%' is removed before parsing, so "85%" and "85" both store 85.
                // Any other non-digit text makes Convert.ToInt32 throw.
                int index = answerString.IndexOf("%");
                string batteryString = index < 0 ? answerString : answerString.Remove(index, 1);
                SRRepository.Information.BatteryStatus = Convert.ToInt32(batteryString);
                return true;
            }
            return false;
        }

        private static bool AudioSourceAnswerReceived(string answerString)
        {
            string transAddress = "";
            // For a set request, the answer must agree with what was requested. SOURCE_NONE
            // completes only a request for NONE, and any other answer completes only a request
            // that is not NONE. A mismatch returns false and leaves the command pending.
            if (CurrentCommand.command is SetAudioSourceCommand)
            {
                SetAudioSourceCommand setAudioSourceCommand = (SetAudioSourceCommand)CurrentCommand.command;
                if (answerString.Equals(CoreConstants.SOURCE_NONE))
                {
                    if (setAudioSourceCommand.Source != EnumSource.NONE)
                    {
                        return false;
                    }
                    //Source none only happens on HFP and LINE special case
                    CurrentCommand.command.Response = answerString;
                    return true;
                }
                else
                {
                    if (setAudioSourceCommand.Source == EnumSource.NONE)
                    {
                        return false;
                    }
                    CurrentCommand.command.Response = answerString;
                    return true;
                }

            }
            else if (CurrentCommand.command is GetAudioSourceCommand)
            {
                // A get request stores the raw answer for the sender and completes.
                CurrentCommand.command.Response = answerString;
                return true;
            }

            // With neither command pending, the answer is decoded into a source. Text that matches
            // none of the checks leaves NONE and an empty address.
            EnumSource src = EnumSource.NONE;
            if (answerString.Equals(CoreConstants.SOURCE_HFP))
            {
                src = EnumSource.HFP;
            }
            if (answerString.Equals(CoreConstants.SOURCE_MLX))
            {
                src = EnumSource.MLX;
            }
            else if (answerString.Equals(CoreConstants.SOURCE_LINE))
            {
                src = EnumSource.LINE;
            }
            else if (answerString.Equals(CoreConstants.SOURCE_TELECOIL))
            {
                src = EnumSource.TELECOIL;
            }
            else if (answerString.Equals(CoreConstants.SOURCE_A2DP))
            {
                src = EnumSource.A2DP;
            }
            else if (IsTransmitterAddr(answerString))
            {
                src = EnumSource.TRANSMITTER;
                // The transmitter address is everything after the first comma, the same slice
                // IsTransmitterAddr compared against the known transmitters.
                transAddress = answerString.Substring(answerString.IndexOf(',') + 1);
            }
            else if (answerString.Equals(CoreConstants.SOURCE_NONE))
            {
                src = EnumSource.NONE;
            }
            // AppStatus is updated before the event is raised, so subscribers already see the new
            // selection there.
            AppStatus.SelectedSource = src;
            AppStatus.SelectedSourceAddr = transAddress;
            if (AudioSourceAnswer != null)
            {
                AudioSourceAnswer(src, transAddress);
            }
            // Returns false even after handling the answer, because this case has no command of
            // its own to complete.
            return false;
        }

        /// <summary>
        /// True only when the text after the first comma equals the BTAddress of a transmitter from
        /// SourceListManager.GetTekTransmitters; without a comma the whole string is used. Null or
        /// empty input, an empty tail such as "SRC,", or a null list all give false. The comparison
        /// is ordinal and case-sensitive.
        /// </summary>
        private static bool IsTransmitterAddr(string response)
        {
            bool isTransmitter = false;
            if (!string.IsNullOrEmpty(response))
            {
                string tmpAddr = response.Substring(response.IndexOf(',') + 1);
                if (!string.IsNullOrEmpty(tmpAddr))
                {
                    IList<SRSource> tranmitters = SourceListManager.GetTekTransmitters();
                    if (tranmitters != null)
                    {
                        foreach (var item in tranmitters)
                        {
                            if (item.BTAddress.Equals(tmpAddr))
                            {
                                isTransmitter = true;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    return false;
                }

            }
            else
            {
                return false;
            }
            return isTransmitter;
        }

        /// <summary>
        /// Accepts the answer for whatever command is pending, without a type check, and always
        /// completes it.
        /// </summary>
        private static bool GetTekTransmittersAddrReceived(string answerString)
        {

            // Set the return data into the Command.
            CurrentCommand.command.Response = answerString;
            return true;
        }

        private static bool GetE2ECommStatusReceived(string answerString)
        {
            if (CurrentCommand.command is GetE2ECommStatusCommand)
            {
                // Any answer other than ACTIVE or INACTIVE leaves e2eStatus unchanged but still
                // completes the command.
                if (answerString.Equals("ACTIVE"))
                {
                    AppStatus.e2eStatus = EnumE2E.Active;
                }
                else if (answerString.Equals("INACTIVE"))
                {
                    AppStatus.e2eStatus = EnumE2E.Inactive;
                }
                return true;
            }
            return false;
        }

        private static bool GetLINEPluggedStateReceived(string answerString)
        {
            if (CurrentCommand.command is GetLINEPluggedStateCommand)
            {
                CurrentCommand.command.Response = answerString;
                return true;
            }
            return false;
        }

        private static bool GetLYRDPluggedStateReceived(string answerString)
        {
            // AppStatus and the plug events are updated for every matching answer, before and
            // regardless of the command check below. Text other than UNPLUGGED or PLUGGED changes
            // nothing.
            if (answerString.Equals("UNPLUGGED"))
            {
                AppStatus.LanyardUnplugged = true;
                if (LYRDUnplugged != null)
                {
                    LYRDUnplugged();
                }
            }
            else if (answerString.Equals("PLUGGED"))
            {
                AppStatus.LanyardUnplugged = false;
                if (LYRDPlugged != null)
                {
                    LYRDPlugged();
                }
            }
            // Only a pending GetLYRDPluggedStateCommand receives the answer and is completed.
            if (CurrentCommand.command is GetLYRDPluggedStateCommand)
            {
                CurrentCommand.command.Response = answerString;
                return true;
            }

            return false;
        }

        private static bool GetMLXPluggedStateReceived(string answerString)
        {
            if (CurrentCommand.command is GetMLXPluggedStateCommand)
            {
                CurrentCommand.command.Response = answerString;
                return true;
            }
            return false;
        }


        private static bool EnableKeyLockAnswerReceived(string answerString)
        {
            // Workaround to handle answer CFM UNLOCK
            if (answerString == "UNLOCK")
            {
                // An answer of exactly "UNLOCK" completes a pending DisableKeyLockCommand or
                // GetCurrentKeyLockCommand. It returns false for a pending EnableKeyLockCommand.
                return DisableKeyLockAnswerReceived(answerString);
            }

            // normal handling
            if (CurrentCommand.command is EnableKeyLockCommand ||
                CurrentCommand.command is GetCurrentKeyLockCommand)
            {
                // GetCurrentKeyLockCommand is accepted by both lock handlers, so its answer is
                // stored whichever lock pattern matched.
                CurrentCommand.command.Response = answerString;
                return true;
            }

            return false;
        }

        private static bool DisableKeyLockAnswerReceived(string answerString)
        {
            if (CurrentCommand.command is DisableKeyLockCommand ||
                CurrentCommand.command is GetCurrentKeyLockCommand)
            {
                CurrentCommand.command.Response = answerString;
                return true;
            }

            return false;
        }

        #endregion
    }
}
