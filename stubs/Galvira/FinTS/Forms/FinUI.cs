// Stand-in for the banking SDK's FinTS dialog settings (not served by NuGet): the font of its forms.
using System.Drawing;

namespace Galvira.FinTS.Forms
{
    public static class FinUI
    {
        public static Font FormFont { get; set; } = SystemFonts.MessageBoxFont;
    }
}
