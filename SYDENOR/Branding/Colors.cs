using Eto.Drawing;

namespace SYDENOR.Branding
{
    /// <summary>
    /// Contains colors used by the user interface.
    /// </summary>
    public static class Colors
    {
        /// <summary>
        /// Opaque dark grey: Eto's FromArgb takes red, green and blue, then alpha.
        /// </summary>
        public static Color ReadOnlyLabels { get; set; } = Color.FromArgb(80, 80, 80, 255);
    }
}
