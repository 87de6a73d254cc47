/*
 * Column layout of street lines: Prefix picks the DAT lines that are streets, and DatFileParser
 * reads each IndexRange as inclusive, 1-based columns From to To.
 */
namespace CYLATRO.Wawi.Leitcode.Core.Data.Settings {
    /// <summary>
    /// Layout of the street records (SB) of the DAT file.
    /// </summary>
    public class StreetSettings {
        /// <summary>
        /// LeitcodeService compares the prefix ordinally at the start of each line, so case counts.
        /// </summary>
        public string Prefix { get; set; } = "SB";

        public IndexRange Alort { get; set; } = new IndexRange(18, 25);

        public IndexRange Code { get; set; } = new IndexRange(177, 179);

        public IndexRange Name22 { get; set; } = new IndexRange(148, 169);

        public IndexRange Name46 { get; set; } = new IndexRange(102, 147);

        public IndexRange Plz { get; set; } = new IndexRange(172, 176);

        public IndexRange Schluessel { get; set; } = new IndexRange(26, 36);

        public IndexRange HnrBis { get; set; } = new IndexRange(45, 52);

        public IndexRange HnrVon { get; set; } = new IndexRange(37, 44);

        /// <summary>
        /// A range whose two ends are equal covers exactly one character.
        /// </summary>
        public IndexRange HnrTyp { get; set; } = new IndexRange(171, 171);

        public IndexRange NameSort { get; set; } = new IndexRange(56, 101);

        public IndexRange OtlSchluessel { get; set; } = new IndexRange(180, 182);
    }
}
