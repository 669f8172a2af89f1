/*
 * Holds app-wide typefaces and font sizes in static properties. The typefaces load from bundled
 * font assets in the static constructor, which runs on first use of any member, so
 * SOLDAFENApp.AppInstance must already exist by then.
 */
using Android.Graphics;
using Android.Content;

namespace SOLDAFEN.AndroidApp
{
	/// <summary>
	/// Font manager.
	/// </summary>
	public class RCFontManager
	{
		/// <summary>
		/// Gets or sets the headline.
		/// </summary>
		/// <value>The headline.</value>
		public static Typeface Headline { get; set; }
		/// <summary>
		/// Gets or sets the body.
		/// </summary>
		/// <value>The body.</value>
		public static Typeface Body { get; set; }
		public static Typeface BodyBold { get; set; }
		/// <summary>
		/// The font sizes stay 0 until ConvertPixelsToSP runs, because the static constructor sets
		/// only the typefaces.
		/// </summary>
		public static float FontSizeLabel { get; set; }
	    public static float FontSizeButton { get; set; }
        public static float FontSizeButtonBold { get; set; }
        public static float FontSizeListItem { get; set; }
        public static float FontSizeTitle { get; set; }

		static RCFontManager()
		{
			CreateFonts();
		}

		private static void CreateFonts()
		{
            Context applicationContext = SOLDAFENApp.AppInstance.ApplicationContext;

			Headline  = Typeface.CreateFromAsset(applicationContext.Assets, "fonts/Roboto-Bold.ttf");
			Body      = Typeface.CreateFromAsset(applicationContext.Assets, "fonts/Roboto-Regular.ttf");
			// This loads the same bold file as Headline, but as a separate Typeface object.
			BodyBold = Typeface.CreateFromAsset(applicationContext.Assets,"fonts/Roboto-Bold.ttf");
		}

        /// <summary>
        /// GetDimension returns pixels already scaled for density and the user's font scale.
        /// Dividing by ScaledDensity turns them back into sp; for example, 42 px at a scaled
        /// density of 3 becomes 14 sp.
        /// </summary>
        public static void ConvertPixelsToSP()
        {
            Context applicationContext = SOLDAFENApp.AppInstance.ApplicationContext;
            float scaledDensity = applicationContext.Resources.DisplayMetrics.ScaledDensity;

            FontSizeLabel = applicationContext.Resources.GetDimension(Resource.Dimension.font_size_label) / scaledDensity;
            FontSizeButton = applicationContext.Resources.GetDimension(Resource.Dimension.font_size_button) / scaledDensity;
            FontSizeButtonBold = applicationContext.Resources.GetDimension(Resource.Dimension.font_size_button_bold) / scaledDensity;
            FontSizeListItem = applicationContext.Resources.GetDimension(Resource.Dimension.font_size_list_item) / scaledDensity;
            FontSizeTitle = applicationContext.Resources.GetDimension(Resource.Dimension.font_size_title) / scaledDensity;
        }

	}
}
