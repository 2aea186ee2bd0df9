using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace PeldeTra
{
    /// <summary>
    /// Scales button images to the space a button leaves for them.
    /// </summary>
    public static class ImageResampler
    {
        /// <summary>
        /// A copy of src as large as fits in width × height, keeping its proportions.
        /// </summary>
        public static Image ResampleImage(Bitmap src, int width, int height)
        {
            double scale = Math.Min((double)width / src.Width, (double)height / src.Height);
            var result = new Bitmap(Math.Max(1, (int)(src.Width * scale)), Math.Max(1, (int)(src.Height * scale)));
            using (Graphics g = Graphics.FromImage(result))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(src, 0, 0, result.Width, result.Height);
            }
            return result;
        }
    }
}
