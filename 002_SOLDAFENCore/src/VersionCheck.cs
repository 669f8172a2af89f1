/*
 * Asks a version server whether this app version may still run. It builds a query from
 * VersionCheckInfo, fetches the answer through an IVersionDataFetcher taken from the IoC
 * container, and copies the lock and alert flags and the message into AppConfigurationManager.
 * When no server address is known or the fetch yields null, nothing is stored and earlier values
 * stay.
 */
using System;
using Autofac;
using Common.Core;
using Newtonsoft.Json;

namespace SOLDAFEN.Core
{
    public class VersionCheckInfo
    {
        public string ServerURL { get; set; }
        public string AppType { get; set; }
        public string AppVersion { get; set; }
        public string AppLanguage { get; set; }
        public string UsedPhone { get; set; }
        public string UsedOS { get; set; }
        public string AppBrand { get; set; }
    }

    /// <summary>Downloads a URL's body; null when it could not.</summary>
    public interface IVersionDataFetcher
    {
        string Retrieve(Uri uri);
    }

    /// <summary>
    /// Asks the version server whether this app version is locked or warned, and stores the answer in
    /// AppConfigurationManager (IsLock, IsAlert, MessageTitle, MessageText).
    /// The answer is JSON: {"lock":false,"alert":true,"title":"..","text":".."}.
    /// </summary>
    public class VersionCheckManager
    {
        public static VersionCheckManager Instance { get; } = new VersionCheckManager();

        /// <summary>Server address used when VersionCheckInfo.ServerURL is empty; default from SOLDAFEN_VERSION_SERVER.</summary>
        public static string ServerURL { get; set; } = Environment.GetEnvironmentVariable("SOLDAFEN_VERSION_SERVER");

        public void CheckforOldVersion(VersionCheckInfo info)
        {
            // The address in the info wins, and the static ServerURL serves only as the fallback.
            string server = string.IsNullOrEmpty(info.ServerURL) ? ServerURL : info.ServerURL;
            if (string.IsNullOrEmpty(server))
                return;
            // Each value is escaped and null becomes empty, so an AppVersion of 2.1 beta is sent
            // as 2.1%20beta. The server text is put in front unescaped.
            var uri = new Uri(server + "?apptype=" + Uri.EscapeDataString(info.AppType ?? "")
                + "&version=" + Uri.EscapeDataString(info.AppVersion ?? "") + "&language=" + Uri.EscapeDataString(info.AppLanguage ?? "")
                + "&phone=" + Uri.EscapeDataString(info.UsedPhone ?? "") + "&os=" + Uri.EscapeDataString(info.UsedOS ?? "")
                + "&brand=" + Uri.EscapeDataString(info.AppBrand ?? ""));
            string body;
            // The fetcher is resolved in its own lifetime scope, which is disposed as soon as the
            // body has been read.
            using (var scope = IoC.IoCContainer.BeginLifetimeScope())
            {
                body = scope.Resolve<IVersionDataFetcher>().Retrieve(uri);
            }
            if (body == null)
                return;
            // Fields missing from the JSON keep their defaults: false for the flags and null for
            // the texts.
            var answer = JsonConvert.DeserializeObject<VersionAnswer>(body);
            AppConfigurationManager.IsLock = answer.Lock;
            AppConfigurationManager.IsAlert = answer.Alert;
            AppConfigurationManager.MessageTitle = answer.Title;
            AppConfigurationManager.MessageText = answer.Text;
        }

        /// <summary>
        /// Maps the server's lowercase JSON names onto properties.
        /// </summary>
        class VersionAnswer
        {
            [JsonProperty("lock")] public bool Lock { get; set; }
            [JsonProperty("alert")] public bool Alert { get; set; }
            [JsonProperty("title")] public string Title { get; set; }
            [JsonProperty("text")] public string Text { get; set; }
        }
    }
}
