/*
 * Declares a platform service that asynchronously supplies a picked image as a stream.
 */
using System.IO;
using System.Threading.Tasks;

namespace cysadex
{
    public interface IPicturePicker
    {
        Task<Stream> GetImageStreamAsync();
    }
}
