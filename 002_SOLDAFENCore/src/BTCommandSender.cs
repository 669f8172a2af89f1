/*
 * Reads and checks a paired device's identity, state and configuration through a shared command
 * queue, and ends by setting its pairing address. Each step builds a command and passes it to
 * CommandQueue.EnqueueCommand. It then reads IsResponseReceived, ResponseErrorCode or Ack, plus
 * values the answer left in SRRepository, AppStatus or AnswerParser, and turns the outcome into a
 * CommandSenderResponse status. ReadSR is the entry point: static properties, dynamic properties,
 * config register 4, a CRC-gated full register read, then the pairing address, stopping at the
 * first failure. Failing steps are retried a bounded number of times, and step-specific timeout
 * codes are turned into MaxTimeOut before they reach the caller.
 */
using System;
using System.Threading.Tasks;
using Autofac;
using Common.Core;

namespace SOLDAFEN.Core
{
    /// <summary>
    /// The class holds no mutable fields of its own. The state that links one step to the next
    /// lives in SRRepository, AppStatus, AppConfigurationManager and AnswerParser. Every check
    /// reads its command's result properties right after EnqueueCommand returns, so the order of
    /// calls inside a method is the order in which the device is queried.
    /// </summary>
    public static class BTCommandSender
    {
        private const string LOG_TAG = "BTCommandSender";


        /// <summary>
        /// C'est la 1 ère fonction que le AppDelegate doit appeler pour lire les propriétés "statiques" de la prothèse
        ///  Cette 1ère étape identifie : 
        ///     Protocole des prothèses
        ///     Brand
        ///     HW version
        ///     SW version
        ///     Numéro de série
        ///     Bluetooth address
        ///     FW version
        /// </summary>
        /// <returns>EnumCommandSenderResponse.Success en cas de succès</returns>
        public static CommandSenderResponse ReadInitialSRProperties()
        {
            // Success is the default result: when every step in the chosen list passes, this
            // object is returned untouched.
            CommandSenderResponse commandSenderResponse = new CommandSenderResponse(EnumCommandSenderResponse.Success, EnumCommandError.NoError);
            // read these parameters only 1 time 

            Func<CommandSenderResponse>[] onceMethode;
            // The paired-once flag chooses between a short re-check of software version and serial
            // number and the full nine-step read. The other seven values are not queried again
            // unless one of those two checks finds a change and starts the full read itself.
            if (AppConfigurationManager.IsSRPairedOnce)
            {
                // CheckDeviceSW runs first. If the software version changed, it clears
                // IsSRPairedOnce and runs the full read itself, which already covers the serial
                // number.
                onceMethode = new Func<CommandSenderResponse>[] 
                {
                    CheckDeviceSW,
                    CheckSRSerialNo                        
                };
                foreach (Func<CommandSenderResponse> method in onceMethode)
                {
                    CommandSenderResponse response;
                    // IsSRPairedOnce is tested again before each call because the previous step
                    // may have cleared it. Example: on a device paired once whose software
                    // changed, CheckDeviceSW clears the flag and runs the full read. If that
                    // succeeds, the test short-circuits on the next pass and CheckSRSerialNo is
                    // not called a second time.
                    if (AppConfigurationManager.IsSRPairedOnce && (response = method()).cmdSenderResponse != EnumCommandSenderResponse.Success)
                    {
                        // The failing step is run a second time, and the result of that second run
                        // is what gets returned. A step that cleared IsSRPairedOnce has run the
                        // full read itself, and that result stands.
                        commandSenderResponse = AppConfigurationManager.IsSRPairedOnce ? method() : response;
                        // The first failing step ends the loop, so later steps are not queried.
                        break;
                    }
                }

            }
            else
            {
                // Protocol and brand compatibility come first, so an unsupported device fails
                // before its hardware details are read. IsSRPairedOnce is false on this path, so
                // CheckDeviceSW and CheckSRSerialNo only record new previous values and do not
                // recurse back into this method. The serial number read here is what
                // SetPairingAddress later derives its fallback address from.
                onceMethode = new Func<CommandSenderResponse>[] 
                {
                    CheckSRProtocol,
                    CheckSRBrand,
                    CheckDeviceModel,
                    CheckPlatformNumber,
                    CheckDeviceHw ,
                    CheckDeviceSW,
                    CheckDeviceFW,                        
                    CheckSRSerialNo,
                    CheckWirelessAddress
                };
                foreach (Func<CommandSenderResponse> method in onceMethode)
                {
                    // Each step is executed in array order. On the first non-Success result, that
                    // same step is invoked once more, its second result becomes the return value,
                    // and the remaining steps are skipped.
                    if (method().cmdSenderResponse != EnumCommandSenderResponse.Success)
                    {
                        commandSenderResponse = method();
                        break;
                    }
                }
            }
            // Success only if every executed step returned Success; otherwise the status and error
            // code of the re-run failing step.
            return commandSenderResponse;
            
        }

        /// <summary>
        /// Queries values that can differ between connections: the neck loop plug state, the HI
        /// pairing status and the transmitter addresses in slots 1 and 2. It uses the same
        /// first-failure pattern as the full initial read. ReadSR calls it only after
        /// ReadInitialSRProperties, or its retry, succeeded.
        /// </summary>
        public static CommandSenderResponse ReadDynamicSRProperties()
        {
            CommandSenderResponse commandSenderResponse = new CommandSenderResponse(EnumCommandSenderResponse.Success, EnumCommandError.NoError);
            Func<CommandSenderResponse>[] dynamicMethode = new Func<CommandSenderResponse>[] 
                    {                     
                        CheckNeckLoop,
                        CheckHIPairingStatus,
                        GetTekTransmitters
                    };

            // GetTekTransmitters runs last. Because it clears the source list before querying,
            // re-running it after a failure starts again from an empty list.
            foreach (Func<CommandSenderResponse> method in dynamicMethode)
            {
                if (method().cmdSenderResponse != EnumCommandSenderResponse.Success)
                {
                    commandSenderResponse = method(); ;
                    break;
                }
            }

            return commandSenderResponse;
        }
        /// <summary>
        ///   Cette 2ième  étape identifie ; Appelé juste pour identifer le type du SR (left, right, both...)
        /// </summary>
        /// <returns></returns>
        public static CommandSenderResponse ReadFittingDetails()
        {            
            CommandSenderResponse response;
            // Config register 4 is read at most twice: loop starts at 2, a failed attempt
            // decrements it, and the do-while stops at 0. Any non-Success status is retried,
            // including a side mismatch such as DifferentSmartPairingOnEachSide, and the last
            // attempt's result is kept.
            int loop = 2;
            do
            {
                response = ReadConfigRegister4();
                if (response.cmdSenderResponse == EnumCommandSenderResponse.Success)
                {
                    break;
                }
                loop--;
            } while (loop > 0);
            // Only the register timeout becomes MaxTimeOut; SRError and the side-mismatch codes
            // reach ReadSR unchanged.
            if (response.cmdSenderResponse == EnumCommandSenderResponse.MaxTimeOutGetConfigRegister)
            {
                response.cmdSenderResponse = EnumCommandSenderResponse.MaxTimeOut;
            }
            return response;           
        }
        public static CommandSenderResponse ReadConfigRegisters()
        {
            // Re-reads the full configuration only when the register 1 CRC no longer matches the
            // stored previous CRC. Otherwise the configuration already held in SRRepository stays
            // in use and Success is returned.
            CommandSenderResponse commandSenderResponse = new CommandSenderResponse(EnumCommandSenderResponse.Success, EnumCommandError.NoError);      

            // On essaye de voir si on a déjà reçu les registres de configuration
            // la fonction retourne si le crc a été modifier ou pas 
            
            int loop = 2;
            // At most two CRC checks are made. SRError and MaxTimeOutCRC are retried, while
            // CRCHasChanged or CRCNoChange ends the loop at once. Example: SRError then
            // MaxTimeOutCRC leaves loop at 0 with MaxTimeOutCRC, which the branch below turns into
            // MaxTimeOut. SRError twice is returned as SRError at the end.
            do
            {
                commandSenderResponse = CheckCRC();
                if (commandSenderResponse.cmdSenderResponse == EnumCommandSenderResponse.SRError
                    || commandSenderResponse.cmdSenderResponse == EnumCommandSenderResponse.MaxTimeOutCRC)
                {

                    -- loop;
                    
                }
                else
                {
                    break;
                }

                
            } while (loop > 0);
            
            // Only a changed CRC leads to GetAllConfigRegisters, which can sleep up to five
            // seconds per side while polling. The unchanged case costs a single register read per
            // side.
            if (commandSenderResponse.cmdSenderResponse == EnumCommandSenderResponse.CRCHasChanged)
            {
                // If CRC has changed, get all registers and 
                commandSenderResponse = GetAllConfigRegisters(); 
                
                if (commandSenderResponse.cmdSenderResponse == EnumCommandSenderResponse.Success)
                {
                    // The order is reset, parse, update previous CRC, save. UpdatePreviousCRC and
                    // SaveSRRepository come after parsing so they act on the freshly parsed
                    // values.
                    SRRepository.ResetSRRepository();
                    // Parse the answer of Read All config registers
                    AnswerParser.ParseAllConfigRegisters();

                    SRRepository.UpdatePreviousCRC();
                    SRRepository.SaveSRRepository();

                    SRConfiguration srConfiguration = SRRepository.GetSRConfiguration();

                    // A device major equal to ValidVersionMajor passes; a lower one gives
                    // VersionMajorIsLow. A higher one passes only when it equals
                    // MaxSupportedVersionMajor, and otherwise gives VersionMajorIsNotValid.
                    // Example with ValidVersionMajor 3 and MaxSupportedVersionMajor 4: device 2
                    // gives Low, 3 and 4 pass, 5 gives NotValid. The parsed data is already saved
                    // even when the version is rejected.
                    if (srConfiguration.VersionMajor != AppInformation.ValidVersionMajor)
                    {
                        if (srConfiguration.VersionMajor < AppInformation.ValidVersionMajor)
                        {
                            commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.VersionMajorIsLow;
                        }
                        else
                        {
                            if (srConfiguration.VersionMajor != AppInformation.MaxSupportedVersionMajor)
                            {
                                commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.VersionMajorIsNotValid;
                            }                            
                        }
                    }
                }
                else
                {
                    // A failed full read, reported by the register readers as
                    // HIAccessoryAuthenticationFail, returns before the repository is reset, so
                    // the previously stored configuration is left as it was.
                    return commandSenderResponse;
                }
                    
            }
            else if(commandSenderResponse.cmdSenderResponse == EnumCommandSenderResponse.CRCNoChange)
            {                                
                // If nothing changed means, we have already read the

                commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.Success;
                // CRCNoChange becomes Success so ReadSR moves on to the pairing address, using the
                // configuration parsed on an earlier connection.
                return commandSenderResponse;
            }

            else if (commandSenderResponse.cmdSenderResponse == EnumCommandSenderResponse.MaxTimeOutCRC)
            {                                
                // The CRC timeout is reported as the generic MaxTimeOut, the same way
                // ReadFittingDetails and RetryReadingSRProperties report theirs.
                commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.MaxTimeOut;
                return commandSenderResponse;
            }

            return commandSenderResponse;
            

            
        }


        /// <summary>
        /// Fonction qui appelle toutes les autres fonctions en les réarrangeant dans le 
        /// bon ordre.
        /// </summary>
        /// <returns>EnumCommandSenderResponse.Success est retourné si l'appel à toutes les 
        /// fonctions a réussi</returns>
        public static CommandSenderResponse ReadSR()
        {
            // Each later step runs only if the earlier ones ended in Success, so the returned
            // status names the first step that failed for good. ReadFittingDetails runs before
            // ReadConfigRegisters, and the pairing address comes last, after CheckSRSerialNo has
            // filled the serial number it needs.
            CommandSenderResponse commandSenderResponse = ReadInitialSRProperties();

            if (commandSenderResponse.cmdSenderResponse == EnumCommandSenderResponse.Success)
            {
                commandSenderResponse = ReadDynamicSRProperties();
            }
            else
            {
                // After a failure, only the step named by the status is retried. If that retry
                // succeeds, the dynamic properties are read, and a failure there gets one more
                // targeted retry.
                commandSenderResponse = RetryReadingSRProperties(commandSenderResponse);
                if (commandSenderResponse.cmdSenderResponse == EnumCommandSenderResponse.Success)
                {
                    commandSenderResponse = ReadDynamicSRProperties();
                    if (commandSenderResponse.cmdSenderResponse != EnumCommandSenderResponse.Success)
                    {
                        commandSenderResponse = RetryReadingSRProperties(commandSenderResponse);
                    }
                }
            }                        

            
            // Everything below needs both property reads to have succeeded; a failure above is
            // returned as it stands.
            if (commandSenderResponse.cmdSenderResponse == EnumCommandSenderResponse.Success)
            {
                commandSenderResponse = ReadFittingDetails();

                if (commandSenderResponse.cmdSenderResponse == EnumCommandSenderResponse.Success)
                {
                    commandSenderResponse = ReadConfigRegisters();
                }


             
                // This test is false when ReadFittingDetails or ReadConfigRegisters failed, and
                // that failure is what gets returned.
                if (commandSenderResponse.cmdSenderResponse == EnumCommandSenderResponse.Success)
                {
                    // This command ust be the last step, it return true only if nothing went wrong
                    int loop = 2;
                    // SetPairingAddress gets two attempts. It needs
                    // SRRepository.Information.SerialNo from the earlier serial check, and it
                    // chooses its binaural or monaural path from AppStatus.HISystem.
                    do
                    {
                        commandSenderResponse = SetPairingAddress();
                        if (commandSenderResponse.cmdSenderResponse == EnumCommandSenderResponse.Success)
                        {
                            break;
                        }

                        --loop;
                    } while (loop > 0);

                    if (commandSenderResponse.cmdSenderResponse == EnumCommandSenderResponse.Success)
                    {
                        commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.Success;
                        commandSenderResponse.cmdError = EnumCommandError.NoError;
                    }                    
                }  
                
            }          
            
            return commandSenderResponse;
        }

        /// <summary>
        /// Re-runs the single step named by the incoming status, at most twice, and returns the
        /// last attempt's result. Statuses with no case, such as VersionMajorIsLow or MaxTimeOut,
        /// pass through unchanged. Any step can return SRError, so that status re-runs the whole
        /// initial read once instead. Step timeouts that remain after the retries then become
        /// MaxTimeOut.
        /// </summary>
        public static CommandSenderResponse RetryReadingSRProperties(CommandSenderResponse response)
        {
            int loop;
            // Most cases pair a step's timeout code with its invalid-value code, so a missing
            // answer and a rejected value both lead back to the same check.
            switch (response.cmdSenderResponse)
            {
                case EnumCommandSenderResponse.MaxTimeOutSRProtocol:
                case EnumCommandSenderResponse.ProtocolMajorIsNotCompatible:
                    loop = 2;
                    // Every case uses this loop shape: loop starts at 2, a non-Success attempt
                    // decrements it, and the do-while ends at 0, so the step is called at most
                    // twice. If the first call succeeds, the break keeps that result; otherwise
                    // response holds the second call's status.
                    do
                    {
                        response = CheckSRProtocol();
                        if (response.cmdSenderResponse == EnumCommandSenderResponse.Success)
                        {
                            break;
                        }
                        --loop;
                    } while (loop > 0);
                    break;

                // CheckSRBrand accepts the device vendor when it equals the app's SR vendor code
                // or is Neutral.
                case EnumCommandSenderResponse.MaxTimeOutVendor:
                case EnumCommandSenderResponse.WrongAppBrand:
                    loop = 2;
                    do
                    {
                        response = CheckSRBrand();
                        if (response.cmdSenderResponse == EnumCommandSenderResponse.Success)
                        {
                            break;
                        }
                        --loop;
                    } while (loop > 0);
                    break;

                // These codes come from the dynamic read. CheckNeckLoop treats every received text
                // except the exact string UNPLUGGED as plugged.
                case EnumCommandSenderResponse.MaxTimeOutLynrd:
                case EnumCommandSenderResponse.NeckLoopUnplugged:
                    loop = 2;
                    do
                    {
                        response = CheckNeckLoop();
                        if (response.cmdSenderResponse == EnumCommandSenderResponse.Success)
                        {
                            break;
                        }
                        --loop;
                    } while (loop > 0);
                    break;

                // HINotPaired can come from CheckHIPairingStatus or from a failed
                // SetPairingAddress; both lead here to CheckHIPairingStatus, which itself polls
                // several times per call.
                case EnumCommandSenderResponse.MaxTimeOutPairing:
                case EnumCommandSenderResponse.HINotPaired:
                    loop = 2;
                    do
                    {
                        response = CheckHIPairingStatus();
                        if (response.cmdSenderResponse == EnumCommandSenderResponse.Success)
                        {

                            break;
                        }
                        --loop;
                    } while (loop > 0);
                    break;

                case EnumCommandSenderResponse.MaxTimeOutFw:
                case EnumCommandSenderResponse.FwInfoInvalid:
                    loop = 2;
                    do
                    {
                        response = CheckDeviceFW();
                        if (response.cmdSenderResponse == EnumCommandSenderResponse.Success)
                        {
                            break;
                        }
                        --loop;
                    } while (loop > 0);
                    break;

                // CheckDeviceHw sets no HwInfoInvalid itself; from that step, only its timeout
                // code leads to this case.
                case EnumCommandSenderResponse.MaxTimeOutHw:
                case EnumCommandSenderResponse.HwInfoInvalid:
                    loop = 2;
                    do
                    {
                        response = CheckDeviceHw();
                        if (response.cmdSenderResponse == EnumCommandSenderResponse.Success)
                        {
                            break;
                        }
                        --loop;
                    } while (loop > 0);
                    break;

                // When IsSRPairedOnce is still set and the version differs from the stored one,
                // re-running CheckDeviceSW can start a full initial read from inside this retry.
                case EnumCommandSenderResponse.MaxTimeOutSw:
                case EnumCommandSenderResponse.SwInfoInvalid:
                    loop = 2;
                    do
                    {
                        response = CheckDeviceSW();
                        if (response.cmdSenderResponse == EnumCommandSenderResponse.Success)
                        {
                            break;
                        }
                        --loop;
                    } while (loop > 0);
                    break;

                // Each retry rebuilds the transmitter list, since GetTekTransmitters begins with
                // RemoveAllSources.
                case EnumCommandSenderResponse.MaxTimeOutGetTransmitters:
                    loop = 2;
                    do
                    {
                        response = GetTekTransmitters();
                        if (response.cmdSenderResponse == EnumCommandSenderResponse.Success)
                        {
                            break;
                        }
                        --loop;
                    } while (loop > 0);
                    break;

                case EnumCommandSenderResponse.MaxTimeOutkeyLock:
                    loop = 2;
                    do
                    {
                        response = CheckKeyLockStatus();
                        if (response.cmdSenderResponse == EnumCommandSenderResponse.Success)
                        {
                            break;
                        }
                        --loop;
                    } while (loop > 0);
                    break;

                // CheckSRSerialNo sets SerialNotInvalid for a null or empty serial number. Like
                // the software check, a changed serial can start a full initial read when
                // IsSRPairedOnce is set.
                case EnumCommandSenderResponse.MaxTimeOutSerialNo:
                case EnumCommandSenderResponse.SerialNotInvalid:
                    loop = 2;
                    do
                    {
                        response = CheckSRSerialNo();
                        if (response.cmdSenderResponse == EnumCommandSenderResponse.Success)
                        {
                            break;
                        }
                        --loop;
                    } while (loop > 0);
                    break;

                // CheckWirelessAddress treats only a null stored address as invalid.
                case EnumCommandSenderResponse.MaxTimeOutWirelessAddress:
                case EnumCommandSenderResponse.WirelessAddressInvalid:
                    loop = 2;
                    do
                    {
                        response = CheckWirelessAddress();
                        if (response.cmdSenderResponse == EnumCommandSenderResponse.Success)
                        {
                            break;
                        }
                        --loop;
                    } while (loop > 0);
                    break;

                // CheckPlatformNumber treats only a null stored platform as invalid.
                case EnumCommandSenderResponse.MaxTimeOutPlatform:
                case EnumCommandSenderResponse.PlatformNotValid:
                    loop = 2;
                    do
                    {
                        response = CheckPlatformNumber();
                        if (response.cmdSenderResponse == EnumCommandSenderResponse.Success)
                        {
                            break;
                        }
                        --loop;
                    } while (loop > 0);
                    break;
                case EnumCommandSenderResponse.SRError:
                    // SR Error needs complete connection (CRF,DRP...)
                    response = ReadInitialSRProperties();
                    break;

                // CheckDeviceModel treats only a null stored model as invalid.
                case EnumCommandSenderResponse.MaxTimeOutDeviceModel:
                case EnumCommandSenderResponse.ModelNumberInvalid:
                    loop = 2;
                    do
                    {
                        response = CheckDeviceModel();
                        if (response.cmdSenderResponse == EnumCommandSenderResponse.Success)
                        {
                            break;
                        }
                        --loop;
                    } while (loop > 0);
                    break;

            }
            // Every step timeout becomes MaxTimeOut, including one left by the SRError path.
            // Invalid-value codes, SRError and HINotPaired keep their own status, so the caller
            // can tell a silent device from a rejected one.
            if (response.cmdSenderResponse == EnumCommandSenderResponse.MaxTimeOutSRProtocol
                || response.cmdSenderResponse == EnumCommandSenderResponse.MaxTimeOutVendor
                || response.cmdSenderResponse == EnumCommandSenderResponse.MaxTimeOutPairing
                || response.cmdSenderResponse == EnumCommandSenderResponse.MaxTimeOutSerialNo
                || response.cmdSenderResponse == EnumCommandSenderResponse.MaxTimeOutWirelessAddress
                || response.cmdSenderResponse == EnumCommandSenderResponse.MaxTimeOutFw
                || response.cmdSenderResponse == EnumCommandSenderResponse.MaxTimeOutHw
                || response.cmdSenderResponse == EnumCommandSenderResponse.MaxTimeOutSw
                || response.cmdSenderResponse == EnumCommandSenderResponse.MaxTimeOutGetTransmitters
                || response.cmdSenderResponse == EnumCommandSenderResponse.MaxTimeOutLynrd
                || response.cmdSenderResponse == EnumCommandSenderResponse.MaxTimeOutPlatform
                || response.cmdSenderResponse == EnumCommandSenderResponse.MaxTimeOutkeyLock
                || response.cmdSenderResponse == EnumCommandSenderResponse.MaxTimeOutDeviceModel)
            {
                response.cmdSenderResponse = EnumCommandSenderResponse.MaxTimeOut;
            }

            return response;
        }

        /// <summary>
        /// Looks up the pairing address byte for a pairing number in PairingAdressList, using the
        /// number as the index and choosing the column by SOLDAFENDatabase.Brand. When called from
        /// SetPairingAddress the number is 0 to 15, so the list needs an entry at each of those
        /// indexes for every possible serial ending.
        /// </summary>
        private static byte GetPairingAddress(int pairingNumber)
        {
            switch (SOLDAFENDatabase.Brand)
            {

                case EnumBrandCode.Siemens:
                    return ARC.Core.PairingManager.PairingAdressList[pairingNumber].SiemensPairingAdress;

                case EnumBrandCode.Rexton:
                    // For this brand, the BrandCode from the parsed configuration decides: 1
                    // selects the brand's own column and any other value selects
                    // AudioPairingAdress. The result therefore depends on ReadConfigRegisters
                    // having filled SRRepository.
                    SRConfiguration srConfiguration = SRRepository.GetSRConfiguration();
                    if (1 == srConfiguration.BrandCode)
                    {
                        return ARC.Core.PairingManager.PairingAdressList[pairingNumber].RextonPairingAdress;
                    }
                    else
                    {
                        return ARC.Core.PairingManager.PairingAdressList[pairingNumber].AudioPairingAdress;
                    }                

                case EnumBrandCode.MiracleEar:
                    return ARC.Core.PairingManager.PairingAdressList[pairingNumber].MiracleEarPairingAdress;

                // A brand without its own case uses the same column as the first case.
                default:

                    return ARC.Core.PairingManager.PairingAdressList[pairingNumber].SiemensPairingAdress;

            }
        }

        /// <summary>
        /// This method checks that HI does support the key lock.
        /// </summary>
        /// <returns>Return false incase not supporting</returns>
        private static bool CheckKeyLock() {
            // True only for KeyLocked. KeyUnlocked, SRError and a timeout all give false, so false
            // cannot tell an unlocked device from one that did not answer.
            if (CheckKeyLockStatus().cmdSenderResponse == EnumCommandSenderResponse.KeyLocked) {              
                return true;
            }
            else
            {              
                return false;
            }
        }

        public static CommandSenderResponse CheckKeyLockStatus() {
            CommandSenderResponse commandSenderResponse = new CommandSenderResponse(EnumCommandSenderResponse.Success, EnumCommandError.NoError);
            BaseCommand getCurrentKeyLockCommand = new GetCurrentKeyLockCommand();
            CommandQueue.EnqueueCommand(ref getCurrentKeyLockCommand);
            if (getCurrentKeyLockCommand.IsResponseReceived)
            {                
                if (getCurrentKeyLockCommand.ResponseErrorCode == EnumCommandError.NoError)
                {                    
                    // The comparison is exact and case-sensitive; any other answer text, null
                    // included, is recorded as KeyUnlocked.
                    if (getCurrentKeyLockCommand.Response == "LOCK") {

                        commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.KeyLocked;
                    } else {

                        commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.KeyUnlocked;
                    }
                }
                else
                {
                    commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.SRError;
                    commandSenderResponse.cmdError = getCurrentKeyLockCommand.ResponseErrorCode;
                }
                
            }
            else
            {
                commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.MaxTimeOutkeyLock;
            }
            return commandSenderResponse;

        }

        /// <summary>
        /// This method Set the pairing channel
        /// It's important to note that the pairing channel is = to smart pairing
        /// If smart pairing is not enabled on the HI, we don't need the Pairing channel even if the app is supporting those commands.        
        /// </summary>
        /// <returns>Return true in case this function is succeeded </returns>
        public static CommandSenderResponse SetPairingAddress()
        {
            // Every branch below sets both status and error code, so the default-constructed
            // values never reach the caller.
            CommandSenderResponse commandSenderResponse = new CommandSenderResponse();

            string serialNumber = SRRepository.Information.SerialNo;

            // The serial number needs at least one non-whitespace character because the fallback
            // address comes from its last character. Without it, SRError is returned and no
            // command is sent.
            if (!String.IsNullOrEmpty(serialNumber) && !String.IsNullOrWhiteSpace(serialNumber))
            {              
                int pairingNumber;
                byte pairingAddress;
                ISharedPairingChannel fittingDatabaseManager;

                using (var scope = Common.Core.IoC.IoCContainer.BeginLifetimeScope())
                {
                    // The pairing channel store is taken from the IoC container. The same instance
                    // supplies a stored channel below and saves the new one after success.
                    fittingDatabaseManager = scope.Resolve<ISharedPairingChannel>();
                }

                // A stored channel is reused only when one exists and IsSeparatePairing is false.
                // In every other case the address is derived from the serial number.
                if (fittingDatabaseManager.IsPairingChannelExists() &&
                        !AppConfigurationManager.IsSeparatePairing)
                {
                    pairingAddress = fittingDatabaseManager.GetPairingChannelID();
                }
                else
                {
                    // The last serial character is parsed as one hexadecimal digit. Example: a
                    // serial ending in 7 gives 7, one ending in B gives 11, one ending in f gives
                    // 15, so the index always lies between 0 and 15. A last character that is not
                    // a hex digit makes Int32.Parse throw FormatException.
                    pairingNumber = System.Int32.Parse(serialNumber.Substring(serialNumber.Length - 1, 1), System.Globalization.NumberStyles.HexNumber);
                    pairingAddress = GetPairingAddress(pairingNumber);
                }

                bool answer = false;

                // The binaural path sends one command to both sides and handles split acks; the
                // monaural path sends only to AppStatus.PairedHISide.
                if (AppStatus.HISystem == EnumHISystem.Binaural)
                {
                    answer = SetARCPairingAddressBinaural(pairingAddress);
                }
                else
                {
                    answer = SetARCPairingAddressMonaural(pairingAddress);
                }

                // A failed send is reported as HINotPaired, which RetryReadingSRProperties maps
                // back to CheckHIPairingStatus.
                if (answer == false)
                {
                    commandSenderResponse.cmdError = EnumCommandError.Error;
                    commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.HINotPaired;
                }
                else
                {
                    commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.Success;
                    commandSenderResponse.cmdError = EnumCommandError.NoError;

                    // After success, the address is kept in the configuration instance and
                    // persisted through the pairing channel store, and IsSeparatePairing is
                    // cleared. The next connection can then reuse this channel instead of
                    // recomputing it.
                    ARC.Core.ConfigurationManager.Instance.PairingAdress = pairingAddress;
                    fittingDatabaseManager.SavePairingChannelID(ARC.Core.ConfigurationManager.Instance.PairingAdress);
                    AppConfigurationManager.IsSeparatePairing = false;

                }
            }
            else
            {
                commandSenderResponse.cmdError = EnumCommandError.Error;
                commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.SRError;
            }

            return commandSenderResponse;
        }

        /// <summary>
        /// Reads ConfigurationManager.Instance.PairingAdress, so it gives meaningful commands only
        /// after SetPairingAddress has succeeded and stored the address there.
        /// </summary>
        public static void CreateAcousticalCommands()
        {
            // Create the necessary command after the pairing address in order to be faster after that                    
            ARC.Core.AcousticalCommands.CreateSniffSuspendCommand();
            ARC.Core.AcousticalCommands.CreateGoToCommand(ARC.Core.ConfigurationManager.Instance.PairingAdress);
            ARC.Core.AcousticalCommands.CreateWakeUpCommand(ARC.Core.ConfigurationManager.Instance.PairingAdress);
        }

        /// <summary>
        /// Uses the three-way shape shared by the single-value checks. No response gives the step's
        /// own timeout code, and a device error gives SRError carrying that error code. An
        /// error-free answer is judged by the value the response processing left in
        /// SRRepository.Information.
        /// </summary>
        public static CommandSenderResponse CheckDeviceModel() {
            CommandSenderResponse commandSenderResponse = new CommandSenderResponse(EnumCommandSenderResponse.Success, EnumCommandError.NoError);
            BaseCommand getDeviceModelCommand = new GetDeviceModelCommand();
            CommandQueue.EnqueueCommand(ref getDeviceModelCommand);
            if (getDeviceModelCommand.IsResponseReceived)
            {
                if (getDeviceModelCommand.ResponseErrorCode == EnumCommandError.NoError)
                {
                    // Only a null model counts as invalid; any non-null string passes.
                    if (SRRepository.Information.Model != null)
                    {
                        commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.Success;
                    }
                    else
                    {                      
                        commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.ModelNumberInvalid;
                    }
                }
                else
                {
                    commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.SRError;
                    commandSenderResponse.cmdError = getDeviceModelCommand.ResponseErrorCode;
                }
                
            }
            else
            {
                commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.MaxTimeOutDeviceModel;
            }

            return commandSenderResponse;
        }


        /// <summary>
        /// Follows the same shape with MaxTimeOutPlatform for no answer. PlatformNotValid for a
        /// null platform is routed back here by RetryReadingSRProperties.
        /// </summary>
        public static CommandSenderResponse CheckPlatformNumber() {
            CommandSenderResponse commandSenderResponse = new CommandSenderResponse(EnumCommandSenderResponse.Success, EnumCommandError.NoError);

            BaseCommand getPlatformNumberCommand = new GetPlatformNumberCommand();
            CommandQueue.EnqueueCommand(ref getPlatformNumberCommand);
            if (getPlatformNumberCommand.IsResponseReceived)
            {
                if (getPlatformNumberCommand.ResponseErrorCode == EnumCommandError.NoError)
                {
                    if (SRRepository.Information.Platform != null)
                    {
                        commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.Success;
                    }
                    else
                    {
                       
                        commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.PlatformNotValid;
                    }
                }
                else
                {
                    commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.SRError;
                    commandSenderResponse.cmdError = getPlatformNumberCommand.ResponseErrorCode;
                }

            }
            else
            {
                commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.MaxTimeOutPlatform;
            }
            return commandSenderResponse;
        }

        /// <summary>
        /// Unlike the checks around it, this one inspects no stored value: any error-free answer is
        /// Success.
        /// </summary>
        public static CommandSenderResponse CheckDeviceHw() {
            CommandSenderResponse commandSenderResponse = new CommandSenderResponse(EnumCommandSenderResponse.Success, EnumCommandError.NoError);
            BaseCommand getDeviceHWVersionCommand = new GetDeviceHWVersionCommand();
            CommandQueue.EnqueueCommand(ref getDeviceHWVersionCommand);
            if (getDeviceHWVersionCommand.IsResponseReceived)
            {
                if (getDeviceHWVersionCommand.ResponseErrorCode == EnumCommandError.NoError)
                {
                    commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.Success;
                }
                else
                {
                    commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.SRError;
                    commandSenderResponse.cmdError = getDeviceHWVersionCommand.ResponseErrorCode;
                }
                
            }
            else
            {
                commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.MaxTimeOutHw;
            }

            return commandSenderResponse;
        }

        /// <summary>
        /// In the short path of ReadInitialSRProperties this runs before the serial check, so a
        /// software change starts the full read before the serial number is compared.
        /// </summary>
        public static CommandSenderResponse CheckDeviceSW() {
            CommandSenderResponse commandSenderResponse = new CommandSenderResponse(EnumCommandSenderResponse.Success, EnumCommandError.NoError);

            BaseCommand getDeviceSWVersionCommand = new GetDeviceSWVersionCommand();
            CommandQueue.EnqueueCommand(ref getDeviceSWVersionCommand);
            if (getDeviceSWVersionCommand.IsResponseReceived)
            {
                if (getDeviceSWVersionCommand.ResponseErrorCode == EnumCommandError.NoError)
                {
                    // A null SWInfo gives SwInfoInvalid and leaves PreviousSWInfo as it was.
                    if (SRRepository.Information.SWInfo != null)
                    {
                        // A changed software version is stored as the new previous value. If the
                        // device had been paired once, the flag is cleared and the full initial
                        // read is run from here, and its result is this call's response.
                        if (SRRepository.Information.SWInfo != SRRepository.Information.PreviousSWInfo)
                        {
                            SRRepository.Information.PreviousSWInfo = SRRepository.Information.SWInfo;
                            // When IsSRPairedOnce is already false, the new version is only
                            // recorded and the default Success is returned.
                            if (AppConfigurationManager.IsSRPairedOnce)
                            {                                
                                // The flag is cleared before the recursive call. The nested
                                // ReadInitialSRProperties then takes the full-read branch, where
                                // this method runs again with the flag false and cannot recurse a
                                // second time.
                                AppConfigurationManager.IsSRPairedOnce = false;
                                //If adding fitting, any time SW Version is changed for the first time after fitting , 
                                //read all the Sr properties. 
                                commandSenderResponse = ReadInitialSRProperties();
                            }
                        }
                        else
                            commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.Success;

                    }
                    else
                    {
                        commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.SwInfoInvalid;
                    }
                }
                else
                {
                    commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.SRError;
                    commandSenderResponse.cmdError = getDeviceSWVersionCommand.ResponseErrorCode;
                }
                
                
            }
            else
            {
                commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.MaxTimeOutSw;
            }

            return commandSenderResponse;
        }

        /// <summary>
        /// Follows the same shape; a null FWInfo gives FwInfoInvalid and no answer gives
        /// MaxTimeOutFw.
        /// </summary>
        public static CommandSenderResponse CheckDeviceFW() {
            CommandSenderResponse commandSenderResponse = new CommandSenderResponse(EnumCommandSenderResponse.Success, EnumCommandError.NoError);

            BaseCommand getDeviceFWVersionCommand = new GetDeviceFWVersionCommand();
            CommandQueue.EnqueueCommand(ref getDeviceFWVersionCommand);
            if (getDeviceFWVersionCommand.IsResponseReceived)
            {
                if (getDeviceFWVersionCommand.ResponseErrorCode == EnumCommandError.NoError)
                {
                    if (SRRepository.Information.FWInfo != null)
                    {
                        commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.Success;
                    }
                    else
                    {
                        commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.FwInfoInvalid;
                    }
                }
                else
                {
                    commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.SRError;
                    commandSenderResponse.cmdError = getDeviceFWVersionCommand.ResponseErrorCode;
                }                
                
            }
            else
            {
                commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.MaxTimeOutFw;
            }

            return commandSenderResponse;
        }

        /// <summary>
        /// Stricter than the other value checks: a null and an empty serial number both give
        /// SerialNotInvalid. A new serial is stored as PreviousSerialNo; with IsSRPairedOnce set,
        /// the flag is cleared and the full read's result replaces this response.
        /// </summary>
        public static CommandSenderResponse CheckSRSerialNo()
        {
            CommandSenderResponse commandSenderResponse = new CommandSenderResponse(EnumCommandSenderResponse.Success, EnumCommandError.NoError);

            BaseCommand getDeviceSerialNoCommand = new GetDeviceSerialNoCommand();
            CommandQueue.EnqueueCommand(ref getDeviceSerialNoCommand);
            if (getDeviceSerialNoCommand.IsResponseReceived)
            {
                if (getDeviceSerialNoCommand.ResponseErrorCode == EnumCommandError.NoError)
                {
                    if (SRRepository.Information.SerialNo != null
                        && SRRepository.Information.SerialNo != String.Empty)
                    {
                        
                        if (SRRepository.Information.SerialNo != SRRepository.Information.PreviousSerialNo)
                        {
                            SRRepository.Information.PreviousSerialNo = SRRepository.Information.SerialNo;
                            if (AppConfigurationManager.IsSRPairedOnce)
                            {                                
                                // The flag is cleared before recursing for the same reason as in
                                // the software check: the nested full read calls this method again
                                // with the flag false, which ends the recursion.
                                AppConfigurationManager.IsSRPairedOnce = false;
                                //If adding fitting, any time Serial Number is changed for the first time after fitting , 
                                //read all the Sr properties. 
                                commandSenderResponse = ReadInitialSRProperties();
                            }
                        }
                        else
                            commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.Success;
                    }
                    else
                    {
                        commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.SerialNotInvalid;
                    }
                }
                else
                {
                    commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.SRError;
                    commandSenderResponse.cmdError = getDeviceSerialNoCommand.ResponseErrorCode;
                }
            }
            else
            {
                commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.MaxTimeOutSerialNo;
            }
            return commandSenderResponse;

        }

        /// <summary>
        /// Follows the same shape; a null stored address gives WirelessAddressInvalid and no answer
        /// gives MaxTimeOutWirelessAddress.
        /// </summary>
        public static CommandSenderResponse CheckWirelessAddress() {
            CommandSenderResponse commandSenderResponse = new CommandSenderResponse(EnumCommandSenderResponse.Success, EnumCommandError.NoError);

            BaseCommand getWirelessAddressCommand = new GetWirelessAddressCommand();
            CommandQueue.EnqueueCommand(ref getWirelessAddressCommand);
            if (getWirelessAddressCommand.IsResponseReceived)
            {
                if (getWirelessAddressCommand.ResponseErrorCode == EnumCommandError.NoError)
                {
                    if (SRRepository.Information.WirelessAddress != null)
                    {
                        commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.Success;
                    }
                    else
                    {                        
                        commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.WirelessAddressInvalid;
                    }
                }
                else
                {
                    commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.SRError;
                    commandSenderResponse.cmdError = getWirelessAddressCommand.ResponseErrorCode;
                }                
            }
            else
            {            
                commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.MaxTimeOutWirelessAddress;
            }
            return commandSenderResponse;
        }

        /// <summary>
        /// Rebuilds the transmitter source list from slots 1 and 2, since i takes the values 1 and
        /// 2 before reaching the bound 3. The list is emptied first, so it only ever holds what
        /// this call found.
        /// </summary>
        public static CommandSenderResponse GetTekTransmitters()
        {
            SourceListManager.RemoveAllSources();
            CommandSenderResponse commandSenderResponse = new CommandSenderResponse(EnumCommandSenderResponse.Success, EnumCommandError.NoError);
            

            for (int i = 1; i < 3; i++)
            {
                BaseCommand getTekTransmittersCommand = new GetTekTransmittersAddrCommand(i);
                CommandQueue.EnqueueCommand(ref getTekTransmittersCommand);
                // A missing answer on either slot ends the read with MaxTimeOutGetTransmitters. If
                // slot 2 times out, the entry already added for slot 1 stays in the list.
                if (!getTekTransmittersCommand.IsResponseReceived)
                {
                    commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.MaxTimeOutGetTransmitters;
                    return commandSenderResponse;
                }
                string answer = getTekTransmittersCommand.Response;
                // An empty answer or the text UNAVAILABLE leaves that slot out without failing the
                // read.
                if (!String.IsNullOrEmpty(answer) && !answer.Equals("UNAVAILABLE"))
                {
                    // The address is lowercased before it is stored and before GetSourceName looks
                    // it up, so both use the same form whatever case the device sent.
                    answer = answer.ToLower();                    
                    SourceListManager.AddTekTransmitter(new SRSource()
                    {
                        SlotID = i,
                        BTAddress = answer,
                        Type = EnumSource.TRANSMITTER,
                        Name = SourceListManager.GetSourceName(EnumSource.TRANSMITTER, answer)
                    });
                }

            }
            return commandSenderResponse;            

        }


        /// <summary>
        /// The method checks that the protocol version is supported by the current application or not
        /// </summary>       
        /// <returns>response of the success or not with the reason</returns>
        public static CommandSenderResponse CheckSRProtocol()
        {
            // Compares only the major part of the device protocol, the text before the first dot,
            // first with ValidProtocol and then with MaxSupportedValidProtocol. Example with
            // ValidProtocol 2.4 and MaxSupportedValidProtocol 3.0: device 2.9 or 3.1 passes, while
            // 4.0 gives ProtocolMajorIsNotCompatible. The comparison is on text, so 02 and 2 do
            // not match.
            CommandSenderResponse commandSenderResponse = new CommandSenderResponse(EnumCommandSenderResponse.Success, EnumCommandError.NoError);
            BaseCommand getProtocol = new GetProtocolVersionCommand();
            String validProtocol,
                        protocol;
            //Enqueue it in the command queue
            CommandQueue.EnqueueCommand(ref getProtocol);

            if (getProtocol.IsResponseReceived)
            {
                if (getProtocol.ResponseErrorCode == EnumCommandError.NoError)
                {
                    // Split on a string without a dot returns the whole string as element 0, so a
                    // plain major number works here too.
                    validProtocol = AppInformation.ValidProtocol.Split(new char[] { '.' })[0];

                    protocol = string.Empty;

                    // A null stored protocol is compared as an empty string and takes the same
                    // mismatch path as any other unmatched major.
                    if (SRRepository.Information.Protocol != null)
                    {
                        protocol = SRRepository.Information.Protocol.Split(new char[] { '.' })[0];
                    }

                    if (!validProtocol.Equals(protocol))
                    {
                        String maxValidProtocol = AppInformation.MaxSupportedValidProtocol.Split(new char[] { '.' })[0];

                        if (!maxValidProtocol.Equals(protocol))
                        {
                            commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.ProtocolMajorIsNotCompatible;
                        }
                    }
                }
                else
                {
                    commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.SRError;
                    commandSenderResponse.cmdError = getProtocol.ResponseErrorCode;
                }  
            }
            else
            {
                commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.MaxTimeOutSRProtocol;
            }

            return commandSenderResponse;
        }

        /// <summary>
        /// With both sides paired, left and right register 4 are read in turn, and a timeout on
        /// either returns at once. Both answers must then agree on binaural fitting and smart
        /// pairing. With one side, only that answer's error state matters and no flags are
        /// compared.
        /// </summary>
        public static CommandSenderResponse ReadConfigRegister4()
        {
            CommandSenderResponse commandSenderResponse = new CommandSenderResponse(EnumCommandSenderResponse.Success, EnumCommandError.NoError);
          
            if (AppStatus.PairedHISide == EnumSide.Both)
            {
                BaseCommand getConfigRegister4LeftCommand = new GetConfigRegisterCommand(EnumSide.Left, EnumConfigRegisterNumber.Register4);
                BaseCommand getConfigRegister4RightCommand = new GetConfigRegisterCommand(EnumSide.Right, EnumConfigRegisterNumber.Register4);

                //Enqueue it in the command queue
                CommandQueue.EnqueueCommand(ref getConfigRegister4LeftCommand);
                if (!getConfigRegister4LeftCommand.IsResponseReceived)
                {
                    commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.MaxTimeOutGetConfigRegister;
                    return commandSenderResponse;
                }


                CommandQueue.EnqueueCommand(ref getConfigRegister4RightCommand);
                if (!getConfigRegister4RightCommand.IsResponseReceived)
                {
                    commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.MaxTimeOutGetConfigRegister;
                    return commandSenderResponse;
                }

                // A missing answer already returned above, so both IsResponseReceived tests hold
                // here and the two error codes decide.
                if (getConfigRegister4LeftCommand.IsResponseReceived
                    && getConfigRegister4LeftCommand.ResponseErrorCode == EnumCommandError.NoError
                    && getConfigRegister4RightCommand.IsResponseReceived
                    && getConfigRegister4RightCommand.ResponseErrorCode == EnumCommandError.NoError)
                {
                    // Binaural fitting is compared before smart pairing, so when both differ the
                    // result is DifferentBinFittingOnEachSide.
                    if (SRRepository.SRConfigLeft.IsBinaurallyFitted != SRRepository.SRConfigRight.IsBinaurallyFitted)
                    {
                        commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.DifferentBinFittingOnEachSide;
                    }
                    else if (SRRepository.SRConfigLeft.IsSmartPairingEnabled != SRRepository.SRConfigRight.IsSmartPairingEnabled)
                    {
                        commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.DifferentSmartPairingOnEachSide;
                    }
                    
                    return commandSenderResponse;
                }
                else if ((getConfigRegister4LeftCommand.IsResponseReceived && getConfigRegister4LeftCommand.ResponseErrorCode != EnumCommandError.NoError)
                    || (getConfigRegister4RightCommand.IsResponseReceived && getConfigRegister4RightCommand.ResponseErrorCode != EnumCommandError.NoError))
                {
                    commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.SRError;
                    // When both sides report an error, the left side's code is the one returned.
                    commandSenderResponse.cmdError = getConfigRegister4LeftCommand.ResponseErrorCode != EnumCommandError.NoError ? getConfigRegister4LeftCommand.ResponseErrorCode : getConfigRegister4RightCommand.ResponseErrorCode;
                    return commandSenderResponse;
                }
                
            }
            else
            {
                // Any PairedHISide other than Both is passed straight to the command as the target
                // side.
                BaseCommand getConfigRegister4Command = new GetConfigRegisterCommand(AppStatus.PairedHISide, EnumConfigRegisterNumber.Register4);
                CommandQueue.EnqueueCommand(ref getConfigRegister4Command);
                if (getConfigRegister4Command.IsResponseReceived)
                {
                    if (getConfigRegister4Command.ResponseErrorCode == EnumCommandError.NoError)
                    {
                        return commandSenderResponse;

                    }
                    else
                    {

                        commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.SRError;
                        commandSenderResponse.cmdError = getConfigRegister4Command.ResponseErrorCode;
                        return commandSenderResponse;
                    }

                }
                else
                {
                    commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.MaxTimeOutGetConfigRegister;
                    return commandSenderResponse;
                }

            }            

            return commandSenderResponse;
        }

        /// <summary>
        /// This method is used to check whether the command interface version supported by both application and device
        /// are similar or not
        /// Similar means Major version match.
        /// </summary>
        /// <returns>Returns true if both Major versions matches else false </returns>
        public static CommandSenderResponse CheckCommandInterfaceVersion()
        {
            // Probes the left side up to three times, then the right side up to three times only
            // if the left still failed. A side passes when its ack names that side and its stored
            // interface major equals the app's major, the text before the first dot of
            // validCommandInterfaceMajor. Example: 4.1 gives 4. The final status is that of the
            // last attempt.
            int iloop = 3;
            
            CommandSenderResponse commandSenderResponse = new CommandSenderResponse(EnumCommandSenderResponse.Success, EnumCommandError.NoError);

            BaseCommand getCommandInterfaceVersionCommandLeft = new RequestCommandInterfaceVersionCommand(EnumSide.Left);
            BaseCommand getCommandInterfaceVersionCommandRight = new RequestCommandInterfaceVersionCommand(EnumSide.Right);
            do
            {
                // iloop is logged before it is decremented, so the attempts log 3, 2 and 1.
                SoldafenTracer.Instance.Log(LogLevel.DEBUG, "Trying : " + iloop);
                iloop--;
            CommandQueue.EnqueueCommand(ref getCommandInterfaceVersionCommandLeft);
            // Any ack other than Left counts as HINotPaired and leads to another attempt while
            // tries remain.
            if (getCommandInterfaceVersionCommandLeft.Ack != EnumAnswerAck.Left)
            {
                commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.HINotPaired;
                
            }
            else
            {
                commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.Success;

                // Int32.Parse throws FormatException when the app's major text is not numeric.
                int localverMajor = System.Int32.Parse(AppInformation.validCommandInterfaceMajor.Split(new char[] { '.' })[0]);

                if (localverMajor != SRRepository.Information.InterfaceMajorVersionLeft)
                {
                    commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.VersionMajorIsNotValid;
                }                
            }
            } while (commandSenderResponse.cmdSenderResponse != EnumCommandSenderResponse.Success && iloop != 0);
            // The right side is probed only when the left failed; a left success returns without
            // querying the right.
            if (commandSenderResponse.cmdSenderResponse != EnumCommandSenderResponse.Success)
            {
                //Check command Interface version on Right ear
                iloop = 3;
                do
                {
                    iloop--;
                    CommandQueue.EnqueueCommand(ref getCommandInterfaceVersionCommandRight);
                    if (getCommandInterfaceVersionCommandRight.Ack != EnumAnswerAck.Right)
                    {
                        commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.HINotPaired;
                    }
                    else
                    {
                        commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.Success;

                        int localverMajor = System.Int32.Parse(AppInformation.validCommandInterfaceMajor.Split(new char[] { '.' })[0]);

                        if (localverMajor != SRRepository.Information.InterfaceMajorVersionRight)
                        {
                            commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.VersionMajorIsNotValid;
                        }
                    }
                } while (commandSenderResponse.cmdSenderResponse != EnumCommandSenderResponse.Success && iloop != 0);

            }
            return commandSenderResponse;
            
        }

        /// <summary>
        /// Reads register 2 of the paired side and applies the same major-version rule as
        /// ReadConfigRegisters to the configuration GetSRConfiguration returns.
        /// </summary>
        private static CommandSenderResponse ReadConfigRegister2PairedSide()
        {
            CommandSenderResponse commandSenderResponse = new CommandSenderResponse(EnumCommandSenderResponse.Success, EnumCommandError.NoError);
                BaseCommand getConfigRegisterCommand = new GetConfigRegisterCommand(AppStatus.PairedHISide, EnumConfigRegisterNumber.Register2);
                CommandQueue.EnqueueCommand(ref getConfigRegisterCommand);
                if (getConfigRegisterCommand.IsResponseReceived)
                {
                    if (getConfigRegisterCommand.ResponseErrorCode == EnumCommandError.NoError)
                    {
                        SRConfiguration sr_Config = SRRepository.GetSRConfiguration();

                        if (sr_Config.VersionMajor != AppInformation.ValidVersionMajor)
                        {
                            if (sr_Config.VersionMajor < AppInformation.ValidVersionMajor)
                            {
                                commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.VersionMajorIsLow;
                            }
                            else
                            {
                                if (sr_Config.VersionMajor != AppInformation.MaxSupportedVersionMajor)
                                {
                                    commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.VersionMajorIsNotValid;
                                }
                                
                            }

                        }

                        return commandSenderResponse;
                    }
                    else
                    {
                        commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.SRError;
                        commandSenderResponse.cmdError = getConfigRegisterCommand.ResponseErrorCode;
                        return commandSenderResponse;
                    }
                
                }
                else
                {
                    return commandSenderResponse;
                }
               
            
        }
        /// <summary>
        /// Reads register 2 left, then right. Both must carry the same VersionMajor, and only then
        /// is the left value checked against the app's valid and maximum supported majors.
        /// </summary>
        private static CommandSenderResponse ReadConfigRegister2BothSide()
        {            
            CommandSenderResponse commandSenderResponse = new CommandSenderResponse(EnumCommandSenderResponse.Success, EnumCommandError.NoError);
            BaseCommand getConfigRegisterCommandLeft = new GetConfigRegisterCommand(EnumSide.Left, EnumConfigRegisterNumber.Register2);
            BaseCommand getConfigRegisterCommandRight = new GetConfigRegisterCommand(EnumSide.Right, EnumConfigRegisterNumber.Register2);
            CommandQueue.EnqueueCommand(ref getConfigRegisterCommandLeft);
            if (getConfigRegisterCommandLeft.IsResponseReceived)
            {
                if ((getConfigRegisterCommandLeft.ResponseErrorCode != EnumCommandError.NoError))
                {
                    
                    commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.SRError;
                    commandSenderResponse.cmdError = getConfigRegisterCommandLeft.ResponseErrorCode;
                    return commandSenderResponse;
                }
            }
            else
            {
                return commandSenderResponse;
            }
                CommandQueue.EnqueueCommand(ref getConfigRegisterCommandRight);
                if (getConfigRegisterCommandRight.IsResponseReceived)
                {
                    if ((getConfigRegisterCommandRight.ResponseErrorCode != EnumCommandError.NoError))
                    {
                        
                        commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.SRError;
                        commandSenderResponse.cmdError = getConfigRegisterCommandRight.ResponseErrorCode;
                        return commandSenderResponse;
                    }
                }
                else
                {
                    return commandSenderResponse;
                }
                // A mismatch between the sides is reported before either value is compared with
                // the app's majors.
                if (SRRepository.SRConfigLeft.VersionMajor != SRRepository.SRConfigRight.VersionMajor)
                {
                    
                    commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.VersionMajorIsDifferentOnEachSide;
                    return commandSenderResponse;
                }
                else
                {
                    if (SRRepository.SRConfigLeft.VersionMajor != AppInformation.ValidVersionMajor)
                    {
                        if (SRRepository.SRConfigLeft.VersionMajor < AppInformation.ValidVersionMajor)
                        {
                            commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.VersionMajorIsLow;
                        }
                        else
                        {
                            if (SRRepository.SRConfigLeft.VersionMajor != AppInformation.MaxSupportedVersionMajor)
                            {
                                commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.VersionMajorIsNotValid;
                            }
                           
                        }
                      
                        return commandSenderResponse;
                    }
                    
                }

                return commandSenderResponse;                               
            
        }
        /// <summary>
        /// Checks the paired side's brand against the app. A Neutral app accepts only a device with
        /// NeutralBrandFlag set; any other app needs the device BrandCode, cast to EnumBrandCode,
        /// to equal AppBrandCode. A failed match gives HIAccessoryAuthenticationFail, and no answer
        /// gives MaxTimeOutGetConfigRegister.
        /// </summary>
        private static CommandSenderResponse ReadConfigRegister3PairedSide()
        {           
            CommandSenderResponse commandSenderResponse = new CommandSenderResponse(EnumCommandSenderResponse.Success, EnumCommandError.NoError);
            BaseCommand getConfigRegisterCommand = new GetConfigRegisterCommand(AppStatus.PairedHISide, EnumConfigRegisterNumber.Register3);
                CommandQueue.EnqueueCommand(ref getConfigRegisterCommand);
                if (getConfigRegisterCommand.IsResponseReceived)
                {
                    if (getConfigRegisterCommand.ResponseErrorCode == EnumCommandError.NoError)
                    {
                        SRConfiguration sr_Config = SRRepository.GetSRConfiguration();
                        if (AppInformation.AppBrandCode == EnumBrandCode.Neutral)
                        {
                            if (sr_Config.NeutralBrandFlag)
                            {
                                commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.Success;

                            }
                            else
                            {
                                commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.HIAccessoryAuthenticationFail;
                            }
                            return commandSenderResponse;
                        }
                        else
                        {
                            // The cast compares the raw BrandCode with the enum's numeric values,
                            // so a code with no enum member simply fails the match.
                            if (AppInformation.AppBrandCode == (EnumBrandCode)sr_Config.BrandCode)
                            {
                                commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.Success;
                                return commandSenderResponse;
                            }
                            else
                            {
                                commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.HIAccessoryAuthenticationFail;
                                 return commandSenderResponse;
                            } 
                        }


                    }
                    else
                    {
                        commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.SRError;
                        commandSenderResponse.cmdError = getConfigRegisterCommand.ResponseErrorCode;
                        return commandSenderResponse;
                    }
                
                    
                }
                else
                {
                    commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.MaxTimeOutGetConfigRegister;
                    return commandSenderResponse;
                }
               
            
            
        }
        /// <summary>
        /// Both sides must agree on BrandCode and on NeutralBrandFlag before the left side's values
        /// are judged by the same brand rule as the single-side read. Each kind of mismatch returns
        /// its own each-side code.
        /// </summary>
        private static CommandSenderResponse ReadConfigRegister3BothSide()
        {           
            CommandSenderResponse commandSenderResponse = new CommandSenderResponse(EnumCommandSenderResponse.Success, EnumCommandError.NoError);
            BaseCommand getConfigRegisterCommandLeft = new GetConfigRegisterCommand(EnumSide.Left, EnumConfigRegisterNumber.Register3);
            BaseCommand getConfigRegisterCommandRight = new GetConfigRegisterCommand(EnumSide.Right, EnumConfigRegisterNumber.Register3);
            CommandQueue.EnqueueCommand(ref getConfigRegisterCommandLeft);
            if (getConfigRegisterCommandLeft.IsResponseReceived)
            {
                if ((getConfigRegisterCommandLeft.ResponseErrorCode != EnumCommandError.NoError))
                {

                    commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.SRError;
                    commandSenderResponse.cmdError = getConfigRegisterCommandLeft.ResponseErrorCode;
                    return commandSenderResponse;
                }
            }
            else
            {
                commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.MaxTimeOutGetConfigRegister;
                return commandSenderResponse;
            }
            CommandQueue.EnqueueCommand(ref getConfigRegisterCommandRight);
            if (getConfigRegisterCommandRight.IsResponseReceived)
            {
                if ((getConfigRegisterCommandRight.ResponseErrorCode != EnumCommandError.NoError))
                {

                    commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.SRError;
                    commandSenderResponse.cmdError = getConfigRegisterCommandRight.ResponseErrorCode;
                    return commandSenderResponse;
                }
            }
            else
            {
                commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.MaxTimeOutGetConfigRegister;
                return commandSenderResponse;
            }
                // BrandCode equality is tested before NeutralBrandFlag equality, so when both
                // differ the result is HIBrandIsDifferentOnEachSide.
                if (SRRepository.SRConfigLeft.BrandCode != SRRepository.SRConfigRight.BrandCode)
                {
                    commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.HIBrandIsDifferentOnEachSide;
                   
                }
                else
                {
                    if (SRRepository.SRConfigLeft.NeutralBrandFlag != SRRepository.SRConfigRight.NeutralBrandFlag)
                    {
                        commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.NeutralBrandFlagIsDifferentOnEachSide;
                    }
                    else
                    {
                        if (AppInformation.AppBrandCode == EnumBrandCode.Neutral)
                        {
                            if (SRRepository.SRConfigLeft.NeutralBrandFlag)
                            {
                                commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.Success;

                            }
                            else
                            {
                                commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.HIAccessoryAuthenticationFail;
                            }
                            return commandSenderResponse;
                        }
                        else
                        {
                            if (AppInformation.AppBrandCode == (EnumBrandCode)SRRepository.SRConfigLeft.BrandCode)
                            {
                                commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.Success;
                                return commandSenderResponse;
                            }
                            else
                            {
                                commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.HIAccessoryAuthenticationFail;
                                return commandSenderResponse;
                            } 
                        }
                    }

                }

                return commandSenderResponse;
                
            
            
        }

        /// <summary>
        /// Uses the same routing as CheckHIAccessoryAuthentication. A binaural system paired only
        /// on Left or Right reads that side, any other paired-side value in a binaural system reads
        /// both, and a monaural system always reads the paired side.
        /// </summary>
        public static CommandSenderResponse ReadConfigRegister2()
        {
            if (AppStatus.HISystem == EnumHISystem.Binaural)
            {
                if (AppStatus.PairedHISide == EnumSide.Left || AppStatus.PairedHISide == EnumSide.Right)
                {
                    return ReadConfigRegister2PairedSide();
                }
                else
                {
                    return ReadConfigRegister2BothSide();
                }
            }
            else
            {
                return ReadConfigRegister2PairedSide();
            }
        }

        public static CommandSenderResponse ReadConfigRegister3()
        {
            // Reading register 3 and the accessory authentication are one operation here; the
            // result is CheckHIAccessoryAuthentication's.
            return CheckHIAccessoryAuthentication();

        }

        public static CommandSenderResponse CheckHIAccessoryAuthentication()
        {
            if (AppStatus.HISystem == EnumHISystem.Binaural)
            {
                if (AppStatus.PairedHISide == EnumSide.Left || AppStatus.PairedHISide == EnumSide.Right)
                {
                    return ReadConfigRegister3PairedSide();
                }
                else
                {
                    return ReadConfigRegister3BothSide();
                }
            }
            else
            {
                return ReadConfigRegister3PairedSide();
            }

        }

        public static CommandSenderResponse GetAllConfigRegisters()
        {
            // Binaural systems read both sides one after the other; monaural systems read a single
            // side.
            if (AppStatus.HISystem == EnumHISystem.Binaural)
            {
                return GetAllConfigRegistersBinaural();
            }
            else
            {
                return GetAllConfigRegistersMono();
            }
        }

        public static CommandSenderResponse GetAllConfigRegistersMono()
        {
            CommandSenderResponse commandSenderResponse = new CommandSenderResponse(EnumCommandSenderResponse.Success, EnumCommandError.NoError);
            int i = 5;
            Boolean isResponseReceived = false;
            // The answer is taken from the shared AnswerParser.GetAllConfigRegistersResponse
            // rather than from the command. Clearing it before sending means only text that
            // arrives after the request is tested.
            AnswerParser.GetAllConfigRegistersResponse = "";            
            EnumSide side;

            // Any paired side other than Left, Both or None included, reads the right side.
            if (AppStatus.PairedHISide == EnumSide.Left)
            {
                side = EnumSide.Left;
            }
            else
            {
                side = EnumSide.Right;
            }

            BaseCommand getConfigRegisterCommand = new GetAllConfigRegistersCommand(side);
            CommandQueue.EnqueueCommand(ref getConfigRegisterCommand);
            // Polls the shared buffer up to five times, resending the request after each miss. A
            // buffer counts as a full answer only when it is exactly 150 characters long and does
            // not contain CFREG. Example: i starts at 5, each miss costs about one second of
            // sleep, so with no answer the loop ends after five checks and about five seconds.
            while (i > 0 && !isResponseReceived)
            {
                i -= 1;
                if (AnswerParser.GetAllConfigRegistersResponse.Length == 150 && !AnswerParser.GetAllConfigRegistersResponse.Contains("CFREG"))
                {
                    SoldafenTracer.Instance.Log(LogLevel.DEBUG, AnswerParser.GetAllConfigRegistersResponse);
                    if (AppStatus.PairedHISide == EnumSide.Left)
                    {
                        // The raw string is kept per side in SRRepository; ReadConfigRegisters
                        // calls AnswerParser.ParseAllConfigRegisters right after this read
                        // succeeds.
                        SRRepository.SRConfigLeftString = AnswerParser.GetAllConfigRegistersResponse;
                    }
                    else
                    {
                        SRRepository.SRConfigRightString = AnswerParser.GetAllConfigRegistersResponse;
                    }
                    isResponseReceived = true;
                    break;

                }
                // Anything that arrived but failed the test is discarded before the next request,
                // so each check sees only what came after the latest send.
                AnswerParser.GetAllConfigRegistersResponse = "";
                Sleep(1000);
                CommandQueue.EnqueueCommand(ref getConfigRegisterCommand);

            }
            //No response from SR
            if (!isResponseReceived)
            {
                // No accepted answer after all checks is reported as
                // HIAccessoryAuthenticationFail, the same code a brand mismatch uses.
                commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.HIAccessoryAuthenticationFail;
            }            
            return commandSenderResponse;

        }

        public static CommandSenderResponse GetAllConfigRegistersBinaural()
        {
            // Uses the same polling as the single-side read, left first. The right side is
            // requested only after the left answer was accepted, and each side gets its own five
            // checks.
            CommandSenderResponse commandSenderResponse = new CommandSenderResponse(EnumCommandSenderResponse.Success, EnumCommandError.NoError);
            //Left
            int i = 5;
            Boolean isResponseReceived = false;
            AnswerParser.GetAllConfigRegistersResponse = "";
            BaseCommand getConfigRegisterCommand = new GetAllConfigRegistersCommand(EnumSide.Left);
            CommandQueue.EnqueueCommand(ref getConfigRegisterCommand);
            while (i > 0 && !isResponseReceived)
            {
                i -= 1;
                if (AnswerParser.GetAllConfigRegistersResponse.Length == 150 && !AnswerParser.GetAllConfigRegistersResponse.Contains("CFREG"))
                {
                    SoldafenTracer.Instance.Log(LogLevel.DEBUG, AnswerParser.GetAllConfigRegistersResponse);                    
                    SRRepository.SRConfigLeftString = AnswerParser.GetAllConfigRegistersResponse;
                    isResponseReceived = true;
                    break;

                }
                AnswerParser.GetAllConfigRegistersResponse = "";
                Sleep(1000);
                CommandQueue.EnqueueCommand(ref getConfigRegisterCommand);

            }
            //No response from SR
            if (!isResponseReceived)
            {
                commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.HIAccessoryAuthenticationFail;
                return commandSenderResponse;
            }
            //Right
            AnswerParser.GetAllConfigRegistersResponse = "";
            // The shared buffer was cleared just before this, so the accepted left answer still in
            // it cannot be taken for the right one.
            BaseCommand getConfigRegisterCommandRight = new GetAllConfigRegistersCommand(EnumSide.Right);
            CommandQueue.EnqueueCommand(ref getConfigRegisterCommandRight);
            i = 5;
            isResponseReceived = false;
            while (i > 0 && !isResponseReceived)
            {
                i -= 1;
                if (AnswerParser.GetAllConfigRegistersResponse.Length == 150 && !AnswerParser.GetAllConfigRegistersResponse.Contains("CFREG"))
                {
                    SoldafenTracer.Instance.Log(LogLevel.DEBUG, AnswerParser.GetAllConfigRegistersResponse);
                    SRRepository.SRConfigRightString = AnswerParser.GetAllConfigRegistersResponse;
                    isResponseReceived = true;
                    break;

                }
                Sleep(1000);
                AnswerParser.GetAllConfigRegistersResponse = "";
                CommandQueue.EnqueueCommand(ref getConfigRegisterCommandRight);

            }

            if (!isResponseReceived)
            {
                commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.HIAccessoryAuthenticationFail;
            }
            return commandSenderResponse;

        }

        public static CommandSenderResponse GetBatteryInfo()
        {
            // Sends a status register 3 request for both sides and then a battery status request,
            // and returns Success without examining either reply.
            CommandSenderResponse commandSenderResponse = new CommandSenderResponse(EnumCommandSenderResponse.Success, EnumCommandError.NoError);
            BaseCommand requestStatusDataFrameCommand = new RequestStatusDataFrameCommand(EnumSide.Both, EnumStatusRegisterNumber.Register3);
            CommandQueue.EnqueueCommand(ref requestStatusDataFrameCommand);
            BaseCommand getBatteryStatusCommand = new GetBatteryStatusCommand();
            CommandQueue.EnqueueCommand(ref getBatteryStatusCommand);
            return commandSenderResponse;
        }
        /// <summary>
        /// This method is used to check whether the device brand is supported by the current application or not
        /// </summary>
        /// <returns>if application brand matches with device brand return ture else false </returns>
        public static CommandSenderResponse CheckSRBrand()
        {           
            // The device vendor passes when it equals AppInformation.SRVendorCode or is Neutral,
            // so a neutral device is accepted here for any app. The register 3 brand rule in
            // CheckHIAccessoryAuthentication is a separate check.
            CommandSenderResponse commandSenderResponse = new CommandSenderResponse(EnumCommandSenderResponse.Success, EnumCommandError.NoError);

            BaseCommand getVendorCommand = new GetDeviceVendorCommand();
            CommandQueue.EnqueueCommand(ref getVendorCommand);
            if (getVendorCommand.IsResponseReceived)
            {
                if (getVendorCommand.ResponseErrorCode == EnumCommandError.NoError)
                {
                    if (SRRepository.Information.Vendor == AppInformation.SRVendorCode || SRRepository.Information.Vendor == EnumBrandCode.Neutral)
                    {
                        commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.Success;
                    }
                    else
                    {
                     
                        commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.WrongAppBrand;
                    }
                }
                else
                {
                    commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.SRError;
                    commandSenderResponse.cmdError = getVendorCommand.ResponseErrorCode;
                }
                
            }
            else
            {
                commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.MaxTimeOutVendor;
            }

            return commandSenderResponse;
        }

        /// <summary>
        /// This method is used to check whether the neck loop is plugged
        /// </summary>
        /// <returns>if no exception returns ture else false with exception message</returns>
        public static CommandSenderResponse CheckNeckLoop()
        {
            // The response error code is not consulted. Any received text other than exactly
            // UNPLUGGED is Success, and no answer gives MaxTimeOutLynrd.
            CommandSenderResponse commandSenderResponse = new CommandSenderResponse(EnumCommandSenderResponse.Success, EnumCommandError.NoError);
            string response = "";
            BaseCommand getLYRDPluggedStateCommand = new GetLYRDPluggedStateCommand();

            CommandQueue.EnqueueCommand(ref getLYRDPluggedStateCommand);
            if (getLYRDPluggedStateCommand.IsResponseReceived)
            {
                response = getLYRDPluggedStateCommand.Response;
                if (response.Equals("UNPLUGGED"))
                {
                    commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.NeckLoopUnplugged;
                }
            }
            else
            {
                commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.MaxTimeOutLynrd;
            }
          

            
            return commandSenderResponse;

            
            
        }


        /// <summary>
        /// This method is PAIR the SOLDAFEN and the HIs
        /// </summary>
        /// <returns>Returns true if pairing is success else false</returns>
        public static CommandSenderResponse CheckHIPairingStatus()
        {
            CommandSenderResponse commandSenderResponse = new CommandSenderResponse(EnumCommandSenderResponse.Success, EnumCommandError.NoError);


            // Polls up to the command's RetryCount times, sleeping one second after each round in
            // which AppStatus.PairedHISide is still None. Pairing is judged from that side value
            // rather than the response text. Example with RetryCount 3: None, None, Left ends
            // paired after about two seconds; None three times ends with HINotPaired after about
            // three.
            int localCheckingHIPairingStatusTimeOutInMillisecond = 1000;
            bool isPaired = false;
            BaseCommand getHIPairingStatusCommand = new GetHIPairingStatusCommand();
            int loop = getHIPairingStatusCommand.RetryCount;
            while (!isPaired && loop > 0)
            {
                CommandQueue.EnqueueCommand(ref getHIPairingStatusCommand);
                // PairedHISide is read right after each enqueue; the loop ends as soon as it holds
                // any side other than None.
                if (AppStatus.PairedHISide == EnumSide.None)
                {
                    loop -= 1;
                    Sleep(localCheckingHIPairingStatusTimeOutInMillisecond);
                }
                else
                {
                    isPaired = true;
                } 
                // The response test comes after the side test, so a round whose response did not
                // arrive returns MaxTimeOutPairing even if PairedHISide was already set.
                if (!getHIPairingStatusCommand.IsResponseReceived)
                {
                    commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.MaxTimeOutPairing;
                    return commandSenderResponse;
                }
            }

            if (AppStatus.PairedHISide == EnumSide.None)
            {
                commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.HINotPaired;
            }
            return commandSenderResponse;


        }

        /// <summary>
        /// This methods is used to find out whether there any change on HIs, In order to detect any change,
        /// SDK should be doing read and write operation so far no information, 
        /// hence we reached to the consensus that CRC value should get the changed values.
        /// Based on this Application should decide to read all the configuration registers.
        /// </summary>
        /// <returns>Returns true or false based on error detected</returns>
        
        private static CommandSenderResponse CheckCRCForBothSide()
        {
            // Both register 1 requests are sent before either result is examined. A changed left
            // CRC returns CRCHasChanged immediately, and a left timeout returns MaxTimeOutCRC
            // without looking at the right. An unchanged left CRC lets the right side decide.
            CommandSenderResponse commandSenderResponse = new CommandSenderResponse(EnumCommandSenderResponse.Success, EnumCommandError.NoError);

            BaseCommand getConfigRegisterCommandLeft = new GetConfigRegisterCommand(EnumSide.Left, EnumConfigRegisterNumber.Register1);
            BaseCommand getConfigRegisterCommandRight = new GetConfigRegisterCommand(EnumSide.Right, EnumConfigRegisterNumber.Register1);

            CommandQueue.EnqueueCommand(ref getConfigRegisterCommandLeft);
            CommandQueue.EnqueueCommand(ref getConfigRegisterCommandRight);
            if (getConfigRegisterCommandLeft.IsResponseReceived)
            {
                if (getConfigRegisterCommandLeft.ResponseErrorCode == EnumCommandError.NoError)
                {
                    SoldafenTracer.Instance.Log(LogLevel.DEBUG, "CRC L : " + SRRepository.SRConfigLeft.CRC + " " + SRRepository.SRConfigLeft.PreviousCRC);
                    if (SRRepository.SRConfigLeft.CRC != SRRepository.SRConfigLeft.PreviousCRC)
                    {
                        commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.CRCHasChanged;
                        //If CRC has changed left, no need to check CRC right will be checked after all registers have been read
                        return commandSenderResponse;
                    }
                }
        }
            else
            {
                commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.MaxTimeOutCRC;
                return commandSenderResponse;
            }

            if (getConfigRegisterCommandRight.IsResponseReceived)
            {
                if (getConfigRegisterCommandRight.ResponseErrorCode == EnumCommandError.NoError)
                {
                    SoldafenTracer.Instance.Log(LogLevel.DEBUG, "CRC R : " + SRRepository.SRConfigRight.CRC + " " + SRRepository.SRConfigRight.PreviousCRC);
                    // The right side's CRC comparison fixes the result once the left did not
                    // report a change.
                    if (SRRepository.SRConfigRight.CRC != SRRepository.SRConfigRight.PreviousCRC)
                    {
                        commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.CRCHasChanged;
                        
                    }
                    else
                    {
                        commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.CRCNoChange;
                    }
                    return commandSenderResponse;                    
                }
                else
                {
                    commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.SRError;
                    commandSenderResponse.cmdError = getConfigRegisterCommandRight.ResponseErrorCode;
                    return commandSenderResponse;
                }

                
            }
            else
            {
                commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.MaxTimeOutCRC;
                return commandSenderResponse;
            }

        }
        private static CommandSenderResponse CheckCRCForPairedSide()
        {
            // Reads register 1 of AppStatus.PairedHISide and compares CRC with PreviousCRC in the
            // configuration GetSRConfiguration returns.
            CommandSenderResponse commandSenderResponse = new CommandSenderResponse(EnumCommandSenderResponse.Success, EnumCommandError.NoError);

            BaseCommand getConfigRegisterCommand = new GetConfigRegisterCommand(AppStatus.PairedHISide, EnumConfigRegisterNumber.Register1);

            CommandQueue.EnqueueCommand(ref getConfigRegisterCommand);
            if (getConfigRegisterCommand.IsResponseReceived)
            {
                if (getConfigRegisterCommand.ResponseErrorCode == EnumCommandError.NoError)
                {
                    SRConfiguration sr_Config = SRRepository.GetSRConfiguration();

                    if (sr_Config.CRC != sr_Config.PreviousCRC)
                    {
                        commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.CRCHasChanged;
                    }
                    else
                    {
                        commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.CRCNoChange;
                    }

                    return commandSenderResponse;
                }
                else
                {
                    commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.SRError;
                    commandSenderResponse.cmdError = getConfigRegisterCommand.ResponseErrorCode;
                    return commandSenderResponse;
                }

                
            }
            else
            {
                commandSenderResponse.cmdSenderResponse = EnumCommandSenderResponse.MaxTimeOutCRC;
                return commandSenderResponse;
            }
        }

        public static CommandSenderResponse CheckCRC()
        {
            // Binaural systems compare both sides and monaural systems only the paired side.
            // ReadConfigRegisters retries either one on SRError or MaxTimeOutCRC.
            if (AppStatus.HISystem == EnumHISystem.Binaural)
            {
                return CheckCRCForBothSide();
            }
            else
            {
                return CheckCRCForPairedSide();
            }
        }

        private static bool SetARCPairingAddressMonaural(int address)
        {
            // The shared IsARCPairingDone flag is reset first, so an earlier pairing result cannot
            // carry over. It is true on return only when the ack names the paired side; with
            // PairedHISide neither Left nor Right it stays false.
            AppConfigurationManager.IsARCPairingDone = false;
            BaseCommand setARCPairingAddressCommand;
            // Callers pass a byte widened to int, so narrowing it back with the cast loses
            // nothing.
            setARCPairingAddressCommand = new SetARCPairingAddressCommand(AppStatus.PairedHISide, (byte)address);
            CommandQueue.EnqueueCommand(ref setARCPairingAddressCommand);
            if (AppStatus.PairedHISide == EnumSide.Left)
            {
                if (setARCPairingAddressCommand.Ack == EnumAnswerAck.Left)
                {
                    AppConfigurationManager.IsARCPairingDone = true;
                }
                else
                {
                    AppConfigurationManager.IsARCPairingDone = false;
                }
            }
            else if (AppStatus.PairedHISide == EnumSide.Right)
            {
                if (setARCPairingAddressCommand.Ack == EnumAnswerAck.Right)
                {
                    AppConfigurationManager.IsARCPairingDone = true;
                }
                else
                {
                    AppConfigurationManager.IsARCPairingDone = false;
                }
            }
            return AppConfigurationManager.IsARCPairingDone;
        }

        private static bool SetARCPairingAddressBinaural(int address)
        {
            // Sends the address to both sides at once, and an ack of Both marks pairing done.
            // BothLR leads to a follow-up command to the right side alone and BothRL to one for
            // the left side alone. Any other ack leaves the flag false.
            AppConfigurationManager.IsARCPairingDone = false;
            Boolean isAckForBothEarsReceived = false;
            BaseCommand setARCPairingAddressCommand;
            setARCPairingAddressCommand = new SetARCPairingAddressCommand(EnumSide.Both, (byte)address);
            CommandQueue.EnqueueCommand(ref setARCPairingAddressCommand);

            if (setARCPairingAddressCommand.Ack == EnumAnswerAck.Both)
            {
                AppConfigurationManager.IsARCPairingDone = true;
            }
            else if (setARCPairingAddressCommand.Ack == EnumAnswerAck.BothLR)
            {
                isAckForBothEarsReceived = true;
                // The follow-up targets a single side with the same address byte.
                setARCPairingAddressCommand = new SetARCPairingAddressCommand(EnumSide.Right, (byte)address);
                CommandQueue.EnqueueCommand(ref setARCPairingAddressCommand);
                if (setARCPairingAddressCommand.Ack == EnumAnswerAck.Right)
                {
                    AppConfigurationManager.IsARCPairingDone = true;
                }
                else
                {
                    AppConfigurationManager.IsARCPairingDone = false;
                }
            }
            else if (setARCPairingAddressCommand.Ack == EnumAnswerAck.BothRL)
            {
                isAckForBothEarsReceived = true;
                setARCPairingAddressCommand = new SetARCPairingAddressCommand(EnumSide.Left, (byte)address);
                CommandQueue.EnqueueCommand(ref setARCPairingAddressCommand);
                if (setARCPairingAddressCommand.Ack == EnumAnswerAck.Left)
                {
                    AppConfigurationManager.IsARCPairingDone = true;
                }
                else
                {
                    AppConfigurationManager.IsARCPairingDone = false;
                }
            }
            else
            {
                AppConfigurationManager.IsARCPairingDone = false;
                //currently no use case for setting up pairing address for one side and getting ack for "BothLR" or "BothRL"
            }

            if (isAckForBothEarsReceived)
            {
                AppConfigurationManager.IsARCPairingDone = true;
            }
            return AppConfigurationManager.IsARCPairingDone;
        }

        /// <summary>
        /// Although marked async, the body has no await, so it runs synchronously.
        /// Task.Delay(ms).Wait() blocks the calling thread for ms milliseconds, and the returned
        /// Task is already complete, so callers that ignore it still get the pause.
        /// </summary>
        public static async Task Sleep(int ms)
        {
            Task.Delay(ms).Wait();
        }
    }
}
