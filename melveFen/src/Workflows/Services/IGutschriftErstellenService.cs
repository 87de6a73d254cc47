/*
 * Two operations on a cylatroRmretoure: ErstelleGutschrift with Versandkosten and Kupon modes, a
 * status text and an asEntwurf flag, and AuftragBezahlen with a comment and a kZahlungsArt id.
 */
using CYLATRO.Wawi.Retouren.Contracts;
using prireTec.classes.solsaTec;

namespace melveFen.Workflows.Services
{
    public interface IGutschriftErstellenService
    {
        void ErstelleGutschrift(
            cylatroRmretoure input,
            GutschriftErstellenVersandkostenModus versandkostenModus,
            string statusText,
            bool asEntwurf,
            CYLATRO.Wawi.Retouren.Contracts.KuponGutschriftModus kuponGutschriftModus
        );

        void AuftragBezahlen(cylatroRmretoure retoure, string kommentar, int kZahlungsArt);
    }
}
