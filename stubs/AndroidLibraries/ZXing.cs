// Stands in for ZXing.Net.Mobile: the camera scanner; there is no camera here, so a scan ends with nothing read, as when cancelled.
using System.Threading.Tasks;

namespace ZXing
{
    public class Result
    {
        public string Text { get; }
    }
}

namespace ZXing.Mobile
{
    public class MobileBarcodeScanningOptions
    {
    }

    public class MobileBarcodeScanner
    {
        public string TopText { get; set; }
        public string BottomText { get; set; }

        public Task<Result> Scan(MobileBarcodeScanningOptions options) => Task.FromResult<Result>(null);
    }
}
