using System.Text;
using System.Xml.Serialization;

namespace CYLATRO.Wawi.Leitcode.Core.Data.Settings {
    /// <summary>
    /// How the DAT file of the street directory is read and written to the database.
    /// </summary>
    public class ImportSettings {
        public int WriteBatchSize { get; set; } = 100000;

        [XmlIgnore]
        public Encoding DatEncoding { get; set; } = Encoding.GetEncoding(850);

        /// <summary>
        /// <see cref="DatEncoding"/> as its code page, the form the settings store.
        /// </summary>
        [XmlElement("DatEncoding")]
        public int DatEncodingCodePage {
            get => DatEncoding.CodePage;
            set => DatEncoding = Encoding.GetEncoding(value);
        }

        [XmlElement("ZipCode")]
        public ZipcodeSettings Zipcode { get; set; } = new ZipcodeSettings();

        public StreetSettings Street { get; set; } = new StreetSettings();
    }
}
