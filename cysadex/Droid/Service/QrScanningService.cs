/*
 * Android implementation of IQrScanningService built on ZXing.Mobile: it shows the scanner with
 * top and bottom prompts and returns the decoded text.
 */
using System;
using System.Threading.Tasks;
using talvavio.Service;
using ZXing.Mobile;

namespace cysadex.Droid.Service
{
    public class QrScanningService : IQrScanningService
    {
        public async Task<string> ScanAsync()
        {
            var optionsDefault = new MobileBarcodeScanningOptions();

            var optionsCustom = new MobileBarcodeScanningOptions();

            var scanner = new MobileBarcodeScanner()
            {
                TopText = "Scan the QR Code",
                BottomText = "Please Wait"
            };

            var scanResult = await scanner.Scan(optionsCustom);

            // Null when the scanner yields no result.
            return scanResult?.Text;
        }
    }
}
