// Stand-in for the ZXing.Net.Mobile barcode scanner: the camera is a device, so a scan returns the text the user gave.
using System.Threading.Tasks;

namespace ZXing
{
    public class Result
    {
        public Result(string text) { Text = text; }
        public string Text { get; }
    }
}

namespace ZXing.Mobile
{
    public class MobileBarcodeScanner
    {
        /// <summary>The code in front of the camera at the next scan; null means the user cancels the scan.</summary>
        public static string NextScanText { get; set; }
        public bool UseCustomOverlay { get; set; }

        public Task<Result> Scan()
        {
            string text = NextScanText;
            NextScanText = null;
            return Task.FromResult(text == null ? null : new Result(text));
        }
    }

    /// <summary>The library's resource ids, which the app's Resource.designer.cs sets to its own.</summary>
    public static class Resource
    {
        public static class Id { public static int contentFrame; }
        public static class Layout { public static int zxingscanneractivitylayout, zxingscannerfragmentlayout; }
    }
}
