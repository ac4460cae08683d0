// Stand-in for the OpenCvSharp4.Extensions package (not served by NuGet): BitmapConverter between
// System.Drawing.Bitmap and OpenCvSharp's Mat, as KeyMaker's QRCode and VideoCapture use it.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace OpenCvSharp.Extensions
{
    public static class BitmapConverter
    {
        /// <summary>
        /// Goes through PNG: the Mat gets 3 channels in BGR order, as OpenCV reads images.
        /// </summary>
        public static Mat ToMat(Bitmap src)
        {
            using var stream = new MemoryStream();
            src.Save(stream, ImageFormat.Png);
            return Cv2.ImDecode(stream.ToArray(), ImreadModes.Color);
        }

        public static Bitmap ToBitmap(Mat src)
        {
            Cv2.ImEncode(".png", src, out var png);
            using var stream = new MemoryStream(png);
            using var decoded = new Bitmap(stream);
            // A Bitmap made from a stream needs it open for life; the copy does not.
            return new Bitmap(decoded);
        }
    }
}
