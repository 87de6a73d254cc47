using System.Collections.Generic;
using Newtonsoft.Json;

namespace prireTec.classes.ConnectorClasses.AdditionalClasses
{
    /// <summary>
    /// A picture that the shop connector sends to the Wawi: where it can be loaded from, what it belongs to (its relation
    /// type and the owner's keys), its place among the owner's pictures and its alternative texts per language.
    /// </summary>
    public class Image : BaseConnectorModel
    {
        /// <summary>A product's picture is acknowledged as a product image, any other as a medium.</summary>
        [JsonIgnore]
        public EntityType EntityType => RelationType == ImageRelationType.Product ? EntityType.ProductImage : EntityType.Media;

        /// <summary>The keys of the entity the picture belongs to.</summary>
        public Identity ForeignKey { get; set; } = new Identity();

        public ImageRelationType RelationType { get; set; }

        /// <summary>The address the picture's data is loaded from.</summary>
        public string RemoteUrl { get; set; }

        public string Filename { get; set; }

        public string Name { get; set; }

        /// <summary>The picture's place among the owner's pictures (from 1).</summary>
        public int Sort { get; set; }

        public List<ImageI18n> I18ns { get; set; } = new List<ImageI18n>();

        /// <summary>The owner's kind as the warnings name it ("Artikel" for "Artikel-Bild").</summary>
        public string GetImageType()
        {
            switch (RelationType)
            {
                case ImageRelationType.Category:
                    return "Kategorie";
                case ImageRelationType.Manufacturer:
                    return "Hersteller";
                case ImageRelationType.Specifics:
                    return "Merkmal";
                case ImageRelationType.SpecificsWithValue:
                    return "Merkmalwert";
                default:
                    return "Artikel";
            }
        }
    }
}
