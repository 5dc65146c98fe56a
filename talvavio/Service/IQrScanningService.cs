/*
 * Declares a QR scanning service whose ScanAsync yields the scanned text asynchronously.
 */
using System.Threading.Tasks;

namespace talvavio.Service
{
    public interface IQrScanningService
    {
        Task<string> ScanAsync();
    }
}
