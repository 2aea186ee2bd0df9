using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using ZXing;
using ZXing.Common;
using ZXing.QrCode;

namespace IxveliaRetail_Common
{
    /// <summary>
    /// How much of a QR code may be lost and still read: L 7%, M 15%, Q 25%, H 30%.
    /// </summary>
    public enum ErrorCorrectionLevel
    {
        L,
        M,
        Q,
        H
    }

    /// <summary>
    /// QR code pictures; the encoding is ZXing.Net's.
    /// </summary>
    public static class QRCode
    {
        /// <summary>
        /// Draws the QR code of the text black on white, size pixels a module, with the quiet
        /// zone of four modules around it.
        /// </summary>
        public static Bitmap Generate(string text, int size, ErrorCorrectionLevel level, PixelFormat pixelFormat)
        {
            var hints = new Dictionary<EncodeHintType, object>
            {
                { EncodeHintType.ERROR_CORRECTION, new[] { ZXing.QrCode.Internal.ErrorCorrectionLevel.L, ZXing.QrCode.Internal.ErrorCorrectionLevel.M,
                    ZXing.QrCode.Internal.ErrorCorrectionLevel.Q, ZXing.QrCode.Internal.ErrorCorrectionLevel.H }[(int)level] }
            };
            BitMatrix matrix = new QRCodeWriter().encode(text, BarcodeFormat.QR_CODE, 0, 0, hints);

            var bitmap = new Bitmap(matrix.Width * size, matrix.Height * size, pixelFormat);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                for (int y = 0; y < matrix.Height; y++)
                {
                    for (int x = 0; x < matrix.Width; x++)
                    {
                        if (matrix[x, y])
                            g.FillRectangle(Brushes.Black, x * size, y * size, size, size);
                    }
                }
            }
            return bitmap;
        }
    }
}
