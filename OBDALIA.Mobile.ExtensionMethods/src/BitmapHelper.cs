/*
 * Encodes a Bitmap as PNG bytes through an in-memory stream.
 */
using System.Drawing;
using System.IO;

namespace OBDALIA.Mobile.ExtensionMethods
{
    public static class BitmapHelper
    {
        public static byte[] BitmapToByteArray(this Bitmap bitmap)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                // ToArray copies all written bytes regardless of the stream position.
                return ms.ToArray();
            }
        }
    }
}
