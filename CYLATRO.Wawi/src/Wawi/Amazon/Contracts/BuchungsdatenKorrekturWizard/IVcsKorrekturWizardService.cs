using System.Collections.Generic;
using CYLATRO.Database;

namespace CYLATRO.Wawi.Amazon.Contracts.BuchungsdatenKorrekturWizard
{
    /// <summary>
    /// The correction of failed VCS documents (the bookings list's error handling): shows them and corrects the chosen ones on
    /// the list's connection.
    /// </summary>
    public interface IVcsKorrekturWizardService
    {
        void Show(IDatabaseConnection connection, List<IAmazonBuchungsdatenFailed> buchungsdaten);
    }
}
