using System.Drawing;

namespace tpminfo
{
    internal static class ClassMyImages
    {
        /// <summary>
        /// Returns a new bitmap of the same size in which every pixel takes the given colour and
        /// keeps its own alpha, so the image keeps its shape.
        /// </summary>
        public static Bitmap ChangeToColor(Bitmap bitmap, Color color)
        {
            var result = new Bitmap(bitmap.Width, bitmap.Height);

            for (var y = 0; y < bitmap.Height; y++)
            {
                for (var x = 0; x < bitmap.Width; x++)
                {
                    var alpha = bitmap.GetPixel(x, y).A;
                    result.SetPixel(x, y, Color.FromArgb(alpha, color.R, color.G, color.B));
                }
            }

            return result;
        }
    }
}
