/*
 * Placeholders for the missing light bulb images: each is a plain 64x64 filled circle drawn in code,
 * bright yellow-green for on and grey for off, so the two states are told apart by colour alone.
 * Each is drawn on first use and the same bitmap is handed out after that.
 */
using System.Drawing.Drawing2D;

namespace RalsaBex.Properties
{
    public static class Resources
    {
        private static Bitmap? lightBulbOn;
        private static Bitmap? lightBulbOff;

        public static Bitmap LightBulbOn => lightBulbOn ??= DrawBulb(Color.GreenYellow, Color.OliveDrab);

        public static Bitmap LightBulbOff => lightBulbOff ??= DrawBulb(Color.Gray, Color.DimGray);

        private static Bitmap DrawBulb(Color fill, Color outline)
        {
            var bitmap = new Bitmap(64, 64);
            using (Graphics g = Graphics.FromImage(bitmap))
            using (var brush = new SolidBrush(fill))
            using (var pen = new Pen(outline, 3))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.Clear(Color.Transparent);
                g.FillEllipse(brush, 4, 4, 56, 56);
                g.DrawEllipse(pen, 4, 4, 56, 56);
            }
            return bitmap;
        }
    }
}
