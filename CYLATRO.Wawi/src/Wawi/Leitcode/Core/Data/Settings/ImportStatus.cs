using System;
using System.Globalization;
using System.Xml.Serialization;

namespace CYLATRO.Wawi.Leitcode.Core.Data.Settings {
    /// <summary>
    /// When, where and from which file the street directory was last imported, and how many records it brought.
    /// </summary>
    public class ImportStatus {
        private const string DateFormat = "dd.MM.yyyy HH:mm:ss zzz";

        public ImportStatus() {
        }

        public ImportStatus(DateTimeOffset? importDate, string machineName, string filename, int zipCount, int streetCount) {
            ImportDate = importDate;
            MachineName = machineName;
            Filename = filename;
            ZipCount = zipCount;
            StreetCount = streetCount;
        }

        /// <summary>
        /// The status before any import.
        /// </summary>
        public static ImportStatus Never() {
            return new ImportStatus(null, string.Empty, string.Empty, 0, 0);
        }

        [XmlIgnore]
        public DateTimeOffset? ImportDate { get; set; }

        /// <summary>
        /// <see cref="ImportDate"/> as the settings store it; left out when there is none.
        /// </summary>
        [XmlElement("ImportDate")]
        public string ImportDateText {
            get => ImportDate?.ToString(DateFormat, CultureInfo.InvariantCulture);
            set => ImportDate = value == null ? (DateTimeOffset?)null : DateTimeOffset.ParseExact(value, DateFormat, CultureInfo.InvariantCulture);
        }

        public string Filename { get; set; }

        public string MachineName { get; set; }

        public int ZipCount { get; set; }

        public int StreetCount { get; set; }
    }
}
