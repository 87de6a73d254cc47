/*
 * Shows failed booking documents in a modal checklist, every row ticked at the start. Each row
 * holds the identifier, the reference, the order numbers joined by commas, the gross amount with
 * its currency, the failure count and the error text. The three buttons close the dialog with
 * Retry, Ignore or Cancel. Ausgewaehlte then returns the documents still ticked, read back from
 * each row's Tag.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Wawi.Amazon.Contracts.BuchungsdatenKorrekturWizard;

namespace CYLATRO.Wawi.Amazon.BuchungsdatenKorrekturWizard
{
    /// <summary>
    /// The failed documents, each with the invoice it refers to, its error, how often it failed and its amount, all ticked;
    /// "Erneut verarbeiten" closes with Retry, "Fehler ignorieren" (process by hand) with Ignore, for the ticked ones.
    /// </summary>
    public class BuchungsdatenKorrekturForm : Form
    {
        private readonly System.Windows.Forms.ListView _liste;

        public BuchungsdatenKorrekturForm(string titel, IList<IAmazonBuchungsdatenFailed> buchungsdaten)
        {
            Text = titel;
            StartPosition = FormStartPosition.CenterParent;
            Width = 900;
            Height = 450;

            // With CheckBoxes on, the ticks decide which documents Ausgewaehlte returns; the
            // highlighted row plays no part.
            _liste = new System.Windows.Forms.ListView { Name = "lvBuchungsdaten", View = View.Details, FullRowSelect = true, CheckBoxes = true, Dock = DockStyle.Fill };
            foreach (var spalte in new[] { "Beleg", "Bezug", "Aufträge", "Betrag", "Fehlversuche", "Fehler" })
            {
                _liste.Columns.Add(spalte, 140);
            }

            foreach (var beleg in buchungsdaten)
            {
                // Checked = true ticks every document, so confirming without unticking applies the
                // choice to all of them; Ausgewaehlte keeps the list's order.
                _liste.Items.Add(new ListViewItem(new[]
                {
                    beleg.Identifier, beleg.Bezug, string.Join(", ", beleg.OrderIdList),
                    beleg.Brutto.ToString("N2", CultureInfo.CurrentCulture) + " " + beleg.Currency,
                    beleg.FehlgeschlagenAnzahl.ToString(CultureInfo.CurrentCulture), beleg.Error
                }) { Tag = beleg, Checked = true });
            }

            // With right-to-left flow, the first button added, Schließen, sits at the right edge,
            // and the other two follow to its left in the order they are added.
            var knoepfe = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            var schliessen = new Button { Name = "btnSchliessen", Text = "Schließen", DialogResult = DialogResult.Cancel, AutoSize = true };
            knoepfe.Controls.Add(schliessen);
            knoepfe.Controls.Add(new Button { Name = "btnIgnorieren", Text = "Fehler ignorieren, manuell verarbeiten", DialogResult = DialogResult.Ignore, AutoSize = true });
            knoepfe.Controls.Add(new Button { Name = "btnErneutVerarbeiten", Text = "Erneut verarbeiten", DialogResult = DialogResult.Retry, AutoSize = true });
            CancelButton = schliessen;
            Controls.Add(_liste);
            Controls.Add(knoepfe);
        }

        /// <summary>The ticked documents.</summary>
        public List<IAmazonBuchungsdatenFailed> Ausgewaehlte =>
            _liste.Items.Cast<ListViewItem>().Where(item => item.Checked).Select(item => (IAmazonBuchungsdatenFailed)item.Tag).ToList();
    }
}
