/*
 * Supplies the table, key column, reset columns and title for VCS positions. Clearing an error
 * sets nFehlerhaft, the severity and the error code to 0 and the error text to NULL.
 */
using CYLATRO.Wawi.Amazon.Contracts.BuchungsdatenKorrekturWizard;

namespace CYLATRO.Wawi.Amazon.BuchungsdatenKorrekturWizard
{
    /// <summary>
    /// The error handling of failed VCS documents (positions in Amazon.tVcs).
    /// </summary>
    public class VcsKorrekturWizardService : BuchungsdatenKorrekturWizardService, IVcsKorrekturWizardService
    {
        protected override string Tabelle => "Amazon.tVcs";

        protected override string Schluessel => "kVcs";

        protected override string FehlerZuruecksetzen => "nFehlerhaft = 0, nSchweregrad = 0, nFehlercode = 0, cFehler = NULL";

        protected override string Titel => "VCS-Fehlerbehandlung";
    }
}
