/*
 * Declares a platform service that resizes encoded image bytes to a given width and height.
 */
namespace cysadex
{
    public interface IImageResizer
    {
        byte[] ResizeImage(byte[] imageData, float width, float height);
    }
}
