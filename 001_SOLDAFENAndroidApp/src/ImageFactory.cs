/*
 * Turns connection, battery, zoom, source and program values into Android drawable resource ids
 * for the app's screens. Connection, battery, zoom and source values go through switch statements.
 * Program labels go through four static dictionaries, chosen first by SOLDAFENDatabase.Brand and
 * then by whether the icon is for a list row or the home screen. The class changes no state, but
 * the program lookups read the brand on every call, so a brand change affects the next lookup. The
 * mapping methods fall back to 0 when no case or key matches, and callers receive that 0
 * unchanged.
 */
using Common.Core;
using SOLDAFEN.Core;
using System.Collections.Generic;

namespace SOLDAFEN.AndroidApp
{
    public static class ImageFactory
    {
        /// <summary>
        /// Icons for program list rows when the brand uses the Siemens label set.
        /// </summary>
        private static readonly Dictionary<EnumProgramNameLabelSiemens, int> defaultProgramIconsSiemens = new Dictionary<EnumProgramNameLabelSiemens, int>() 
        {
            {EnumProgramNameLabelSiemens.Normal, Resource.Drawable.u_favprogram},
            {EnumProgramNameLabelSiemens.NoisyAmbience, Resource.Drawable.u_favloud},
            {EnumProgramNameLabelSiemens.MobilePhoneAcoustic, Resource.Drawable.u_favtelephone_acoustic},
            {EnumProgramNameLabelSiemens.PhoneMicConnected, Resource.Drawable.u_favtelephone},
            {EnumProgramNameLabelSiemens.PhoneBtConnected, Resource.Drawable.u_favbt_phone},
            {EnumProgramNameLabelSiemens.MediaPlayer, Resource.Drawable.u_favbt_mp},
            {EnumProgramNameLabelSiemens.Tv, Resource.Drawable.u_favtelevision},
            {EnumProgramNameLabelSiemens.Outdoor, Resource.Drawable.u_favoutdoor},
            {EnumProgramNameLabelSiemens.Privacy, Resource.Drawable.u_favsecret},
            {EnumProgramNameLabelSiemens.TinnitusSound, Resource.Drawable.u_favtinnitus},
            {EnumProgramNameLabelSiemens.TelecoilRight, Resource.Drawable.Programmliste_program_list_induction},
            {EnumProgramNameLabelSiemens.StreamAudio, Resource.Drawable.Programmliste_program_list_stroll},
            {EnumProgramNameLabelSiemens.Bluetooth, Resource.Drawable.Programmliste_program_list_streaming_audio},
            {EnumProgramNameLabelSiemens.HifiLineIn, Resource.Drawable.u_hifi_linein},
            {EnumProgramNameLabelSiemens.TelFm, Resource.Drawable.Programmliste_program_list_audio_input},
            {EnumProgramNameLabelSiemens.PhoneTelecoilLeft, Resource.Drawable.u_favtelephone},
            {EnumProgramNameLabelSiemens.PhoneTelecoilRight, Resource.Drawable.u_favtelephone},
            {EnumProgramNameLabelSiemens.TelecoilLeft, Resource.Drawable.Programmliste_program_list_induction},
            {EnumProgramNameLabelSiemens.FmReceiver, Resource.Drawable.Programmliste_program_list_dereverberation},
            {EnumProgramNameLabelSiemens.Zoom360, Resource.Drawable.Programmliste_program_list_crossphone},
            {EnumProgramNameLabelSiemens.AudioStreamAc, Resource.Drawable.Programmliste_program_list_homelistening},
            {EnumProgramNameLabelSiemens.HearTinnitus, Resource.Drawable.Programmliste_program_list_livelistening},
            {EnumProgramNameLabelSiemens.EarProtection, Resource.Drawable.Programmliste_program_list_makingmusic},
            {EnumProgramNameLabelSiemens.PersonalMusicIpod, Resource.Drawable.u_favbt_mp},
        };

        /// <summary>
        /// Icons for program list rows when the brand uses the Evvidor label set. The label enum
        /// differs from the Siemens one, so the same numeric label can map to a different icon
        /// here. For example, TelecoilRight shows the telephone icon here but the induction loop icon
        /// in the Siemens table.
        /// </summary>
        private static readonly Dictionary<EnumProgramNameLabelEvvidor, int> defaultProgramIconsEvvidor = new Dictionary<EnumProgramNameLabelEvvidor, int>() 
        {
            {EnumProgramNameLabelEvvidor.Normal, Resource.Drawable.u_favprogram},
            {EnumProgramNameLabelEvvidor.NoisyAmbience, Resource.Drawable.u_favloud},
            {EnumProgramNameLabelEvvidor.MobilePhoneAcoustic, Resource.Drawable.u_favtelephone_acoustic},
            {EnumProgramNameLabelEvvidor.TelecoilRight, Resource.Drawable.u_favtelephone},
            {EnumProgramNameLabelEvvidor.PhoneBtConnected, Resource.Drawable.u_favbt_phone},
            {EnumProgramNameLabelEvvidor.MediaPlayer, Resource.Drawable.u_favbt_mp},
            {EnumProgramNameLabelEvvidor.Tv, Resource.Drawable.u_favtelevision},
            {EnumProgramNameLabelEvvidor.Outdoor, Resource.Drawable.u_favoutdoor},
            {EnumProgramNameLabelEvvidor.HearTinnitus, Resource.Drawable.u_favtinnitus},
            {EnumProgramNameLabelEvvidor.StreamAudio, Resource.Drawable.Programmliste_program_list_stroll},
            {EnumProgramNameLabelEvvidor.Bluetooth, Resource.Drawable.Programmliste_program_list_streaming_audio},
            {EnumProgramNameLabelEvvidor.HifiLineIn, Resource.Drawable.u_hifi_linein},
            {EnumProgramNameLabelEvvidor.TelFm, Resource.Drawable.Programmliste_program_list_audio_input},
            {EnumProgramNameLabelEvvidor.PhoneTelecoilLeft, Resource.Drawable.u_favtelephone},
            {EnumProgramNameLabelEvvidor.PhoneTelecoilRight, Resource.Drawable.u_favtelephone},
            {EnumProgramNameLabelEvvidor.FmReceiver, Resource.Drawable.Programmliste_program_list_dereverberation},
            {EnumProgramNameLabelEvvidor.Zoom360, Resource.Drawable.Programmliste_program_list_crossphone},
            {EnumProgramNameLabelEvvidor.AudioStreamAc, Resource.Drawable.Programmliste_program_list_homelistening},
            {EnumProgramNameLabelEvvidor.TinnitusSound, Resource.Drawable.Programmliste_program_list_livelistening},
            {EnumProgramNameLabelEvvidor.EarProtection, Resource.Drawable.Programmliste_program_list_makingmusic},
            {EnumProgramNameLabelEvvidor.PersonalMusicIpod, Resource.Drawable.Programmliste_program_list_homelistening},
            {EnumProgramNameLabelEvvidor.Privacy, Resource.Drawable.u_favloud},
        };

        /// <summary>
        /// Home screen counterpart of defaultProgramIconsSiemens with the same 24 keys, pointing at
        /// the home screen drawables. PhoneMicConnected, PhoneTelecoilLeft and PhoneTelecoilRight
        /// all share u_telecoil, and MediaPlayer and PersonalMusicIpod share u_mp_player. A label
        /// added to the list table but not here makes GetHomeScreenProgramImage return 0 for it, so
        /// edit both tables together.
        /// </summary>
        private static readonly Dictionary<EnumProgramNameLabelSiemens, int> defaultHomeScreenProgramIconsSiemens = new Dictionary<EnumProgramNameLabelSiemens, int>() 
        {
            {EnumProgramNameLabelSiemens.Normal, Resource.Drawable.u_programme},
            {EnumProgramNameLabelSiemens.NoisyAmbience, Resource.Drawable.u_laut},
            {EnumProgramNameLabelSiemens.MobilePhoneAcoustic, Resource.Drawable.u_akustik_telefonsence},
            {EnumProgramNameLabelSiemens.PhoneMicConnected, Resource.Drawable.u_telecoil},
            {EnumProgramNameLabelSiemens.PhoneBtConnected, Resource.Drawable.u_bthands_free},
            {EnumProgramNameLabelSiemens.MediaPlayer, Resource.Drawable.u_mp_player},
            {EnumProgramNameLabelSiemens.Tv, Resource.Drawable.u_fernsehen},
            {EnumProgramNameLabelSiemens.Outdoor, Resource.Drawable.u_aussen},
            {EnumProgramNameLabelSiemens.Privacy, Resource.Drawable.u_diskretion},
            {EnumProgramNameLabelSiemens.TinnitusSound, Resource.Drawable.u_ohrgerauschebetauben},
            {EnumProgramNameLabelSiemens.TelecoilRight, Resource.Drawable.Main_program_induction},
            {EnumProgramNameLabelSiemens.StreamAudio, Resource.Drawable.Main_program_stroll},
            {EnumProgramNameLabelSiemens.Bluetooth, Resource.Drawable.Main_program_streaming_audio},
            {EnumProgramNameLabelSiemens.HifiLineIn, Resource.Drawable.u_line_in},
            {EnumProgramNameLabelSiemens.TelFm, Resource.Drawable.Main_program_audio_input},
            {EnumProgramNameLabelSiemens.PhoneTelecoilLeft, Resource.Drawable.u_telecoil},
            {EnumProgramNameLabelSiemens.PhoneTelecoilRight, Resource.Drawable.u_telecoil},
            {EnumProgramNameLabelSiemens.TelecoilLeft, Resource.Drawable.Main_program_induction},
            {EnumProgramNameLabelSiemens.FmReceiver, Resource.Drawable.Main_program_dereverberation},
            {EnumProgramNameLabelSiemens.Zoom360, Resource.Drawable.Main_program_crossphone},
            {EnumProgramNameLabelSiemens.AudioStreamAc, Resource.Drawable.Main_program_homelistening},
            {EnumProgramNameLabelSiemens.HearTinnitus, Resource.Drawable.Main_program_livelistening},
            {EnumProgramNameLabelSiemens.EarProtection, Resource.Drawable.Main_program_makingmusic},
            {EnumProgramNameLabelSiemens.PersonalMusicIpod, Resource.Drawable.u_mp_player},
        };

        /// <summary>
        /// Home screen variant of the Evvidor program icons. It has the same keys as the Evvidor
        /// list table.
        /// </summary>
        private static readonly Dictionary<EnumProgramNameLabelEvvidor, int> defaultHomeScreenProgramIconsEvvidor = new Dictionary<EnumProgramNameLabelEvvidor, int>() 
        {
            {EnumProgramNameLabelEvvidor.Normal, Resource.Drawable.u_programme},
            {EnumProgramNameLabelEvvidor.NoisyAmbience, Resource.Drawable.u_laut},
            {EnumProgramNameLabelEvvidor.MobilePhoneAcoustic, Resource.Drawable.u_akustik_telefonsence},
            {EnumProgramNameLabelEvvidor.TelecoilRight, Resource.Drawable.u_telecoil},
            {EnumProgramNameLabelEvvidor.PhoneBtConnected, Resource.Drawable.u_bthands_free},
            {EnumProgramNameLabelEvvidor.MediaPlayer, Resource.Drawable.u_mp_player},
            {EnumProgramNameLabelEvvidor.Tv, Resource.Drawable.u_fernsehen},
            {EnumProgramNameLabelEvvidor.Outdoor, Resource.Drawable.u_aussen},
            {EnumProgramNameLabelEvvidor.HearTinnitus, Resource.Drawable.u_ohrgerauschebetauben},
            {EnumProgramNameLabelEvvidor.StreamAudio, Resource.Drawable.Main_program_stroll},
            {EnumProgramNameLabelEvvidor.Bluetooth, Resource.Drawable.Main_program_streaming_audio},
            {EnumProgramNameLabelEvvidor.HifiLineIn, Resource.Drawable.u_line_in},
            {EnumProgramNameLabelEvvidor.TelFm, Resource.Drawable.Main_program_audio_input},
            {EnumProgramNameLabelEvvidor.PhoneTelecoilLeft, Resource.Drawable.u_telecoil},
            {EnumProgramNameLabelEvvidor.PhoneTelecoilRight, Resource.Drawable.u_telecoil},
            {EnumProgramNameLabelEvvidor.FmReceiver, Resource.Drawable.Main_program_dereverberation},
            {EnumProgramNameLabelEvvidor.Zoom360, Resource.Drawable.Main_program_crossphone},
            {EnumProgramNameLabelEvvidor.AudioStreamAc, Resource.Drawable.Main_program_homelistening},
            {EnumProgramNameLabelEvvidor.TinnitusSound, Resource.Drawable.Main_program_livelistening},
            {EnumProgramNameLabelEvvidor.EarProtection, Resource.Drawable.Main_program_makingmusic},
            {EnumProgramNameLabelEvvidor.PersonalMusicIpod, Resource.Drawable.Main_program_homelistening},
            {EnumProgramNameLabelEvvidor.Privacy, Resource.Drawable.u_laut},
        };

        /// <summary>
        /// Maps the two listed connection states to the online and offline drawables. Any other
        /// HIConnectionState value matches no case and leaves the 0 set before the switch.
        /// </summary>
        public static int GetHIConnectionStatusImage(HIConnectionState state)
        {
            int resourceId = 0;
            switch (state)
            {
                case HIConnectionState.ERCHIConnectedConnectionState :
                    resourceId = Resource.Drawable.u_connection_online;
                    break;
                case  HIConnectionState.ERCHIDisConnectedConnectionState:
                    resourceId = Resource.Drawable.u_connection_offline;
                    break;
            }
            return resourceId;
        }

        /// <summary>
        /// Maps each of the eleven listed SRBatteryLevel members to its own icon from
        /// u_battery_state_0 to u_battery_state_10; SRBatteryLevel70, for example, gives
        /// u_battery_state_7. SRBatteryLevelUnknown shows state_0, the same icon as an empty
        /// hearing-instrument battery, and any value outside these cases returns 0.
        /// </summary>
        public static int GetSRBatteryStatusImage(SRBatteryLevel batteryLevel)
        {
            int resourceId = 0;

            switch (batteryLevel)
            {
                case SRBatteryLevel.SRBatteryLevelUnknown :
                    resourceId = Resource.Drawable.u_battery_state_0;
                    break;
                case SRBatteryLevel.SRBatteryLevel10:
                    resourceId = Resource.Drawable.u_battery_state_1;
                    break;
                case SRBatteryLevel.SRBatteryLevel20:
                    resourceId = Resource.Drawable.u_battery_state_2;
                    break;
                case SRBatteryLevel.SRBatteryLevel30:
                    resourceId = Resource.Drawable.u_battery_state_3;
                    break;
                case SRBatteryLevel.SRBatteryLevel40:
                    resourceId = Resource.Drawable.u_battery_state_4;
                    break;
                case SRBatteryLevel.SRBatteryLevel50:
                    resourceId = Resource.Drawable.u_battery_state_5;
                    break;
                case SRBatteryLevel.SRBatteryLevel60:
                    resourceId = Resource.Drawable.u_battery_state_6;
                    break;
                case SRBatteryLevel.SRBatteryLevel70:
                    resourceId = Resource.Drawable.u_battery_state_7;
                    break;
                case SRBatteryLevel.SRBatteryLevel80:
                    resourceId = Resource.Drawable.u_battery_state_8;
                    break;
                case SRBatteryLevel.SRBatteryLevel90:
                    resourceId = Resource.Drawable.u_battery_state_9;
                    break;
                case SRBatteryLevel.SRBatteryLevel100:
                    resourceId = Resource.Drawable.u_battery_state_10;
                    break;
            }    
            return resourceId;
        }

        /// <summary>
        /// The levels map unevenly onto the eleven-step battery icons. HIBatteryFull shows the full
        /// icon state_10 and HIBatteryUnknown the empty icon state_0, as an unknown streamer level
        /// does. The case order is not the level order, so check the mapping itself before reordering.
        /// </summary>
        public static int GetBatteryStatusImage(HIBatteryLevel batteryLevel)
        {
            int resourceId = 0;

            switch (batteryLevel)
            {
                case HIBatteryLevel.HIBatteryEmpty :
                    resourceId = Resource.Drawable.u_battery_state_0;
                    break;
                case HIBatteryLevel.HIBatteryVeryLow:
                    resourceId = Resource.Drawable.u_battery_state_1;
                    break;
                case HIBatteryLevel.HIBatteryLow :
                    resourceId = Resource.Drawable.u_battery_state_2;
                    break;
                // From Middle onward the icons jump: Middle takes state_4 and High takes state_8,
                // so no HIBatteryLevel member ever shows state_3, 5, 6 or 7.
                case HIBatteryLevel.HIBatteryMiddle:
                    resourceId = Resource.Drawable.u_battery_state_4;
                    break;
                case HIBatteryLevel.HIBatteryFull:
                    resourceId = Resource.Drawable.u_battery_state_10;
                    break;
                case HIBatteryLevel.HIBatteryHigh:
                    resourceId = Resource.Drawable.u_battery_state_8;
                    break;
                case HIBatteryLevel.HIBatteryVeryHigh:
                    resourceId = Resource.Drawable.u_battery_state_9;
                    break;
                case HIBatteryLevel.HIBatteryUnknown:
                    resourceId = Resource.Drawable.u_battery_state_0;
                    break;
            }
            return resourceId;
        }

        /// <summary>
        /// Fixed drawable for the disconnected main view; unlike the switch-based methods it takes
        /// no input and never returns 0.
        /// </summary>
        public static int GetStatusDisconnectedMainImage()
        {
            return Resource.Drawable.u_hearing_offline;
        }

        public static int GetDemoModeMainImage()
        {
            return Resource.Drawable.u_background_demomode;
        }

        /// <summary>
        /// Takes a plain three-step int rather than an SRBatteryLevel: 0 gives the low image, 1 the
        /// medium and 2 the full. Negative values or values above 2 match no case and return 0,
        /// because this method clamps nothing, unlike the zoom methods below.
        /// </summary>
        public static int GetSRBatteryStatusMainImage(int batteryLevel)
        {
            int resourceId = 0;

            switch (batteryLevel)
            {
                case 0:
                    resourceId = Resource.Drawable.u_hearing_lowbattery;
                    break;
                case 1:
                    resourceId = Resource.Drawable.u_hearing_mediumbattery;
                    break;
                case 2:
                    resourceId = Resource.Drawable.u_hearing_fullbattery;
                    break;
            }
            return resourceId;
        }

        /// <summary>
        /// Chooses one of eleven main images from a zoom step: u_hearing_normal for 0 and
        /// u_hearing_1 to u_hearing_10 for 1 to 10. The input is first clamped to the range 0 to
        /// CoreConstants.MaxIZoomValue, so -3 becomes 0 and shows u_hearing_normal. The switch
        /// lists only 0 to 10, so a clamped value outside that range still returns 0.
        /// </summary>
        public static int GetSidelookFrontMainImage(int IZoomValue)
        {
            int resourceId = 0;
            // Clamping rewrites only the local copy of the parameter; the caller's int is
            // unchanged.
            if(IZoomValue < 0)
            {
                IZoomValue = 0;
            }
            else if(IZoomValue > CoreConstants.MaxIZoomValue)
            {
                IZoomValue = CoreConstants.MaxIZoomValue;
            }
            switch(IZoomValue)
            {
                case 0:
                    resourceId = Resource.Drawable.u_hearing_normal;
                    break;
                case 1:
                    resourceId = Resource.Drawable.u_hearing_1;
                    break;
                case 2:
                    resourceId = Resource.Drawable.u_hearing_2;
                    break;
                case 3:
                    resourceId = Resource.Drawable.u_hearing_3;
                    break;
                case 4:
                    resourceId = Resource.Drawable.u_hearing_4;
                    break;
                case 5:
                    resourceId = Resource.Drawable.u_hearing_5;
                    break;
                case 6:
                    resourceId = Resource.Drawable.u_hearing_6;
                    break;
                case 7:
                    resourceId = Resource.Drawable.u_hearing_7;
                    break;
                case 8:
                    resourceId = Resource.Drawable.u_hearing_8;
                    break;
                case 9:
                    resourceId = Resource.Drawable.u_hearing_9;
                    break;
                case 10:
                    resourceId = Resource.Drawable.u_hearing_10;
                    break;                
            }
            return resourceId;
        }

         /// <summary>
         /// Uses the same clamp as GetSidelookFrontMainImage but groups the steps above zero into
         /// four images: 1 to 3 give u_hearing_3, 4 and 5 give u_hearing_5, 6 to 8 give
         /// u_hearing_8, and 9 and 10 give u_hearing_10. For example, 7 shows u_hearing_8 here,
         /// where GetSidelookFrontMainImage shows u_hearing_7. Both methods use the same drawable
         /// ids, so replacing one of these images changes both screens.
         /// </summary>
         public static int GetAcousticSidelookFrontMainImage(int IZoomValue)
        {
            int resourceId = 0;
            if(IZoomValue < 0)
            {
                IZoomValue = 0;
            }
            else if(IZoomValue > CoreConstants.MaxIZoomValue)
            {
                IZoomValue = CoreConstants.MaxIZoomValue;
            }
            switch(IZoomValue)
            {
                case 0:
                    resourceId = Resource.Drawable.u_hearing_normal;
                    break;
                case 1:
                case 2:
                case 3:
                    resourceId = Resource.Drawable.u_hearing_3;
                    break;
                case 4:
                case 5:
                    resourceId = Resource.Drawable.u_hearing_5;
                    break;
                case 6:
                case 7:
                case 8:
                    resourceId = Resource.Drawable.u_hearing_8;
                    break;
                case 9:
                case 10:
                    resourceId = Resource.Drawable.u_hearing_10;
                    break;              
            }
            return resourceId;
        }

        /// <summary>
        /// Maps zoom steps 0 to 10 one-to-one onto the u_light indicator drawables. Unlike the two
        /// main image methods it does no clamping, so -1 or 11 return 0 instead of the nearest
        /// indicator.
        /// </summary>
        public static int GetSidelookFrontIndicatorImage(int IZoomValue)
        {
            int resourceId = 0;
            switch(IZoomValue)
            {
                case 0:
                    resourceId = Resource.Drawable.u_light_normal;
                    break;
                case 1:
                    resourceId = Resource.Drawable.u_light_1;
                    break;
                case 2:
                    resourceId = Resource.Drawable.u_light_2;
                    break;
                case 3:
                    resourceId = Resource.Drawable.u_light_3;
                    break;
                case 4:
                    resourceId = Resource.Drawable.u_light_4;
                    break;
                case 5:
                    resourceId = Resource.Drawable.u_light_5;
                    break;
                case 6:
                    resourceId = Resource.Drawable.u_light_6;
                    break;
                case 7:
                    resourceId = Resource.Drawable.u_light_7;
                    break;
                case 8:
                    resourceId = Resource.Drawable.u_light_8;
                    break;
                case 9:
                    resourceId = Resource.Drawable.u_light_9;
                    break;
                case 10:
                    resourceId = Resource.Drawable.u_light_10;
                    break;                
            }
            return resourceId;
        }

        /// <summary>
        /// Maps the six listed EnumSource members to home screen drawables, and any other member
        /// returns 0. Several of these ids also appear in the home screen program tables:
        /// u_mp_player, u_line_in, u_telecoil and u_akustik_telefonsence. Changing one of those
        /// drawables therefore changes both uses.
        /// </summary>
        public static int GetHomeScreenSourceIcon(EnumSource source)
        {
            int resourceID = 0;
            switch (source)
            {
                case EnumSource.Mp:
                    resourceID = Resource.Drawable.u_mp_player;
                    break;
                case EnumSource.Fm:
                    resourceID = Resource.Drawable.u_fm;
                    break;
                case EnumSource.DirectIn:
                    resourceID = Resource.Drawable.u_line_in;
                    break;                                   
                case EnumSource.Phone:
                    resourceID = Resource.Drawable.u_telecoil;
                    break;
                case EnumSource.Music:
                    resourceID = Resource.Drawable.u_ipod;
                    break;
                case EnumSource.PhoneBt:
                    resourceID = Resource.Drawable.u_akustik_telefonsence;
                    break;
                default:
                    // Unlike the battery, connection and zoom switches, which return 0 silently,
                    // this branch leaves a debug trace for an unmapped source.
                    SoldafenTracer.Instance.Log(LogLevel.Debug, "Unknown source!!");
                    break;
            }
            return resourceID;
        }    
    
        /// <summary>
        /// programNameLabel is cast to the brand's label enum. The same integer is therefore read
        /// against a different enum depending on SOLDAFENDatabase.Brand. SiemensEvvidorBrand and any
        /// unknown brand fall back to the Siemens table.
        /// </summary>
        public static int GetListItemProgramImage(int programNameLabel)
        {
            // TryGetValue sets programImage to 0 whenever the key is missing, so a label absent
            // from the chosen table returns 0 without any log. Casting an int to an enum never
            // throws, even for an undefined value, so any integer reaches the lookup.
            int programImage = 0;
            if (SOLDAFENDatabase.Brand == EnumBrandCode.SiemensBrand)
            {
                // The log below fires only when the whole table is empty; a single missing key is
                // silent.
                if (defaultProgramIconsSiemens.Count > 0)
                {
                    // The int is reinterpreted by numeric value, so the icon depends on which
                    // member of EnumProgramNameLabelSiemens has that value, not on any name the
                    // caller had in mind.
                    defaultProgramIconsSiemens.TryGetValue((EnumProgramNameLabelSiemens)programNameLabel, out programImage);
                }
                else
                {
                    SoldafenTracer.Instance.Log(LogLevel.Debug, "Cannot found any program list for brand : " + SOLDAFENDatabase.Brand);
                }
            }
            else if (EnumBrandCode.EvvidorBrand == SOLDAFENDatabase.Brand)
            {
                if (defaultProgramIconsEvvidor.Count > 0)
                {
                    defaultProgramIconsEvvidor.TryGetValue((EnumProgramNameLabelEvvidor)programNameLabel, out programImage);
                }
                else
                {
                    SoldafenTracer.Instance.Log(LogLevel.Debug, "Cannot found any program list for brand : " + SOLDAFENDatabase.Brand);
                }
            }
            else if (EnumBrandCode.SiemensEvvidorBrand == SOLDAFENDatabase.Brand)
            {
                if (defaultProgramIconsSiemens.Count > 0)
                {
                    defaultProgramIconsSiemens.TryGetValue((EnumProgramNameLabelSiemens)programNameLabel, out programImage);
                }
                else
                {
                    SoldafenTracer.Instance.Log(LogLevel.Debug, "Cannot found any program list for brand : " + SOLDAFENDatabase.Brand);
                }
            }
            else
            {
                if (defaultProgramIconsSiemens.Count > 0)
                {
                    defaultProgramIconsSiemens.TryGetValue((EnumProgramNameLabelSiemens)programNameLabel, out programImage);
                }
                else
                {
                    SoldafenTracer.Instance.Log(LogLevel.Debug, "Cannot found any program list for brand : " + SOLDAFENDatabase.Brand);
                }
            }

            return programImage;
        }

        /// <summary>
        /// Uses the same brand dispatch as GetListItemProgramImage but reads the home screen tables
        /// instead. For example, the member TelecoilRight yields u_telecoil under EvvidorBrand.
        /// Under SiemensBrand, SiemensEvvidorBrand or an unknown brand it yields
        /// Main_program_induction, because those three paths all read
        /// defaultHomeScreenProgramIconsSiemens.
        /// </summary>
        public static int GetHomeScreenProgramImage(int programNameLabel)
        {
            int programImage = 0;
            // SOLDAFENDatabase.Brand is read on every call, so the result follows the brand at
            // call time.
            if (SOLDAFENDatabase.Brand == EnumBrandCode.SiemensBrand)
            {
                if (defaultHomeScreenProgramIconsSiemens.Count > 0)
                {
                    defaultHomeScreenProgramIconsSiemens.TryGetValue((EnumProgramNameLabelSiemens)programNameLabel, out programImage);
                }
                else
                {
                    SoldafenTracer.Instance.Log(LogLevel.Debug, "Cannot found any program list for brand : " + SOLDAFENDatabase.Brand);
                }
            }
            else if (EnumBrandCode.EvvidorBrand == SOLDAFENDatabase.Brand)
            {
                // This table has 22 keys against 24 in defaultHomeScreenProgramIconsSiemens and
                // has no PhoneMicConnected or TelecoilLeft entries, so any value that is not one
                // of its keys returns 0 here.
                if (defaultHomeScreenProgramIconsEvvidor.Count > 0)
                {
                    defaultHomeScreenProgramIconsEvvidor.TryGetValue((EnumProgramNameLabelEvvidor)programNameLabel, out programImage);
                }
                else
                {
                    SoldafenTracer.Instance.Log(LogLevel.Debug, "Cannot found any program list for brand : " + SOLDAFENDatabase.Brand);
                }
            }
            else if (EnumBrandCode.SiemensEvvidorBrand == SOLDAFENDatabase.Brand)
            {
                if (defaultHomeScreenProgramIconsSiemens.Count > 0)
                {
                    defaultHomeScreenProgramIconsSiemens.TryGetValue((EnumProgramNameLabelSiemens)programNameLabel, out programImage);
                }
                else
                {
                    SoldafenTracer.Instance.Log(LogLevel.Debug, "Cannot found any program list for brand : " + SOLDAFENDatabase.Brand);
                }
            }
            else
            {
                //load Default program list of Siemens
                if (defaultHomeScreenProgramIconsSiemens.Count > 0)
                {
                    defaultHomeScreenProgramIconsSiemens.TryGetValue((EnumProgramNameLabelSiemens)programNameLabel, out programImage);
                }
                else
                {
                    SoldafenTracer.Instance.Log(LogLevel.Debug, "Cannot found any program list for brand : " + SOLDAFENDatabase.Brand);
                }
            }

            // 0 here means no icon was found, because the key was missing or the table was empty.
            return programImage;
        }
    }
}
