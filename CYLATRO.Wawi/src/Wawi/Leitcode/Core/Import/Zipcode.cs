namespace CYLATRO.Wawi.Leitcode.Core.Import {
    /// <summary>
    /// One postcode record (PL) of the DAT file.
    /// </summary>
    public class Zipcode {
        public string Alort { get; set; }

        public int Plz { get; set; }

        public string Name { get; set; }

        public string Name24 { get; set; }

        public string Zusatz { get; set; }

        public string ZusatzTyp { get; set; }
    }
}
