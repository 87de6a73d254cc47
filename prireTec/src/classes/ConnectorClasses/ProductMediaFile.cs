using System.Collections.Generic;

namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// A media file of a product (a document, a video): its path or address, kind and place.
    /// </summary>
    public class ProductMediaFile : BaseConnectorModel
    {
        public string Path { get; set; }

        public string Url { get; set; }

        public string MediaFileCategory { get; set; }

        public string Type { get; set; }

        public int Sort { get; set; }

        public List<ProductMediaFileI18n> I18ns { get; set; } = new List<ProductMediaFileI18n>();

        public List<ProductMediaFileAttr> Attributes { get; set; } = new List<ProductMediaFileAttr>();
    }
}
