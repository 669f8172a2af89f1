// Stand-in for the WebView's engine (no Android SDK, no browser on this machine): loads a page shipped with the app
// (file:///android_asset/... from the app's Assets folder), takes its title and its text, and runs, when JavaScript is on,
// the one kind of script line such a page uses to reach the app: document.getElementById("id").textContent = Bridge.Method();
// which calls that method of the object the app added with AddJavascriptInterface (marked [JavascriptInterface]).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text.RegularExpressions;

namespace AndroidStandIn
{
    static class WebPages
    {
        const string Assets = "file:///android_asset/";

        /// <summary>The page's title and text, or (null, null) for a URL that is no asset (nothing here to load).</summary>
        internal static (string Title, string Text) Load(string url, bool javaScript, IDictionary<string, Java.Lang.Object> bridges)
        {
            if (url == null || !url.StartsWith(Assets)) return (null, null);
            string file = Path.Combine(AppContext.BaseDirectory, "Assets", url.Substring(Assets.Length).Split('#', '?')[0]);
            if (!File.Exists(file)) return ("Webpage not available", url + " could not be loaded");
            string html = File.ReadAllText(file);
            if (javaScript)
                foreach (Match script in Regex.Matches(html, @"<script[^>]*>(.*?)</script>", RegexOptions.Singleline | RegexOptions.IgnoreCase))
                    foreach (Match set in Regex.Matches(script.Groups[1].Value, @"document\.getElementById\(\s*[""'](\w+)[""']\s*\)\.(?:textContent|innerText)\s*=\s*(\w+)\.(\w+)\(\s*\)"))
                        if (bridges.TryGetValue(set.Groups[2].Value, out var bridge) && Call(bridge, set.Groups[3].Value) is string value)
                            html = Regex.Replace(html, $@"(<[^>]*\bid=[""']{set.Groups[1].Value}[""'][^>]*>).*?(</)", m => m.Groups[1].Value + WebUtility.HtmlEncode(value) + m.Groups[2].Value, RegexOptions.Singleline);
            string title = Regex.Match(html, @"<title[^>]*>(.*?)</title>", RegexOptions.Singleline | RegexOptions.IgnoreCase).Groups[1].Value;
            string body = Regex.Replace(html, @"<(head|script|style)[^>]*>.*?</\1>", " ", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            body = Regex.Replace(Regex.Replace(body, @"<[^>]*>", " "), @"\s+", " ");
            return (WebUtility.HtmlDecode(title.Trim()), WebUtility.HtmlDecode(body.Trim()));
        }

        /// <summary>What the page gets from a bridge method: only methods marked [JavascriptInterface] are reachable, under their [Export] name.</summary>
        static object Call(Java.Lang.Object bridge, string name)
        {
            var method = bridge.GetType().GetMethods().FirstOrDefault(m => m.GetCustomAttribute<Android.Webkit.JavascriptInterfaceAttribute>() != null
                && (m.GetCustomAttribute<Java.Interop.ExportAttribute>()?.Name ?? m.Name) == name && m.GetParameters().Length == 0);
            return method?.Invoke(bridge, null);
        }
    }
}
