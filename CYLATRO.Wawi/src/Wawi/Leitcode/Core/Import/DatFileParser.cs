/*
 * Cuts one DAT line into the fields of a Street or a Zipcode by the column ranges of
 * ImportSettings. LeitcodeService hands it only lines that begin with the matching prefix. Text
 * fields come back trimmed and postcodes as integers.
 */
using System.Globalization;

using CYLATRO.Wawi.Leitcode.Core.Data.Settings;

namespace CYLATRO.Wawi.Leitcode.Core.Import {
    /// <summary>
    /// Reads the fixed-width records of the DAT file by the column layout of the import settings.
    /// </summary>
    public class DatFileParser {
        private readonly ImportSettings _settings;

        public DatFileParser(ImportSettings settings) {
            _settings = settings;
        }

        public Street ParseStreet(string line) {
            var layout = _settings.Street;

            return new Street {
                Alort = Field(line, layout.Alort),
                Code = Field(line, layout.Code),
                Name22 = Field(line, layout.Name22),
                Name46 = Field(line, layout.Name46),
                Plz = Number(line, layout.Plz),
                Schluessel = Field(line, layout.Schluessel),
                HnrBis = Field(line, layout.HnrBis),
                HnrVon = Field(line, layout.HnrVon),
                HnrTyp = Field(line, layout.HnrTyp),
                NameSort = Field(line, layout.NameSort),
                OtlSchluessel = Field(line, layout.OtlSchluessel),
            };
        }

        public Zipcode ParseZipcode(string line) {
            var layout = _settings.Zipcode;

            return new Zipcode {
                Alort = Field(line, layout.Alort),
                Plz = Number(line, layout.Plz),
                Name = Field(line, layout.Name),
                Name24 = Field(line, layout.Name24),
                Zusatz = Field(line, layout.Zusatz),
                ZusatzTyp = Field(line, layout.ZusatzTyp),
            };
        }

        private static string Field(string line, IndexRange range) {
            // From and To are 1-based and inclusive: From 18, To 25 gives Substring(17, 8). A line
            // that ends before To throws ArgumentOutOfRangeException.
            return line.Substring(range.From - 1, range.To - range.From + 1).Trim();
        }

        private static int Number(string line, IndexRange range) {
            // NumberStyles.None admits digits only; Field has already trimmed the blanks. "01067"
            // becomes 1067, so the leading zero is lost. An empty or non-digit field throws
            // FormatException.
            return int.Parse(Field(line, range), NumberStyles.None, CultureInfo.InvariantCulture);
        }
    }
}
