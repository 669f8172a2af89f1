/*
 * Shows an HTML page bundled in the app's assets inside a WebView, under an action bar that has an
 * up button. OnCreate reads the title resource id and the file name from the launching intent. It
 * then appends a language fragment chosen from the app's configured language and loads the
 * resulting file URL. JavaScript is enabled, and a bridge object is exposed to the page as
 * "JsBridge". The back key steps back through the page history before it closes the activity.
 */
using Android.App;
using Android.Views;
using Android.OS;
using Android.Webkit;
using Android.Widget;
using Android.Content;
using Android.Content.PM;
using System;
using SOLDAFEN.Core;
using Common.Core;

namespace SOLDAFEN.AndroidApp
{
	[Activity(Label = "WebViewActivity", ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/Theme.Default", ConfigurationChanges = ConfigChanges.Orientation)]
	public class WebViewActivity : AppBaseActivity
	{
		WebView web_view;
		string URL;

		protected override void OnCreate(Bundle bundle)
		{

			base.OnCreate(bundle);
			// A missing TITLE extra gives 0, which matches no string resource.
			InitializeActionBar(this.Intent.GetIntExtra("TITLE", 0), isHomeAsUpEnabled: true);
			this.SetContentView(Resource.Layout.WebView);
			string fileName = this.Intent.GetStringExtra("EXTRA_URL");
			web_view = FindViewById<WebView>(Resource.Id.webview);
			// The margin edits below change this params object in place, before the first layout
			// pass.
			ViewGroup.MarginLayoutParams layoutParams = (ViewGroup.MarginLayoutParams)web_view.LayoutParameters;

			// Execution continues after logging; concatenating a null fileName yields just the
			// html folder path.
			if (fileName == null)
				SoldafenTracer.Instance.Log(LogLevel.Error, "fileName is not available");

			string language = AppConfigurationManager.Language;
			int title = this.Intent.GetIntExtra("TITLE", 0);

			// Only the help page drops the margins; the URL below is built for every title.
			if (title == Resource.String.help_item_help)
			{
				layoutParams.LeftMargin = 0;
				layoutParams.RightMargin = 0;
				layoutParams.TopMargin = 0;
			}
				switch (language)
				{
					case "en":
						URL = "file:///android_asset/html/" + fileName;
						break;
					case "de":
						URL = "file:///android_asset/html/" + fileName + "#/de";
						break;
					case "fr":
						URL = "file:///android_asset/html/" + fileName + "#/fr";
						break;
					case "pt":
						URL = "file:///android_asset/html/" + fileName + "#/pt";
						break;
					case "pl":
						URL = "file:///android_asset/html/" + fileName + "#/pl";
						break;
					case "nb":
						URL = "file:///android_asset/html/" + fileName + "#/no";
						break;
					case "tr":
						URL = "file:///android_asset/html/" + fileName + "#/tr";
						break;
					case "it":
						URL = "file:///android_asset/html/" + fileName + "#/it";
						break;
					case "zh":
						URL = "file:///android_asset/html/" + fileName + "#/zh";
						break;
					case "ja":
						URL = "file:///android_asset/html/" + fileName + "#/ja";
						break;
					case "da":
						URL = "file:///android_asset/html/" + fileName + "#/da";
						break;
					case "sv":
						URL = "file:///android_asset/html/" + fileName + "#/sv";
						break;
					case "cs":
						URL = "file:///android_asset/html/" + fileName + "#/cs";
						break;
					case "nl":
						URL = "file:///android_asset/html/" + fileName + "#/nl";
						break;
					case ("zh_TW") :
						URL = "file:///android_asset/html/" + fileName + "#/zh_TW";
						break;
					case ("hu"):
						URL = "file:///android_asset/html/" + fileName + "#/hu";
						break;
					case ("ru"):
						URL = "file:///android_asset/html/" + fileName + "#/ru";
						break;
					case ("ko"):
						URL = "file:///android_asset/html/" + fileName + "#/ko";
						break;
					default:
						URL = "file:///android_asset/html/" + fileName;
						break;
				}		
			// The page can only reach the registered JsBridge object while JavaScript is enabled.
			web_view.Settings.JavaScriptEnabled = true;
			web_view.AddJavascriptInterface(new JsVersionInterface(this), "JsBridge");
			web_view.LoadUrl(URL);
		}
		public override void OnBackPressed()
		{
			// Back navigates inside the page only while the WebView has focus and has history;
			// otherwise the activity closes.
			if (web_view.IsFocused && web_view.CanGoBack())
			{
				web_view.GoBack();
			}
			else
			{
				base.OnBackPressed();
				this.Finish();
			}
		}
	}
}
