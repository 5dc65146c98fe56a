using System.Linq;

using Android.Graphics;
using System.IO;

namespace cysadex.Droid
{
    public class ImageResizer : IImageResizer
    {
        /// <summary>
        /// Scales the longer side to its bound, keeps the aspect ratio and returns a JPEG at
        /// quality 100. Images smaller than the bound are enlarged.
        /// </summary>
        public byte[] ResizeImage(byte[] imageData, float width, float height)
        {
            // Chargement du fichier bitmap du byte array 
            Bitmap originalImage = BitmapFactory.DecodeByteArray(imageData, 0, imageData.Length);

            float newHeight = 0;
            float newWidth = 0;

            int originalHeight = originalImage.Height;
            int originalWidth = originalImage.Width;


            // Portrait images use the height bound; landscape and square images use the width
            // bound. Example: 4000×3000 with width 1000 gives ratio 4 and 1000×750.
            if(originalHeight > originalWidth)
            {
                newHeight = height;
                float ratio = originalHeight / height;
                newWidth = originalWidth / ratio;
            }
            else
            {
                newWidth = width;
                float ratio = originalWidth / width;
                newHeight = originalHeight / ratio;
            }
            

                // The casts truncate, so 749.9 becomes 749.
                Bitmap resizedImage = Bitmap.CreateScaledBitmap(originalImage, (int)newWidth, (int)newHeight, false);

            

            // Conversion d'un bitmap en Tableau
            using (MemoryStream ms = new MemoryStream())
            {
                // Conversion du Bitmap  stream et envois au ms
                resizedImage.Compress(Bitmap.CompressFormat.Jpeg, 100, ms);
                // Both bitmaps are released here rather than at the next garbage collection.
                originalImage.Dispose();
                resizedImage.Dispose();
                return ms.ToArray();
            }
        }
    }


}
