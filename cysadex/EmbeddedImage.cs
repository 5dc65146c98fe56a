/*
 * Supplies images from embedded resources to XAML, so markup can name an image by its resource id,
 * for example as the extension's lone positional argument.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cysadex
{
    //-------------------------------------------
    [ContentProperty("ResourceId")]
    public class EmbeddedImage : IMarkupExtension
    {
        public string ResourceId { get; set; }
        public object ProvideValue(IServiceProvider serviceProvider)
        {
            // A null, empty or whitespace id yields no image source rather than a failed lookup.
            if (string.IsNullOrWhiteSpace(ResourceId))
                return null;

            return ImageSource.FromResource(ResourceId);
        }
    }
}
