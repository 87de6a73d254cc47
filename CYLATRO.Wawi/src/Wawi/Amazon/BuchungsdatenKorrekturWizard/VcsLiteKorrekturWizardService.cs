using CYLATRO.Wawi.Amazon.Contracts.BuchungsdatenKorrekturWizard;

namespace CYLATRO.Wawi.Amazon.BuchungsdatenKorrekturWizard
{
    /// <summary>
    /// The error handling of failed VCS Lite documents (positions in Amazon.tVcsLite).
    /// </summary>
    public class VcsLiteKorrekturWizardService : BuchungsdatenKorrekturWizardService, IVcsLiteKorrekturWizardService
    {
        protected override string Tabelle => "Amazon.tVcsLite";

        protected override string Schluessel => "kVcsLite";

        protected override string FehlerZuruecksetzen => "dFehlgeschlagenUtc = NULL, nSchweregrad = 0, nFehlercode = 0, cFehler = NULL";

        protected override string Titel => "VCS-Lite-Fehlerbehandlung";
    }
}
