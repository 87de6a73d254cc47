using prireTec.classes.solsaTec;

namespace prireTec.classes.Models.Steuerverwaltung
{
    /// <summary>
    /// A firm whose tax zones the tax management shows (tSteuerzone.kFirma); key 0 holds the zones that belong to no firm
    /// of its own.
    /// </summary>
    public class SteuerverwaltungFirma
    {
        public SteuerverwaltungFirma(cylatroFirmaBase firma, string ustIdNr)
        {
            Firma = firma;
            UstIdNr = ustIdNr;
        }

        /// <summary>The firm's record (tFirma).</summary>
        public cylatroFirmaBase Firma { get; }

        /// <summary>The key that the firm's tax zones carry (tSteuerzone.kFirma).</summary>
        public int InternerFirmenschluessel => Firma.kFirma;

        public string Name => Firma.cName;

        /// <summary>The firm's VAT id (tFirma.cUSTID).</summary>
        public string UstIdNr { get; }
    }
}
