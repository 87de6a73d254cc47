namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Steuern
{
    /// <summary>
    /// A company that went past the EU delivery threshold last calendar year, and one EU country it delivered to.
    /// </summary>
    public class EuLieferschwelleFirma
    {
        /// <summary>The company's name (tFirma.cName).</summary>
        public string Firma { get; set; }

        /// <summary>The two-letter ISO code of the country delivered to.</summary>
        public string VersandlandIso { get; set; }
    }
}
