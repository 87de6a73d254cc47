namespace melveFen.Classes.Image
{
    using System.Collections.Generic;
    using System.Drawing.Imaging;

    /// <summary>
    /// The file dialogs' image settings of a dialog that loads and exports pictures (the category details hold one).
    /// </summary>
    public class ImageDialogTools
    {
        /// <summary>The formats a picture is exported in, by file extension (without its dot).</summary>
        public readonly Dictionary<string, ImageFormat> dctImageExtensions = new Dictionary<string, ImageFormat>(System.StringComparer.OrdinalIgnoreCase)
        {
            { "jpg", ImageFormat.Jpeg }, { "jpeg", ImageFormat.Jpeg }, { "png", ImageFormat.Png }, { "gif", ImageFormat.Gif },
            { "bmp", ImageFormat.Bmp }, { "tif", ImageFormat.Tiff }, { "tiff", ImageFormat.Tiff }
        };

        /// <summary>The open dialog's filter: every picture format at once, or all files.</summary>
        public string cImageExtensionsString
        {
            get { return "Bilder|*." + string.Join(";*.", dctImageExtensions.Keys) + "|Alle Dateien|*.*"; }
        }

        /// <summary>The save dialog's filter: one entry a format, so the chosen one gives the file its extension.</summary>
        public string cImageExtensionsList
        {
            get
            {
                var lEintraege = new List<string>();
                foreach (string cEndung in dctImageExtensions.Keys)
                    lEintraege.Add(cEndung.ToUpperInvariant() + "|*." + cEndung);
                return string.Join("|", lEintraege);
            }
        }
    }
}
