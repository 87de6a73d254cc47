/*
 * Changes the handling user (Verkauf.tAuftrag.kBenutzer) of a set of sales documents. The keys
 * become SQL parameters, and the dialog offers the active users sorted by display value. One
 * UPDATE then writes the chosen user to all of the documents.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Dialoge.BearbeiterWechseln;
using prireTec;
using prireTec.classes.solsaTec;

namespace CYLATRO.Wawi.Verkaufsverwaltung.BearbeiterWechseln
{
    /// <summary>
    /// Gives orders, offers and subscriptions (all rows of Verkauf.tAuftrag) the handling user chosen in
    /// <see cref="BearbeiterWechselnForm" />: the order's user, Verkauf.tAuftrag.kBenutzer, that the sales lists show as
    /// "Bearbeiter".
    /// </summary>
    public class BearbeiterWechselnDialogService : IBearbeiterWechselnDialogService
    {
        public bool OpenDialog(IEnumerable<VerkaufAuftragKey> auftraege)
        {
            // Duplicate keys are dropped first, so the count shown in the dialog and the IN list
            // both cover distinct documents; keys 5, 5, 7 give two parameters.
            var aSchluessel = DB.CreateAnonymousParameters("k", auftraege.Select(auftrag => auftrag.kAuftrag).Distinct()).ToList();
            // With no keys, no dialog opens and nothing is written.
            if (aSchluessel.Count == 0)
            {
                return false;
            }

            var benutzer = cylatroBenutzerList.FindAll().Where(b => b.nAktiv).OrderBy(b => b.DisplayValue).ToList();
            using (var form = new BearbeiterWechselnForm(benutzer, aSchluessel.Count, DB.kAngemeldeterBenutzer))
            {
                // Cancelling, or confirming with no user chosen, writes nothing and reports false.
                if (form.ShowDialog() != DialogResult.OK || form.Benutzer == null)
                {
                    return false;
                }

                // The IN list is made of the parameters' own names, so each key stays a parameter
                // value, and @kBenutzer is appended to the same array.
                DB.executeCommandSQL("UPDATE Verkauf.tAuftrag SET kBenutzer = @kBenutzer WHERE kAuftrag IN ("
                    + string.Join(", ", aSchluessel.Select(oParameter => oParameter.ParameterName)) + ")",
                    aSchluessel.Concat(new[] { new pelriTix("@kBenutzer", form.Benutzer.kBenutzer) }).ToArray());
            }

            return true;
        }
    }
}
