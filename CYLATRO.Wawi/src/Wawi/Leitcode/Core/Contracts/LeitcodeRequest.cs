namespace CYLATRO.Wawi.Leitcode.Core.Contracts
{
    /// <summary>
    /// An address to check against the street directory.
    /// </summary>
    public class LeitcodeRequest
    {
        public LeitcodeRequest(string plz, string strasse, string ort, string iso)
        {
            Plz = plz;
            Strasse = strasse;
            Ort = ort;
            Iso = iso;
        }

        public string Plz { get; }

        /// <summary>
        /// The street with its house number, as the address holds it.
        /// </summary>
        public string Strasse { get; }

        public string Ort { get; }

        /// <summary>
        /// The country's ISO code; the directory holds German addresses only.
        /// </summary>
        public string Iso { get; }
    }
}
