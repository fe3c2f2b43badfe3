// Blank placeholder images for the service status (red, green, blue).
using System.Drawing;

namespace RentaRa.Properties
{
    public static class Resources
    {
        public static Bitmap Red { get { return Blank(Color.Red); } }
        public static Bitmap Green { get { return Blank(Color.Green); } }
        public static Bitmap Blue { get { return Blank(Color.Blue); } }

        /// <summary>
        /// Each property access builds a new 36×29 bitmap filled with one colour, so the caller
        /// owns it; tests identify the status by this colour's ARGB value.
        /// </summary>
        private static Bitmap Blank(Color color)
        {
            Bitmap image = new Bitmap(36, 29);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(color);
            }
            return image;
        }
    }
}
