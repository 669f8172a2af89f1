/*
 * Shows a picker that lists every language name from the LanguageSet string array, ticks the entry
 * matching the saved language index, and on a tap stores the chosen language code and index,
 * reports the change to the tracker, refreshes localization and closes. The list position is the
 * only link between a name and its code: the click handler's switch turns the position into a
 * code, so the array and the switch must keep the same order. OnResume records a page view, and
 * both back and up navigation report Result.Ok to the caller.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using SOLDAFEN.Core;
using Common.Core;

namespace SOLDAFEN.AndroidApp
{
    [Activity(Label = "LanguageSelectList",
        Theme = "@style/Theme.Default",
        ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation,
        ScreenOrientation = ScreenOrientation.Portrait)]   
    public class LanguageSelectScreen : AppBaseActivity
    {
        /// <summary>
        /// One entry per language: display name, the question drawable as icon, and whether it is
        /// the currently selected language.
        /// </summary>
        List<Tuple<string, int, bool>> _items;
        string[] _languageNameList;
        int _numberOfLanguage;
        ListView _listView;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            InitializeActionBar(Resource.String.settings_sound_language_title, true);
            SetContentView(Resource.Layout.more_screen_gen4_languageselect_list_settings);

            _listView = FindViewById<ListView>(Resource.Id.LanguageSelectListView);

            _items = new List<Tuple<string, int, bool>>();

            _languageNameList = Resources.GetStringArray(Resource.Array.LanguageSet);
            _numberOfLanguage = _languageNameList.Length;
            SoldafenTracer.Instance.Log(LogLevel.Debug, "Number of Language : " + _numberOfLanguage);

            for (int i = 0; i < _numberOfLanguage; i++)
            {
                // The saved index is the same on every pass, so at most one row is ticked; an
                // index outside 0 to count-1 leaves every row unticked.
                int checkedItemNumber = AppConfigurationManager.LanguageIndex;

                _items.Add(new Tuple<string, int, bool>(_languageNameList[i], Resource.Drawable.question, (checkedItemNumber == i) ? true : false));                
            }

            _listView.Adapter = new LanguageSelectListAdapter(this, _items);

            _listView.ItemClick += (sender, e) =>
            {                
                // Positions 0 to 18 each set one code; any higher position matches no case, so
                // Language keeps its old value while LanguageIndex below is still overwritten with
                // that position.
                switch (e.Position)
                {
                    case 0:
                        AppConfigurationManager.Language = "en";
                        break;
                    case 1:
                        AppConfigurationManager.Language = "de";
                        break;
                    case 2:                        
                        AppConfigurationManager.Language = "zh";
                        break;
                    case 3:
                        AppConfigurationManager.Language = "zh_TW";
                        break;
                    case 4:
                        AppConfigurationManager.Language = "ja";
                        break;
                    case 5:
                        AppConfigurationManager.Language = "nl";
                        break;
                    case 6:
                        AppConfigurationManager.Language = "it";
                        break;
                    case 7:
                        AppConfigurationManager.Language = "es";
                        break;
                    case 8:
                        AppConfigurationManager.Language = "fr";
                        break;
                    case 9:
                        AppConfigurationManager.Language = "nb";
                        break;
                    case 10:
                        AppConfigurationManager.Language = "tr";
                        break;
                    case 11:
                        AppConfigurationManager.Language = "cs";
                        break;
                    case 12:
                        AppConfigurationManager.Language = "pl";
                        break;
                    case 13:
                        AppConfigurationManager.Language = "pt";
                        break;
                    case 14:
                        AppConfigurationManager.Language = "da";
                        break;
                    case 15:
                        AppConfigurationManager.Language = "sv";
                        break;
                    case 16:
                        AppConfigurationManager.Language = "ru";
                        break;
                    case 17:
                        AppConfigurationManager.Language = "ko";
                        break;
                    case 18:
                        AppConfigurationManager.Language = "hu";
                        break;
                }

                // track language change event in omniture                
                if (AppStatus.AppMode == ApplicationMode.DemoMode)
                {
                    // Language is read after the switch, so the tracker gets the newly chosen
                    // code, tagged by whether the app is in demo mode.
                    OmnitureTracker.TrackLanguageChange(AppConfigurationManager.Language, "demo");
                }
                else
                {
                    OmnitureTracker.TrackLanguageChange(AppConfigurationManager.Language, "connected");
                }

                // refresh localization
                LocalizationManager.UpdateLanguage(this);

                // The index is stored only after a tap, and OnCreate reads it to tick the row the
                // next time the screen opens.
                AppConfigurationManager.LanguageIndex = e.Position;

                Finish();
            }; 
        }

        public override void OnBackPressed()
        {
            // The result is set before the base call so it is already attached when the activity
            // finishes.
            SetResult (Result.Ok);
            base.OnBackPressed ();
            this.Finish ();
        }

        protected override void OnResume()
        {
            base.OnResume();

            if (AppStatus.AppMode == ApplicationMode.DemoMode)
            {
                OmnitureTracker.TrackPage("Language", "demo");
            }
            else
            {
                OmnitureTracker.TrackPage("Language", "connected");
            }
        }

        /// <summary>
        /// Returning true tells the framework the up navigation was handled, after the result has
        /// been set.
        /// </summary>
        public override bool OnSupportNavigateUp ()
        {
            this.SetResult (Result.Ok);
            base.OnSupportNavigateUp ();
            return true;
        }
    }
}
