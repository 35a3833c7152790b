using Eto.Drawing;

namespace SYDENOR.Branding
{
    /// <summary>
    /// Contains colors used by the user interface.
    /// </summary>
    public static class Colors
    {
        /// <summary>
        /// Alpha comes first in FromArgb, so this is fully opaque mid grey (80 alpha?) — argument
        /// order is alpha, red, green, blue.
        /// </summary>
        public static Color ReadOnlyLabels { get; set; } = Color.FromArgb(80, 80, 80, 255);
    }
}
