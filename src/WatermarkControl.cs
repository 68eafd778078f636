namespace Watermark_Studio
{
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;

    /// <summary>
    /// Helpers for the picture watermark. Each returns a new bitmap and leaves its argument as
    /// it was.
    /// </summary>
    public static class WatermarkControl
    {
        /// <summary>Rotates by angle degrees about offset, on a canvas of the same size.</summary>
        public static Bitmap RotateImage(Bitmap image, PointF offset, float angle)
        {
            Bitmap rotated = new Bitmap(image.Width, image.Height, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(rotated))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.TranslateTransform(offset.X, offset.Y);
                g.RotateTransform(angle);
                g.TranslateTransform(-offset.X, -offset.Y);
                g.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height));
            }
            return rotated;
        }

        /// <summary>Multiplies width by factors.X and height by factors.Y.</summary>
        public static Bitmap ScaleImage(Bitmap image, PointF factors)
        {
            Bitmap scaled = new Bitmap((int)(image.Width * factors.X), (int)(image.Height * factors.Y), PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(scaled))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(image, new Rectangle(0, 0, scaled.Width, scaled.Height));
            }
            return scaled;
        }

        /// <summary>Multiplies each pixel's alpha by opacity (0 to 1).</summary>
        public static Bitmap SetImgOpacity(Bitmap image, float opacity)
        {
            Bitmap faded = new Bitmap(image.Width, image.Height, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(faded))
            using (ImageAttributes attributes = new ImageAttributes())
            {
                attributes.SetColorMatrix(new ColorMatrix { Matrix33 = opacity });
                g.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
            }
            return faded;
        }
    }
}
