using System.Collections.Generic;

namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// A file that the buyer of a product can download: where it is, how often and how long.
    /// </summary>
    public class ProductFileDownload
    {
        public string Path { get; set; }

        public int MaxDownloads { get; set; }

        public int MaxDays { get; set; }

        public int Sort { get; set; }

        public System.DateTime? CreationDate { get; set; }

        public List<ProductFileDownloadI18n> I18ns { get; set; } = new List<ProductFileDownloadI18n>();
    }
}
