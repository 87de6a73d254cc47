/*
 * Shows the orders in a modal list and remembers the key of the order the user confirms;
 * GetSelectedAuftragKey returns it, so read it only after ShowDialog returns true.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Amazon.Contracts.AmazonAuftragauswahl.UI;
using CYLATRO.Wawi.Amazon.Contracts.Domain;

namespace CYLATRO.Wawi.Amazon.AmazonAuftragauswahl.UI
{
    /// <summary>
    /// Zeigt die passenden Aufträge in <see cref="AmazonAuftragsauswahlForm" /> und merkt sich den bestätigten.
    /// </summary>
    public class AmazonAuftragsauswahlDialogService : IAmazonAuftragsauswahlDialogService
    {
        /// <summary>
        /// A cancelled dialog does not reset it, so it may still hold the key from an earlier
        /// confirmed one.
        /// </summary>
        private VerkaufAuftragKey _selectedAuftragKey;

        public bool ShowDialog(IEnumerable<IAmazonAuftragauswahlEntity> auftraege)
        {
            using (var form = new AmazonAuftragsauswahlForm(auftraege.ToList()))
            {
                if (form.ShowDialog() != DialogResult.OK || form.SelectedAuftrag == null)
                {
                    return false;
                }

                _selectedAuftragKey = form.SelectedAuftrag.AuftragKey;
                return true;
            }
        }

        public VerkaufAuftragKey GetSelectedAuftragKey() => _selectedAuftragKey;
    }
}
