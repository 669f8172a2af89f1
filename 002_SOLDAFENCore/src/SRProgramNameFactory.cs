/*
 * Maps a program label number to a display name, using one of two fixed label-to-text tables that
 * the static constructor builds once. GetProgramName picks the table by SOLDAFENDatabase.Brand on
 * each call, casts the integer to that table's enum type and looks it up, falling back to a fixed
 * unknown-program text. Only one brand uses the second table; every other brand reads the first,
 * including brands that have no branch of their own.
 */
using System;
using System.Collections.Generic;
using Common.Core;

namespace SOLDAFEN.Core
{
	public static class SRProgramNameFactory
	{
		/// <summary>
		/// Keyed by the first label enum; several keys show text that differs from the key name,
		/// such as Telecoil shown as Phone mT and MusicPlusHD shown as Music Enhancer.
		/// </summary>
		private static readonly Dictionary<EnumProgramNameLabelSiemens, string> defaultProgramNamesSiemens;
		/// <summary>
		/// Has most of the first table's labels but lacks Privacy, InductionLoop and InductionLoopT
		/// and adds EarProtection, so a label can have a name under one brand and none under the
		/// other.
		/// </summary>
		private static readonly Dictionary<EnumProgramNameLabelEvvidor, string> defaultProgramNamesEvvidor;
	
		static SRProgramNameFactory ()
		{
			// Both tables are filled here and not changed afterwards, since the fields are private
			// and readonly and no other member writes to them.
			defaultProgramNamesSiemens = new Dictionary<EnumProgramNameLabelSiemens, string> () {
				{ EnumProgramNameLabelSiemens.Universal, "Universal" },
				{ EnumProgramNameLabelSiemens.NoisyEnvironment, "Noisy Environment" },
				{ EnumProgramNameLabelSiemens.PhoneAcoustically, "Phone Acoustically" },
				{ EnumProgramNameLabelSiemens.Telecoil, "Phone mT" },
				{ EnumProgramNameLabelSiemens.BluetoothPhone, "Bluetooth Phone" },
				{ EnumProgramNameLabelSiemens.Music, "Music" },
				{ EnumProgramNameLabelSiemens.TV, "TV" },
				{ EnumProgramNameLabelSiemens.OutdoorSport, "Outdoor Sport" },
				{ EnumProgramNameLabelSiemens.Privacy, "Privacy" },
				{ EnumProgramNameLabelSiemens.Tinnitus, "Tinnitus" },
				{ EnumProgramNameLabelSiemens.InductionLoop, "Induction Loop mT" },
				{ EnumProgramNameLabelSiemens.AfternoonStroll, "Stroll" },
				{ EnumProgramNameLabelSiemens.StreamingAudio, "Streaming Audio" },
				{ EnumProgramNameLabelSiemens.EasyTekFM, "easyTek FM" },
				{ EnumProgramNameLabelSiemens.AudioInput, "Audio-input" },
				{ EnumProgramNameLabelSiemens.PhoneMT, "Phone MT" },
				{ EnumProgramNameLabelSiemens.PhoneT, "Phone T" },
				{ EnumProgramNameLabelSiemens.InductionLoopT, "Induction Loop T" },
				{ EnumProgramNameLabelSiemens.Dereverberation, "Dereverberation" },
				{ EnumProgramNameLabelSiemens.CrossPhone, "Cross Phone" },
				{ EnumProgramNameLabelSiemens.HomeListening, "Home Listening" },
				{ EnumProgramNameLabelSiemens.LiveListening, "Live Listening" },
				{ EnumProgramNameLabelSiemens.MakingMusic, "Making Music" },
				{ EnumProgramNameLabelSiemens.MusicPlusHD, "Music Enhancer" }
			};

			defaultProgramNamesEvvidor = new Dictionary<EnumProgramNameLabelEvvidor, string> () {
				{ EnumProgramNameLabelEvvidor.Universal, "Universal" },
				{ EnumProgramNameLabelEvvidor.NoisyEnvironment, "Noisy Environment" },
				{ EnumProgramNameLabelEvvidor.PhoneAcoustically, "Phone Acoustically" },
				{ EnumProgramNameLabelEvvidor.Telecoil, "Phone mT" },
				{ EnumProgramNameLabelEvvidor.BluetoothPhone, "Bluetooth Phone" },
				{ EnumProgramNameLabelEvvidor.Music, "Music" },
				{ EnumProgramNameLabelEvvidor.TV, "TV" },
				{ EnumProgramNameLabelEvvidor.OutdoorSport, "Outdoor Sport" },
				{ EnumProgramNameLabelEvvidor.Tinnitus, "Tinnitus" },
				{ EnumProgramNameLabelEvvidor.AfternoonStroll, "Stroll" },
				{ EnumProgramNameLabelEvvidor.StreamingAudio, "Streaming Audio" },
				{ EnumProgramNameLabelEvvidor.EasyTekFM, "easyTek FM" },
				{ EnumProgramNameLabelEvvidor.AudioInput, "Audio-input" },
				{ EnumProgramNameLabelEvvidor.PhoneMT, "Phone MT" },
				{ EnumProgramNameLabelEvvidor.PhoneT, "Phone T" },
				{ EnumProgramNameLabelEvvidor.Dereverberation, "Dereverberation" },
				{ EnumProgramNameLabelEvvidor.CrossPhone, "Cross Phone" },
				{ EnumProgramNameLabelEvvidor.HomeListening, "Home Listening" },
				{ EnumProgramNameLabelEvvidor.LiveListening, "Live Listening" },
				{ EnumProgramNameLabelEvvidor.MakingMusic, "Making Music" },
				{ EnumProgramNameLabelEvvidor.MusicPlusHD, "Music Enhancer" },
				{ EnumProgramNameLabelEvvidor.EarProtection, "Ear Protection" }
			};
		}

		/// <summary>
		/// The int is cast to the brand's enum. When no label matches, or the table is empty, the
		/// name is "Unknown Program".
		/// </summary>
		public static string GetProgramName (int programNameLabel)
		{
			// Setting the default here is not enough on its own, because TryGetValue overwrites
			// name with null when the key is absent.
			string name = "Unknown Program";
			// Brand is read on every call, so a brand change after startup affects later names
			// without rebuilding anything.
			if (SOLDAFENDatabase.Brand == EnumBrandCode.Siemens) {
				if (defaultProgramNamesSiemens.Count > 0) {
					// Casting an int to an enum does not fail in C#, even for values the enum does
					// not define; such values miss the lookup and leave name null.
					defaultProgramNamesSiemens.TryGetValue ((EnumProgramNameLabelSiemens)programNameLabel, out name);
				} else {
					SoldafenTracer.Instance.Log (LogLevel.VERBOSE, "Cannot found any program list for brand : " + AppInformation.AppBrandCode);
				}
			} else if (EnumBrandCode.Evvidor == SOLDAFENDatabase.Brand) {
				if (defaultProgramNamesEvvidor.Count > 0) {
					defaultProgramNamesEvvidor.TryGetValue ((EnumProgramNameLabelEvvidor)programNameLabel, out name);
				} else {
					SoldafenTracer.Instance.Log (LogLevel.VERBOSE, "Cannot found any program list for brand : " + AppInformation.AppBrandCode);
				}
			} else if (EnumBrandCode.SyleVo == SOLDAFENDatabase.Brand) {
				if (defaultProgramNamesSiemens.Count > 0) {
					defaultProgramNamesSiemens.TryGetValue ((EnumProgramNameLabelSiemens)programNameLabel, out name);
				} else {
					SoldafenTracer.Instance.Log (LogLevel.VERBOSE, "Cannot found any program list for brand : " + AppInformation.AppBrandCode);
				}
			} else {
				if (defaultProgramNamesSiemens.Count > 0) {
					defaultProgramNamesSiemens.TryGetValue ((EnumProgramNameLabelSiemens)programNameLabel, out name);
				} else {
					SoldafenTracer.Instance.Log (LogLevel.VERBOSE, "Cannot found any program list for brand : " + AppInformation.AppBrandCode);
				}
			}
			// Restores the fallback after a failed TryGetValue, so callers never receive null.
			return name ?? "Unknown Program";
		}
	}
}
