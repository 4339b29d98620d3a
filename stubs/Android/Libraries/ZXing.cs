// Stand-in: the ZXing.Net.Mobile barcode scanner members the app calls (ZXing.Mobile) and the ZXing scan
// result: the camera's next scan is the text the host put in Android.Stubs.Device.NextScan.
using System.Threading.Tasks;
using Android.Stubs;

namespace ZXing
{
    public class Result
    {
        public Result(string text)
        {
            Text = text;
        }

        public string Text { get; private set; }
    }
}

namespace ZXing.Mobile
{
    public class MobileBarcodeScanner
    {
        public static void Initialize(Android.App.Application app)
        {
        }

        public string TopText { get; set; }

        /// <summary>Takes the host's next scan; null (cancelled) when there is none.</summary>
        public Task<Result> Scan()
        {
            var text = Device.NextScan;
            Device.NextScan = null;
            return Task.FromResult(text == null ? null : new Result(text));
        }
    }
}
