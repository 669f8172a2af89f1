/*
 * Tracks the audio sources a user can pick, using static lists: a demo list built once for the
 * brand read at first use, and, for fitting mode, a source list rebuilt from live device queries
 * plus a list of connected transmitters. AppStatus.AppMode decides on each call which of these a
 * method reads or changes. Names and records come from SOLDAFENDatabase, with SRSourceNameFactory
 * giving defaults when no record exists. Rename and remove operations update both the database and
 * the in-memory lists.
 */
using System;
using System.Collections.Generic;


namespace SOLDAFEN.Core
{
	public class SourceListManager
	{
		private static IList<SRSource> sourceList;		
		/// <summary>
		/// Transmitters connected in fitting mode; null until AddTekTransmitter or
		/// GetEmptyTekTransmitterSlot creates it.
		/// </summary>
		private static IList<SRSource> tekTransmitters;
		private static IList<SRSource> demoSourceList;
		/// <summary>
		/// The brand is read once here, so the demo list reflects the brand at first use of the
		/// class; a later brand change needs an explicit call to one of the Create methods.
		/// </summary>
		static SourceListManager ()
		{
			if (demoSourceList == null) {
				if (SOLDAFENDatabase.Brand == EnumBrandCode.Siemens) {
					CreateDemoSourcesList ();
				} else if (EnumBrandCode.Evvidor == SOLDAFENDatabase.Brand) {
					CreateEvvidorDemoSourcesList ();
				} else {
					CreateDemoSourcesList ();					
				}
			}
		}

		/// <summary>
		/// A stored record for the type wins, keeping any name the user saved; otherwise a new,
		/// unsaved source is made with the factory's default name.
		/// </summary>
		private static SRSource GetNewSource (EnumSource type)
		{
			SRSource srs = SOLDAFENDatabase.Instance.GetSRSource (type);
			if (srs != null) {
				return srs;
			}
			string name = SRSourceNameFactory.GetSourceName (type);
			return new SRSource (name, type);
		}

		public static void  CreateDemoSourcesList ()
		{			
			demoSourceList = new List<SRSource> ();
			demoSourceList.Add (GetNewSource (EnumSource.MLX));
			demoSourceList.Add (GetNewSource (EnumSource.LINE));
			demoSourceList.Add (GetNewSource (EnumSource.TELECOIL));
			// Transmitters are built directly with fixed IDs and addresses, so no database lookup
			// is made for them.
			SRSource tr1 = new SRSource ();
			tr1.ID = 1;
			tr1.Type = EnumSource.TRANSMITTER;
			// This brand gets literal names; every other brand gets the factory's transmitter name
			// followed by the number.
			if (EnumBrandCode.SyleVo == SOLDAFENDatabase.Brand) {
				tr1.Name = "Bluetooth Transmitter 1";
			} else {
				tr1.Name = SRSourceNameFactory.GetSourceName (EnumSource.TRANSMITTER) + " 1";
			}

			tr1.BTAddress = "000000000001";
			demoSourceList.Add (tr1);
			SRSource tr2 = new SRSource ();
			tr2.ID = 2;
			tr2.Type = EnumSource.TRANSMITTER;
			if (EnumBrandCode.SyleVo == SOLDAFENDatabase.Brand) {
				tr2.Name = "Bluetooth Transmitter 2";
			} else {
				tr2.Name = SRSourceNameFactory.GetSourceName (EnumSource.TRANSMITTER) + " 2";
			}

		
			tr2.BTAddress = "000000000002";
			demoSourceList.Add (tr2);
		}

		/// <summary>
		/// The Evvidor demo offers only the music player and two transmitters, with no line, MLX
		/// or telecoil.
		/// </summary>
		public static void CreateEvvidorDemoSourcesList ()
		{
			demoSourceList = new List<SRSource> ();
			demoSourceList.Add (GetNewSource (EnumSource.A2DP));
			SRSource tr1 = new SRSource ();
			tr1.ID = 1;
			tr1.Type = EnumSource.TRANSMITTER;
			tr1.Name = SRSourceNameFactory.GetSourceName (EnumSource.TRANSMITTER) + " 1";
			tr1.BTAddress = "000000000001";
			demoSourceList.Add (tr1);
			SRSource tr2 = new SRSource ();
			tr2.ID = 2;
			tr2.Type = EnumSource.TRANSMITTER;
			tr2.Name = SRSourceNameFactory.GetSourceName (EnumSource.TRANSMITTER) + " 2";
			tr2.BTAddress = "000000000002";
			demoSourceList.Add (tr2);
		}

		public static IList<SRSource> GetAvailableSources ()
		{
			// Fitting mode rebuilds the list on every call, sending three device commands each
			// time; demo mode returns the shared demo list, so a caller that changes it changes
			// the demo state.
			if (AppStatus.AppMode == ApplicationMode.FittingMode) {
				CheckSources ();
				return sourceList;
			} else {			
				return demoSourceList;
			}
		}

		private static bool IsSourceExist (IList<SRSource> sourcelist, EnumSource sourcetype)
		{
			foreach (SRSource sr in sourcelist) {
				if (sr.Type == sourcetype) {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// A null address on either side never matches, so a transmitter without an address is
		/// always treated as absent.
		/// </summary>
		private static bool IsTTExist (IList<SRSource> sourcelist, string btaddress)
		{
			foreach (SRSource sr in sourcelist) {
				if (btaddress != null && sr.BTAddress != null && sr.BTAddress.Equals (btaddress)) {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Takes the text after the first comma, or the whole string when there is no comma because
		/// IndexOf returns -1, and accepts it only if it is exactly 12 characters long. For
		/// example, "x,ABCDEF012345" gives a 12-character tail and true, while "x," leaves an empty
		/// tail and false.
		/// </summary>
		public static bool IsTransmitterAddress (string response)
		{ 			           
			string addr = "";
			if (!string.IsNullOrEmpty (response)) {
				addr = response.Substring (response.IndexOf (",") + 1);
				if (!string.IsNullOrEmpty (addr)) {
					if (addr.Length == 12) {						
						return true;
					}
					return false;
				} else {
					return false;	
				}
			} else {
				return false;
			}
		}

		private static void CheckSources ()
		{
			// A new list each call, so sources the device no longer reports drop out.
			sourceList = new List<SRSource> ();		
			if (IsLinePlugged () && !IsSourceExist (sourceList, EnumSource.LINE)) {
				//Check Plugged in Line
				sourceList.Add (GetNewSource (EnumSource.LINE));
			}
			if (IsMLXPlugged () && !IsSourceExist (sourceList, EnumSource.MLX)) {
				//Check Plugged in MLX
				sourceList.Add (GetNewSource (EnumSource.MLX));
			}
			if (IsMusicPlayerActive () && !IsSourceExist (sourceList, EnumSource.A2DP)) {
				//Check Music player is play. A2DP format				
				sourceList.Add (GetNewSource (EnumSource.A2DP));
			}
			// Non-transmitter names are refreshed through GetSourceName, which looks up the source
			// by address if it has one and by type otherwise.
			foreach (SRSource sr in sourceList) {
				if (sr.Type != EnumSource.TRANSMITTER) {
					//Get the title from database if found
					sr.Name = GetSourceName (sr.Type, sr.BTAddress);
				} 
			}
			// Connected transmitters are appended last, skipping any whose address already appears
			// in the list.
			if (tekTransmitters != null) {
				foreach (SRSource sr in tekTransmitters) {
					if (!IsTTExist (sourceList, sr.BTAddress)) {
						sourceList.Add (sr);
					}
				}
			}
		}

		/// <summary>
		/// Only the exact response PLUGGED counts; any other value, including null, gives false.
		/// The command is passed by ref, so Response is read from whatever object EnqueueCommand
		/// leaves in cmd.
		/// </summary>
		private static bool  IsLinePlugged ()
		{			
			BaseCommand cmd = new GetLINEPluggedStateCommand ();
			CommandQueue.EnqueueCommand (ref cmd);
			if (cmd.Response == "PLUGGED") {
				return true;
			}
			return false;
		}

		private static bool  IsMLXPlugged ()
		{			
			BaseCommand cmd = new GetMLXPluggedStateCommand ();
			CommandQueue.EnqueueCommand (ref cmd);
			if (cmd.Response == "PLUGGED") {
				return true;
			}
			return false;
		}

		private static bool  IsMusicPlayerActive ()
		{			
			BaseCommand cmd = new GetAudioSourceCommand ();
			CommandQueue.EnqueueCommand (ref cmd);	
			if (cmd.Response == "A2DP") {
				return true;
			}
			return false;
		}

		/// <summary>
		/// In fitting mode a transmitter unknown to the database gets its slot number appended to
		/// its name and is saved, while a known one takes the stored name and ID. In demo mode an
		/// entry that IndexOf finds gets its name and address overwritten; otherwise the
		/// transmitter is appended.
		/// </summary>
		public static void AddTekTransmitter (SRSource transmitter)
		{
			if (tekTransmitters == null) {
				tekTransmitters = new List<SRSource> ();
			}
			if (AppStatus.AppMode == ApplicationMode.FittingMode) {
				SRSource dbSRSource = SOLDAFENDatabase.Instance.GetSRSource (transmitter.BTAddress);
				if (dbSRSource == null) {
					transmitter.Name = transmitter.Name + " " + transmitter.SlotID;
					//Save Instane Name and address
					SOLDAFENDatabase.Instance.SaveSRSource (transmitter);
				} else {
					transmitter.Name = dbSRSource.Name;	
					transmitter.ID = dbSRSource.ID;
				}			
				tekTransmitters.Add (transmitter);
			} else {
				int index = demoSourceList.IndexOf (transmitter);
				if (index == -1) {
					demoSourceList.Add (transmitter);
				} else {
					demoSourceList [index].Name = transmitter.Name;
					demoSourceList [index].BTAddress = transmitter.BTAddress;
				}
			}
		}


		/// <summary>
		/// Only the first in-memory transmitter with the address is removed, and the loop stops at
		/// once because the list has just changed. The database record is deleted even when no
		/// in-memory entry matched.
		/// </summary>
		public static void RemoveTekTransmitter (string btAddr)
		{
			if (AppStatus.AppMode == ApplicationMode.FittingMode) {
				for (int i = 0; i < tekTransmitters.Count; i++) {
					SRSource sr = tekTransmitters [i];
					if (sr.BTAddress.Equals (btAddr)) {
						tekTransmitters.Remove (sr);
						break;	
					}
				}
				SRSource dbSRSource = SOLDAFENDatabase.Instance.GetSRSource (btAddr);
				if (dbSRSource != null) {
					SOLDAFENDatabase.Instance.DeleteSRSource (dbSRSource.ID);
				}
			} else if (AppStatus.AppMode == ApplicationMode.DemoMode) {
				// Iterates a separate list built by GetDemoTransmitters, so removing from
				// demoSourceList does not disturb the enumeration.
				IList<SRSource> tt = GetDemoTransmitters ();
				foreach (SRSource sr in tt) {
					if (sr.BTAddress.Equals (btAddr)) {
						demoSourceList.Remove (sr);	
						break;
					}
				}
			}
		}

		private static IList<SRSource> GetDemoTransmitters ()
		{
			IList<SRSource> transmitters = new List<SRSource> ();
			foreach (SRSource sr in demoSourceList) {
				if (sr.Type == EnumSource.TRANSMITTER) {
					transmitters.Add (sr);
				}
			}
			return transmitters;
		}

		/**
	     * Return all connected transmitter list
		 */
		public static IList<SRSource> GetTekTransmitters ()
		{		
			if (AppStatus.AppMode == ApplicationMode.FittingMode) {
				return tekTransmitters;
			} else {
				return GetDemoTransmitters ();
			}
		}

		/// <summary>
		/// Demo mode returns the transmitter count plus one, for example 3 when two demo
		/// transmitters exist. Fitting mode returns the lowest slot from 1 to 5 not used by a
		/// connected transmitter, for example 3 when slots 1, 2 and 4 are taken, and 0 when all
		/// five are in use.
		/// </summary>
		public static int GetEmptyTekTransmitterSlot ()
		{
			if (AppStatus.AppMode == ApplicationMode.DemoMode) {
				return (GetDemoTransmitterCount () + 1);
			} else {
				if (tekTransmitters == null) {
					tekTransmitters = new List<SRSource> ();
					return 1;
				}
				int slotid = 0;
				//Get the empty Transmitter slot Name
				for (int i = 1; i < 6; i++) {
					bool isFree = true;
					foreach (SRSource tr in tekTransmitters) {
						if (tr.SlotID == i) {
							isFree = false;	
						}
					}
					if (isFree) {
						slotid = i;
						break;
					}
				}
				return slotid;
			}
		}

		/// <summary>
		/// Clears only the fitting-mode lists; the demo list keeps its entries.
		/// </summary>
		public static void RemoveAllSources ()
		{
			//Remove all sources
			if (sourceList != null) {
				sourceList.Clear ();
			}
			if (tekTransmitters != null) {
				tekTransmitters.Clear ();
			}
		}

		private static int GetDemoTransmitterCount ()
		{
			int cnt = 0;
			if (demoSourceList == null) {
				return 0;
			}
			foreach (SRSource sr in demoSourceList) {
				if (sr.Type == EnumSource.TRANSMITTER) {
					cnt++;	
				}
			}
			return cnt;
		}

		/// <summary>
		/// In fitting mode the lookup is tried by address, then by the same address in upper case;
		/// the lookup by type runs only when no address was given. If no record is found, the
		/// factory default is used.
		/// </summary>
		public static string GetSourceName (EnumSource type, string addr = "")
		{
			string name = "";
			if (AppStatus.AppMode == ApplicationMode.DemoMode) {
				//In demo, we have only one source
				name = SRSourceNameFactory.GetSourceName (type);	
			} else {
				SRSource srsource;	
				if (!string.IsNullOrEmpty (addr)) {
					//First, Find Instance with BTAddress
					srsource = SOLDAFENDatabase.Instance.GetSRSource (addr);
					if (srsource == null) {
						//Find Transmitter Instance name with uppercase to acccommodate tek address
						srsource = SOLDAFENDatabase.Instance.GetSRSource (addr.ToUpper ());
					}
				} else {
					srsource = SOLDAFENDatabase.Instance.GetSRSource (type);
				}
				if (srsource == null) {
					name = SRSourceNameFactory.GetSourceName (type);
				} else {
					name = srsource.Name;	
				}
			}
			return name;
		}

		/// <summary>
		/// Returns the text after the first comma, or the whole string when there is no comma;
		/// response must not be null, since Substring is called on it directly.
		/// </summary>
		public static string GetSourceAddr (string response)
		{
			return response.Substring (response.IndexOf (",") + 1);
		}

		/*
	     * Get Source type from Source Read Output
		 */
		public static EnumSource GetSourceType (string source)
		{
			// The fixed source strings are checked first, so a response equal to one of them is
			// never treated as a transmitter; anything else is a transmitter only if
			// IsTransmitterAddress accepts it, and otherwise NONE.
			if (!string.IsNullOrEmpty (source)) {
				if (source.Equals (CoreConstants.SOURCE_LINE)) {
					return EnumSource.LINE;
				} else if (source.Equals (CoreConstants.SOURCE_MLX)) {
					return EnumSource.MLX;
				} else if (source.Equals (CoreConstants.SOURCE_A2DP)) {
					return EnumSource.A2DP;
				} else if (source.Equals (CoreConstants.SOURCE_TELECOIL)) {
					return EnumSource.TELECOIL;
				} else if (IsTransmitterAddress (source)) {
					return EnumSource.TRANSMITTER;
				} else {
					return EnumSource.NONE;
				}
			} else {
				return EnumSource.NONE;
			}
		}

		/// <summary>
		/// For a transmitter the database result is returned as it is, with nothing created or
		/// saved; for any other type a missing record is created with the default name, and the
		/// record is saved on every call.
		/// </summary>
		public static SRSource GetSource (EnumSource type, string addr = "")
		{
			if (type == EnumSource.TRANSMITTER) {
				return SOLDAFENDatabase.Instance.GetSRSource (addr);
			} else {
				SRSource srsource = SOLDAFENDatabase.Instance.GetSRSource (type);
				if (srsource == null) {
					srsource = new SRSource (SRSourceNameFactory.GetSourceName (type), type);	
				}
				SOLDAFENDatabase.Instance.SaveSRSource (srsource);
				return srsource;
			}
		}

		/// <summary>
		/// A transmitter record is found or created by address, renamed and saved, and the new name
		/// is then copied to in-memory transmitters with that address; other types are matched by
		/// type only.
		/// </summary>
		public static void SaveSource (EnumSource type, string newName, string addr = "")
		{
			if (type == EnumSource.TRANSMITTER) {
				//First, Find Instance with BTAddress
				SRSource srsource = SOLDAFENDatabase.Instance.GetSRSource (addr);
				if (srsource == null) {
					srsource = new SRSource (newName, type);
				}
				srsource.Name = newName;
				srsource.BTAddress = addr;					
				SOLDAFENDatabase.Instance.SaveSRSource (srsource);
				//Update Name in Transmitter collection also
				UpdateTekTransmitterInList (srsource);
			} else {
				SRSource srsource = SOLDAFENDatabase.Instance.GetSRSource (type);
				if (srsource == null) {
					srsource = new SRSource (newName, type);
				}
				srsource.Name = newName;
				SOLDAFENDatabase.Instance.SaveSRSource (srsource);
			}
		}

		private static void  UpdateTekTransmitterInList (SRSource updatedTR)
		{
			// GetTekTransmitters can return null in fitting mode before any transmitter was added,
			// so an empty list is used instead; every entry with the address is renamed, not only
			// the first.
			foreach (SRSource sr in GetTekTransmitters () ?? new List<SRSource> ()) {
				if (sr.BTAddress.Equals (updatedTR.BTAddress)) {
					sr.Name = updatedTR.Name;
				}
			}
		}
	}
}
