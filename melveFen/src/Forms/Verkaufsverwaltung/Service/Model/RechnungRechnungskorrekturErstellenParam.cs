/*
 * Bundles the inputs for creating an invoice correction: the constructor wraps the raw invoice and
 * order ids into their key types once, and all four values are read-only afterwards.
 */
using CYLATRO.Data.Contracts.Keys;

namespace melveFen.Forms.Verkaufsverwaltung.Service.Model
{
    public class RechnungRechnungskorrekturErstellenParam
    {
        public RechnungRechnungskorrekturErstellenParam(int rechnungsId, int auftragsId, bool istExterneRechnung, string rechnungsNummer)
        {
            RechnungKey = new RechnungKey(rechnungsId);
            AuftragKey = new VerkaufAuftragKey(auftragsId);
            IstExterneRechnung = istExterneRechnung;
            RechnungsNummer = rechnungsNummer;
        }

        public RechnungKey RechnungKey { get; }
        public VerkaufAuftragKey AuftragKey { get; }
        public bool IstExterneRechnung { get; }
        public string RechnungsNummer { get; }
    }
}
