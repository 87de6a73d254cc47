/*
 * One street line's fields as DatFileParser cut them: text trimmed, Plz a number without leading
 * zeros by which LeitcodeService groups the streets.
 */
namespace CYLATRO.Wawi.Leitcode.Core.Import {
    /// <summary>
    /// One street record (SB) of the DAT file.
    /// </summary>
    public class Street {
        public string Alort { get; set; }

        public string Code { get; set; }

        public string Name22 { get; set; }

        public string Name46 { get; set; }

        public int Plz { get; set; }

        public string Schluessel { get; set; }

        public string HnrBis { get; set; }

        public string HnrVon { get; set; }

        public string HnrTyp { get; set; }

        public string NameSort { get; set; }

        public string OtlSchluessel { get; set; }
    }
}
