/*
 * Downloads the text at a URI with a WebClient. Any exception is logged and turned into a null
 * result, so callers must treat null as failure.
 */
using System;
using Android;
using System.Net;
using Common.Core;
using SOLDAFEN.Core;

namespace SOLDAFEN.AndroidApp
{
	public class VersionDataFetcher: IVersionDataFetcher
	{
		const string LogTag = "VersionDataFetcher";

		public VersionDataFetcher ()
		{
					
		}

		#region IVersionDataFetcher implementation
		public string Retrieve (Uri uri) {
			try
			{
				string result = null;
				// The client is disposed when the try block ends, whether the download succeeds or
				// throws.
				using var webClient = new WebClient();
				result = webClient.DownloadString(uri);

				return result;
			}
			catch (Exception ex)
			{
				SoldafenTracer.Instance.Log (LogLevel.Error, "Exception in Retrieve", ex);
				return null;
			}
		}
		#endregion
	}
}
