/*
 * Maps the device locale to one of the supported language codes and stores both the code and its
 * array index in AppConfigurationManager. It then applies the matching Locale to the app's
 * resources. UpdateLanguage later applies the stored code again.
 */
using Android.Content;
using SOLDAFEN.Core;
using Common.Core;
using System;
using Java.Util;
using Android.Content.Res;
using Android.Text;


namespace SOLDAFEN.AndroidApp
{
    public class LocalizationManager
    {
        /// <summary>
        /// A language's position in this array is what gets stored as LanguageIndex, so reordering
        /// the array changes the meaning of saved indexes. Entry 0, "en", is the fallback.
        /// </summary>
        static readonly string[] Languages = new string[]{"en", "de", "zh", "zh_TW","ja", "nl", "it", "es", "fr", "nb",
														  "tr", "cs", "pl", "pt", "da", "sv", "ru", "ko", "hu"};

		//initialize with device default language
		public static void InitLanguage(Context context)
		{
			var config = new Configuration();
			var language = context.Resources.Configuration.Locale.Language;
			// Traditional Chinese is stored as "zh_TW", as UpdateLanguage reads it.
			if (language == "zh" && context.Resources.Configuration.Locale.Country == "TW") language = "zh_TW";
			if (IsLanguageExist(language))
			{
				config.Locale = language == "zh_TW" ? Locale.Taiwan : new Locale(language);
				AppConfigurationManager.Language = language;
				AppConfigurationManager.LanguageIndex = GetLanguageIndex(language);
			}
			else
			{
				// Unsupported languages fall back to entry 0. For example, a device set to "fi"
				// ends up with "en" and index 0.
				config.Locale = new Locale(Languages[0]);
				AppConfigurationManager.Language = Languages[0];
				AppConfigurationManager.LanguageIndex = 0;
			}
			context.Resources.UpdateConfiguration(config, null);
		}
        /// <summary>
        /// Updates the language.
        /// </summary>
        /// <param name="context">Context.</param>
        public static void UpdateLanguage(Context context)
        {
			SoldafenTracer.Instance.Log(LogLevel.Info, "UpdateLanguage");
            var config = new Configuration();
            string language = AppConfigurationManager.Language;

            // A null or empty stored language leaves the resources unchanged.
            if (!TextUtils.IsEmpty(language))
            {
                // Both casings of the Traditional Chinese code map to Locale.Taiwan. Any other
                // code is used as a plain language code.
                if (language.Equals("zh_tw") || language.Equals("zh_TW"))
                {
                    config.Locale = Locale.Taiwan;
                }
                else
                {
					config.Locale = new Locale(language);
                }
               
                context.Resources.UpdateConfiguration(config, null);
				SoldafenTracer.Instance.Log(LogLevel.Info, "Updated language : " + language);
            }
         }


		private static bool IsLanguageExist(string lang)
		{
			foreach (var language in Languages)
			{
				if (language.Equals(lang))
				{
					return true;
				}
			}
			return false;
		}

		private static int GetLanguageIndex(string lang)
		{
			for (int i=0; i<Languages.Length; i++)
			{
				if (lang.Equals(Languages[i]))
				{
					return i;
				}
			}
			// Returns 0 when the code is not found. InitLanguage calls this only after
			// IsLanguageExist has succeeded.
			return 0;
		}
    }
}
