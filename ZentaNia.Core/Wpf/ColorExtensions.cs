using System;
using System.Windows.Media;

namespace ZentaNia.Core
{
    public static class ColorExtensions
    {
        /// <summary>The colour with each channel lowered by the share k (0.4: 40% darker).</summary>
        public static Color ToDark(this Color color, double k)
        {
            return Scale(color, 1 - k);
        }

        /// <summary>The colour with each channel raised by the share k, each at most 255.</summary>
        public static Color ToLight(this Color color, double k)
        {
            return Scale(color, 1 + k);
        }

        static Color Scale(Color color, double factor)
        {
            Func<byte, byte> scale = c => (byte)Math.Max(0, Math.Min(255, Math.Round(c * factor)));
            return Color.FromArgb(color.A, scale(color.R), scale(color.G), scale(color.B));
        }
    }
}
