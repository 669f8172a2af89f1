/*
 * Stores one pairing-address byte per app brand in a key=value text file under a public
 * external-storage folder, keyed by ApplicationUtils.GetAppBrand(). Every query goes through
 * ParseFileContent, which reads the whole file via ReadFile and splits each line into a
 * dictionary. The getters then look up only the current brand's entry and convert it with
 * Convert.ToByte. SavePairingChannelID works in reverse: it loads the same dictionary, replaces
 * this brand's entry, makes sure the folder exists and rewrites the whole file, so entries for
 * other brands survive. _filePath is the shared state, and CreateExternalStorageDirectory resets
 * it just before each write.
 */
using System;
using System.Linq;
using SOLDAFEN.Core;
using System.IO;
using System.Collections.Generic;
using Android.OS;
using Common.Core;
using SOLDAFEN.AndroidApp.Managers;
using Android.Content;

namespace SOLDAFEN.AndroidApp
{
    class SharedPairingChannel : ISharedPairingChannel
    {
        // File  to be created in external storage - Settings
        public static readonly string SHARED_FILE_NAME = "Settings.txt";
        //Folder name used to create directory in external storage
        public const string SHARED_FOLDER_NAME = "Taltalin";

        /// <summary>
        /// Built at construction from the folder path, a slash and the file name; reads use this
        /// value until the first save replaces it with the file's absolute path.
        /// </summary>
        private string _filePath = Android.OS.Environment.GetExternalStoragePublicDirectory(SHARED_FOLDER_NAME) + "/" + SHARED_FILE_NAME;
        //Set permission check for save pairing to true
        public static bool _isPermissionCheckRequired = true;

        public SharedPairingChannel()
        { }

        /// <summary>
        /// Writes one "key=value" line per entry in the dictionary's enumeration order;
        /// File.WriteAllLines replaces whatever the file held.
        /// </summary>
        private void WriteToFile(Dictionary<string, string> dict)
        {
            ClearFileContents();
            var lines = (from kvp in dict
                         select kvp.Key + "=" + kvp.Value).ToArray();

            File.WriteAllLines(_filePath, lines);
        }
        /// <summary>
        /// This method will read a file into an array
        /// </summary>
        /// <returns></returns>
        private string[] ReadFile()
        {

            // Stays null when the file is missing or reading throws, and ParseFileContent treats
            // null the same as an empty file.
            string[] fileContents = null;
            try
            {
                if (FileExists())
                {
                    fileContents = File.ReadAllLines(_filePath);
                }
            }
            catch (System.Exception ex)
            {
                SoldafenTracer.Instance.Log(LogLevel.ERROR, "External Storage : Error writing " + _filePath + ex.Message);
            }
            return fileContents;
        }

        private bool ClearFileContents()
        {
            bool isCleared = true;
            try
            {
                File.WriteAllText(_filePath, String.Empty);
            }
            catch (Exception ex)
            {
                isCleared = false;
                SoldafenTracer.Instance.Log(LogLevel.ERROR, "External Storage : Error clearing " + _filePath + ex.Message);
            }

            return isCleared;
        }

        private bool FileExists()
        {
            return File.Exists(_filePath);
        }

        private Dictionary<string, string> ParseFileContent()
        {
            // Returns null, not an empty dictionary, when the file is missing, unreadable or has
            // no lines.
            Dictionary<string, string> fileContent = null;
            string[] fileLvlContent = ReadFile();

            if (fileLvlContent != null && fileLvlContent.Length > 0)
            {
                fileContent = new Dictionary<string, string>();
                foreach (string line in fileLvlContent)
                {
                    // Only the text before the second '=' is kept: "a=b=c" gives key "a" and value
                    // "b", a line with no '=' is skipped, and a repeated key keeps its last value.
                    string[] parts = line.Split('=');
                    if (parts.Length < 2)
                    {
                        continue;
                    }
                    fileContent[parts[0]] = parts[1];
                }
            }

            return fileContent;
        }

        private bool CreateExternalStorageDirectory()
        {
            bool dirCreated = true;
            Java.IO.File folder = Android.OS.Environment.GetExternalStoragePublicDirectory(SHARED_FOLDER_NAME);
            try
            {
                // Mkdirs runs only when the folder is missing; if it returns false the method
                // reports failure and SavePairingChannelID skips the write.
                if (!folder.Exists())
                {
                    dirCreated = folder.Mkdirs();
                }
                Java.IO.File settings = new Java.IO.File(folder, SHARED_FILE_NAME);
                // Updates the shared path as a side effect, so later reads and writes use the
                // absolute path.
                _filePath = settings.AbsolutePath;
            }
            catch (IOException ex)
            {
                dirCreated = false;
                SoldafenTracer.Instance.Log(LogLevel.ERROR, "External Storage : Unable to create " + folder + ex.Message);
            }
            return dirCreated;
        }

        // Method is used to set an existing Pairing Address for another application context
        public void SetExistingPairingChannel()
        {
            Dictionary<string, string> fileContent = new Dictionary<string, string>();
            fileContent = ParseFileContent();
            // Requires an entry for the current brand; if the conversion below fails, neither
            // IsPaired nor PairingAdress is changed.
            if (fileContent != null && fileContent.Count > 0 && fileContent.ContainsKey(ApplicationUtils.GetAppBrand()))
            {
                try
                {
                    // Convert.ToByte accepts "0" to "255"; "300" throws OverflowException and "x1"
                    // throws FormatException, and both are logged and swallowed.
                    byte pairingAddress = Convert.ToByte(fileContent[ApplicationUtils.GetAppBrand()]);
                    ARC.Core.ConfigurationManager.Instance.IsPaired = true;
                    ARC.Core.ConfigurationManager.Instance.PairingAdress = pairingAddress;
                }
                catch (InvalidCastException exception)
                {
                    SoldafenTracer.Instance.Log(LogLevel.ERROR,"Convert.ToByte : " + exception.Message);
                }
                catch (FormatException exception)
                {
                    SoldafenTracer.Instance.Log(LogLevel.ERROR,"Convert.ToByte : " + exception.Message);
                }
                catch (OverflowException exception)
                {
                    SoldafenTracer.Instance.Log(LogLevel.ERROR,"Convert.ToByte : " + exception.Message);
                }
            }
        }

        //Method to check if Pairing channel exists.
        public bool IsPairingChannelExists()
        {
            bool pairingChannelExists = false;
            var fileContent = ParseFileContent();
            // Checks only that the key is present; an entry that would not convert to a byte still
            // counts as existing.
            if (fileContent != null && fileContent.Count > 0 && fileContent.ContainsKey(ApplicationUtils.GetAppBrand()))
            {
                pairingChannelExists = true;
            }
            return pairingChannelExists;
        }

        //Method to check if Pairing channel changed.
        public bool IsPairingChannelChanged()
        {
            bool isPairingChannelChanged = false;
            var fileContent = ParseFileContent();
            byte externalPairingAdress = 0;
            if (fileContent != null && fileContent.Count > 0)
            {
                if (fileContent.ContainsKey(ApplicationUtils.GetAppBrand()))
                {
                    try
                    {
                        // A failed conversion leaves 0 here, which the check below reads as no
                        // stored address.
                        externalPairingAdress = Convert.ToByte(fileContent[ApplicationUtils.GetAppBrand()]);
                    }
                    catch (InvalidCastException exception)
                    {
                        SoldafenTracer.Instance.Log(LogLevel.ERROR,"Convert.ToByte : " + exception.Message);
                    }
                    catch (FormatException exception)
                    {
                        SoldafenTracer.Instance.Log(LogLevel.ERROR,"Convert.ToByte : " + exception.Message);
                    }
                    catch (OverflowException exception)
                    {
                        SoldafenTracer.Instance.Log(LogLevel.ERROR,"Convert.ToByte : " + exception.Message);
                    }
                }
                // 0 means no address is stored for this app, as SavePairingChannelID never writes 0.
                if (externalPairingAdress != 0 && externalPairingAdress != ARC.Core.ConfigurationManager.Instance.PairingAdress)
                {
                    // For example, a stored "12" against a configured address of 7 reports a
                    // change, while "12" against 12 does not.
                    isPairingChannelChanged = true;
                }
            }
            return isPairingChannelChanged;
        }

        //Method returns the Pairing channel ID.
        public byte GetPairingChannelID()
        {        
            var fileContent = ParseFileContent();
            // 0 is returned for a missing file, a missing brand entry and an unconvertible value
            // alike, so callers cannot tell these cases apart.
            byte externalPairingAdress = 0;
            if (fileContent != null && fileContent.Count > 0 && fileContent.ContainsKey(ApplicationUtils.GetAppBrand()))
            {
                try
                {
                    externalPairingAdress = Convert.ToByte(fileContent[ApplicationUtils.GetAppBrand()]);
                }
                catch (InvalidCastException exception)
                {
                    SoldafenTracer.Instance.Log(LogLevel.ERROR, "Convert.ToByte : " + exception.Message);
                }
                catch (FormatException exception)
                {
                    SoldafenTracer.Instance.Log(LogLevel.ERROR, "Convert.ToByte : " + exception.Message);
                }
                catch (OverflowException exception)
                {
                    SoldafenTracer.Instance.Log(LogLevel.ERROR, "Convert.ToByte : " + exception.Message);
                }
            }
            return externalPairingAdress;
        }

        /// <summary>
        /// This method saves the linkKey generated in the paired remote control in the external storage Settings.txt file
        /// </summary>
        /// <param name="pairingNumber">Linkkey</param>
        public void SavePairingChannelID(int pairingNumber)
        {
            // parameter activity will be null as proper Context does not exist in Portable Class library
            Context mcontext = SOLDAFENApp.ActivityContext;
            // Handle dynamic permission check for android api 23 and above
            if(_isPermissionCheckRequired && Build.VERSION.SdkInt >= BuildVersionCodes.M )
            {
                DynamicPermissionCheck dynamicPermissionCheck = DynamicPermissionCheck.GetInstance();
                // The cast throws InvalidCastException if the stored context is not an Activity.
                dynamicPermissionCheck.mContext = (Android.App.Activity)mcontext;
                dynamicPermissionCheck.isSavePairingAddress = true;
                dynamicPermissionCheck.InitiatePermissionCheck();
            }
            else
            {
                // Starts from the current file contents, or an empty dictionary when there are
                // none, so entries for other brands are kept.
                Dictionary<string, string> externalDictionary = ParseFileContent();

                if (externalDictionary == null)
                {
                    externalDictionary = new Dictionary<string, string>();
                }

                // add pairing address only if it is available in ConfigurationManager. This is to ensure that even if pairing is not triggered from SOLDAFEN, the
                // address would still be included in external storage for other apps to use.
                if (ARC.Core.ConfigurationManager.Instance.PairingAdress != 0)
                {
                    // Removing first keeps Dictionary.Add from throwing when this brand already
                    // has an entry.
                    externalDictionary.Remove(ApplicationUtils.GetAppBrand());
                    // The value written is pairingNumber, while the guard above tests the
                    // configured PairingAdress; a pairingNumber above 255 is stored as text, later
                    // fails Convert.ToByte, and the getters then return 0.
                    externalDictionary.Add(ApplicationUtils.GetAppBrand(), pairingNumber.ToString());
                    // When the folder cannot be created nothing is written, and any existing file
                    // stays as it was.
                    if (CreateExternalStorageDirectory())
                    {
                        WriteToFile(externalDictionary);
                    }
                }
            }

        }
    }
}
