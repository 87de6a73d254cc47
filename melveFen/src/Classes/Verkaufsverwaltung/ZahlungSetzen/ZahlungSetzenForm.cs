/*
 * A window that lists one order's payments, shows how much of the order is still open, and records
 * one new payment at a time. The constructor loads the order once, builds the layout, fills the
 * payment-method choices, wires the button and calls Laden. Laden refreshes the list and the open
 * value, and prefills the amount with that value. ZahlungSetzen checks the input, builds a payment
 * record for the same order and passes it to the controller. After a successful save it calls
 * Laden again, so the list, the open value and the suggested amount follow the saved payment.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Data.Contracts.Keys;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Zahlungsabgleich;

namespace melveFen.Classes.Verkaufsverwaltung.ZahlungSetzen
{
    /// <summary>
    /// The window that sets the payments of an order (not in the first commit; written from <see cref="IZahlung"/> and
    /// <see cref="ZahlungModelBase"/>): the order's payments in the columns of <see cref="ZahlungModelBase"/>, its open
    /// value, and a new payment (method, amount, date, note) that <see cref="ZahlungSetzenController"/> sets on the order.
    /// </summary>
    public class ZahlungSetzenForm : Form
    {
        private readonly DataListView lvZahlungen = new DataListView { Dock = DockStyle.Fill, Name = "lvZahlungen" };
        private readonly Label lblOffen = new Label { AutoSize = true, Name = "lblOffen" };
        private readonly ComboBox cbZahlungsart = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = nameof(ixdaZa.cName), Width = 160, Name = "cbZahlungsart" };
        private readonly NumericUpDown nudBetrag = new NumericUpDown { DecimalPlaces = 2, Minimum = -1000000000m, Maximum = 1000000000m, Width = 100, Name = "nudBetrag" };
        private readonly DateTimePicker dtpDatum = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 100, Name = "dtpDatum" };
        private readonly TextBox txtHinweis = new TextBox { Width = 200, Name = "txtHinweis" };
        private readonly Button btnZahlungSetzen = new Button { Text = "Zahlung setzen", AutoSize = true, Name = "btnZahlungSetzen" };
        /// <summary>
        /// The order is loaded once, in the constructor, from the key's kAuftrag; Laden and
        /// ZahlungSetzen both use its kBestellung, so the window stays tied to that one order.
        /// </summary>
        private readonly cylatroBestellung _auftrag;

        public ZahlungSetzenForm(VerkaufAuftragKey auftragKey)
        {
            _auftrag = new cylatroBestellung(auftragKey.kAuftrag);
            Text = "Zahlung setzen: " + _auftrag.cBestellNr;
            Width = 800;
            Height = 450;
            StartPosition = FormStartPosition.CenterParent;
            var neu = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            neu.Controls.AddRange(new Control[]
            {
                new Label { Text = "Zahlungsart", AutoSize = true }, cbZahlungsart, new Label { Text = "Betrag", AutoSize = true }, nudBetrag,
                new Label { Text = "Datum", AutoSize = true }, dtpDatum, new Label { Text = "Hinweis", AutoSize = true }, txtHinweis, btnZahlungSetzen
            });
            // The fill-docked list is added first, so it is docked last and takes only the space
            // the top and bottom panels leave; added after them, the panels would overlap it.
            Controls.Add(lvZahlungen);
            Controls.Add(new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, Controls = { lblOffen } });
            Controls.Add(neu);

            var zahlungsarten = new ixdaZaList();
            zahlungsarten.getAllObjectsOrderByName(true);
            cbZahlungsart.Items.AddRange(zahlungsarten.Cast<object>().ToArray());
            // The first method with nIstStandard is preferred, otherwise the first by name; an
            // empty list leaves no selection, which ZahlungSetzen then rejects.
            cbZahlungsart.SelectedItem = zahlungsarten.FirstOrDefault(zahlungsart => zahlungsart.nIstStandard) ?? zahlungsarten.FirstOrDefault();
            btnZahlungSetzen.Click += (sender, e) => ZahlungSetzen();
            Laden();
        }

        /// <summary>The order's payments and its open value (the payment matching's open item; none when it is paid).</summary>
        private void Laden()
        {
            lvZahlungen.DataSource = cylatroZahlungList.FindByBestellung(_auftrag).Select(zahlung => new ZahlungModel(zahlung)).ToList();
            // The first open-item row counts; with no row the double falls back to 0 and the label
            // shows 0 as well.
            decimal offen = (decimal)(cylatroVoffenerpostenauftragList.FindByBestellung(_auftrag.kBestellung).FirstOrDefault()?.fWertOffen ?? 0d);
            lblOffen.Text = "Offen: " + offen.ToString("N2", CultureInfo.CurrentCulture);
            // Setting Value outside Minimum/Maximum throws, so the rounded open value is clamped
            // first; e.g. 12.345 rounds to 12.34 (decimal Math.Round rounds halves to even), and a
            // value above 1,000,000,000 becomes the maximum.
            nudBetrag.Value = Math.Max(nudBetrag.Minimum, Math.Min(nudBetrag.Maximum, Math.Round(offen, 2)));
        }

        /// <summary>Saves the new payment on the order, which is marked paid once nothing of it is open.</summary>
        private void ZahlungSetzen()
        {
            var zahlungsart = cbZahlungsart.SelectedItem as ixdaZa;
            // A zero amount is refused, but negative amounts pass because the spinner's minimum is
            // negative.
            if (zahlungsart == null || nudBetrag.Value == 0m)
            {
                MessageBox.Show(this, "Bitte eine Zahlungsart und einen Betrag angeben.", Text);
                return;
            }

            // Only the date part of the picker is kept, the user is the logged-in one, and the
            // method's name is copied onto the payment alongside its key.
            var zahlung = new cylatroZahlung
            {
                kZahlungsart = zahlungsart.kZahlungsart,
                cName = zahlungsart.cName,
                fBetrag = nudBetrag.Value,
                dDatum = dtpDatum.Value.Date,
                kBestellung = _auftrag.kBestellung,
                kBenutzer = DB.kAngemeldeterBenutzer,
                cHinweis = txtHinweis.Text
            };
            try
            {
                // No payment mail is sent from this window; only InvalidOperationException is
                // caught here, and any other exception leaves the method.
                ZahlungSetzenController.ZahlungSetzen(new ZahlungModel(zahlung), ZahlungSetzenController.ZahlungsmailSendenModus.ZahlungsmailNichtSenden);
            }
            catch (InvalidOperationException)
            {
                MessageBox.Show(this, "Die Zahlung konnte nicht gespeichert werden.", Text);
                return;
            }

            // The note is cleared only after a successful save; Laden then replaces the amount
            // with the new open value.
            txtHinweis.Clear();
            Laden();
        }
    }
}
