using OpenCvSharp;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using ZXing;
using ZXing.Windows.Compatibility;

namespace KeyMaker
{
    /// <summary>
    /// Reads enrollment codes from QR images, either as scheme URLs or as bare 9-character codes.
    /// </summary>
    public static class QRCode
    {
        /// <summary>
        /// Limited to QR codes so other barcode types in the image are never decoded.
        /// </summary>
        private static readonly BarcodeReader Reader = new BarcodeReader
        {
            Options =
            {
                PossibleFormats = new []{ BarcodeFormat.QR_CODE }
            }
        };

        private static readonly string _shortCodeText = "shortcode=";

        /// <summary>
        /// Try to read something intelligible out of the image. It can be a URL or a 9-digit code.
        /// </summary>
        /// <param name="text">If the conversion succeded, this will be the human-readable text.</param>
        /// <returns>True if the image was read succefully, or False if there was an issue. The text will always be a string for consistency.</returns>
        public static bool TryReadText(System.Drawing.Bitmap image, out string text)
        {
            try
            {
                System.Drawing.Bitmap convertedImage = image;
                // The image is preprocessed before decoding: greyscale, mean-shift smoothing,
                // denoising, then a sharpening blend.
                OpenCvSharp.Mat imageCommand = OpenCvSharp.Extensions.BitmapConverter.ToMat(image);

                OpenCvSharp.Mat bwCommand = new Mat();
                // Convert to greyscale
                Cv2.CvtColor(imageCommand, bwCommand, ColorConversionCodes.RGB2GRAY);


                OpenCvSharp.Mat unblurCommand = new Mat();
                OpenCvSharp.Mat bwColorCommand = new Mat();
                Cv2.CvtColor(bwCommand, bwColorCommand, ColorConversionCodes.GRAY2BGR);
                Cv2.PyrMeanShiftFiltering(bwColorCommand, unblurCommand, 100, 30);
                Cv2.CvtColor(unblurCommand, unblurCommand, ColorConversionCodes.BGR2GRAY);


                OpenCvSharp.Mat blurCommand = new Mat();
                Cv2.FastNlMeansDenoising(unblurCommand, blurCommand);


                OpenCvSharp.Mat adjustCommand = new Mat();
                // Unsharp mask: 1.5 times the grey image minus 0.5 times the smoothed one, which
                // boosts edges while keeping overall brightness, since the weights sum to 1.
                Cv2.AddWeighted(bwCommand, 1.5, blurCommand, -0.5, 0, adjustCommand);
                convertedImage = OpenCvSharp.Extensions.BitmapConverter.ToBitmap(adjustCommand);


                var result = Reader.Decode(convertedImage);
                text = result?.Text?.Trim();

                // A missing result gives null text and false; an empty string after trimming still
                // returns true.
                return text != null;
            }
            catch
            {
                text = default;
                return false;
            }
        }

        /// <summary>
        /// Try to read a code out of the image. This could only be the 9-digit code once scanned, or URL might be transformed into 
        /// the 9-digit value if possible.
        /// </summary>
        /// <param name="token">If the conversion succeeded, this will be the 9-digit code, </param>
        /// <returns>True if the image was read successfully and the underlying format validated. Otherwise, it will return false and token will be null/empty/default.</returns>
        public static bool TryReadToken(System.Drawing.Bitmap image, out string token)
        {
            if (TryReadText(image, out var text) && !string.IsNullOrEmpty(text))
            {
                if(IsSchemeURL(text))
                {
                    int location = text.IndexOf(_shortCodeText);
                    // Greater than zero rather than not -1: a match at index 0 would mean the text
                    // starts with the marker, which the scheme check already rules out. Everything
                    // after the marker becomes the token, including any further query parts.
                    if(location > 0)
                    {
                        token = text.Substring(location + _shortCodeText.Length);
                    }
                    else
                    {
                        // A scheme URL without the marker is returned whole as the token.
                        token = text;
                    }
                    return true;
                }

                // Return early if it's already valid.
                if (IsValidCode(text))
                {
                    token = text;
                    return true;
                }
            }

            token = default;
            return false;
        }

        public static bool IsSchemeURL(string qrText)
        {
            return qrText.StartsWith(DorraFen.EndPointVars.EndPointVars.KeyMakerURIScheme);
        }

        /// <summary>
        /// Pulls out the 9-character token out of the URL.
        /// </summary>
        /// <param name="qrText">QR Code URL</param>
        /// <returns>Returns the token from the URL. If regex matches fail, then return null</returns>
        public static string ParseCode(string qrText)
        {
            // Only uppercase letters and digits are matched, and exactly the first 9 after
            // "token=".
            var matchObject = Regex.Match(qrText, @"token=([A-Z0-9]{9})");

            // Return if no match or if group failed
            if (!matchObject.Success)
            {
                return default;
            }

            return matchObject.Groups[1].Value;
        }

        /// <summary>
        /// True only for exactly 9 characters that are all letters or digits. char.IsLetterOrDigit
        /// accepts non-ASCII letters and either case.
        /// </summary>
        public static bool IsValidCode(string qrText)
        {
            if (qrText.Length != 9)
            {
                return false;
            }

            if (string.Concat(qrText.Where(char.IsLetterOrDigit)).Length != 9)
            {
                return false;
            }

            return true;
        }
    }
}
