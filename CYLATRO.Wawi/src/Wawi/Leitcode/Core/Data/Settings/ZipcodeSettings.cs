/*
 * Column layout of postcode lines, read the same way as the street layout; each default holds
 * until its setter replaces it.
 */
namespace CYLATRO.Wawi.Leitcode.Core.Data.Settings {
    /// <summary>
    /// Layout of the postcode records (PL) of the DAT file.
    /// </summary>
    public class ZipcodeSettings {
        public string Prefix { get; set; } = "PL";

        public IndexRange Alort { get; set; } = new IndexRange(23, 30);

        /// <summary>
        /// Parsed as a number, so these columns may hold only digits apart from surrounding blanks.
        /// </summary>
        public IndexRange Plz { get; set; } = new IndexRange(18, 22);

        public IndexRange Name { get; set; } = new IndexRange(35, 74);

        public IndexRange Name24 { get; set; } = new IndexRange(106, 129);

        public IndexRange Zusatz { get; set; } = new IndexRange(75, 104);

        public IndexRange ZusatzTyp { get; set; } = new IndexRange(105, 105);
    }
}
