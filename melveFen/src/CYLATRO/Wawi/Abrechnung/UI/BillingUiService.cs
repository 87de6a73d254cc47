using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Abrechnung.UI.Contracts;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using melveFen.Classes.TorveTo;

namespace CYLATRO.Wawi.Abrechnung.UI
{
    /// <summary>
    /// The billing's questions to the user.
    /// </summary>
    public class BillingUiService : IBillingUiService
    {
        /// <summary>
        /// A merchant without a storage cost rule that names a billing article would be charged no storage: the user is asked
        /// whether to go on all the same.
        /// </summary>
        public bool CheckStorageRules(IEnumerable<LieferantKey> lieferantKeys)
        {
            List<int> ohneRegeln = lieferantKeys.Select(key => key.kLieferant).Distinct()
                .Where(kLieferant => !Lagerkostenregeln.Laden(kLieferant).Any(regel => regel.ArtikelKey != null))
                .ToList();
            if (ohneRegeln.Count == 0)
            {
                return true;
            }

            return this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(
                "Für die Lieferanten " + string.Join(", ", ohneRegeln) + " ist keine Lagerkostenregel mit einer Abrechnungsposition hinterlegt: ihnen werden keine Lagerkosten berechnet. Trotzdem fortfahren?",
                "Lagerkosten", MessageBoxButton.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
    }
}
