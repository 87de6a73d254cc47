/*
 * Shows and edits the payments of one incoming invoice. The constructor builds the controls, loads
 * the payment types and calls Laden. Laden reads the payments, the gross amount of the positions
 * and the payment keys that already have an outgoing payment, then rebuilds the list and the
 * remaining amount. ZahlungSetzen and ZahlungEntfernen check the selection against that key set
 * and against Restbetrag, write to the database and call Laden again. _zahlungen,
 * _zahlungenMitAusgang, _brutto and Restbetrag change only in Laden, so after any write they are
 * current only once Laden has run.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using melveFen.Forms.Beschaffung.Eingangsrechnung.Ausgangszahlung;
using melveFen.Forms.Beschaffung.Eingangsrechnung.Resources;
using melveFen.Forms.Beschaffung.Lieferantenauswahl.Resources;
using prireTec;
using prireTec.classes.solsaTec;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

namespace melveFen.Forms.Beschaffung.Eingangsrechnung
{
    /// <summary>
    /// Die Zahlungen einer Eingangsrechnung (tZahlung.kEingangsrechnung), wie die Eingangsrechnungsliste sie öffnet: zeigt
    /// den Restbetrag der Rechnung, setzt eine Zahlung (Datum, Betrag, Zahlungsart, Hinweis, Anzahlung), ändert die gewählte
    /// oder entfernt sie. Eine Zahlung auf eine Eingangsrechnung geht aus und steht negativ in tZahlung (so legt die
    /// Ausgangszahlung sie voraus); eine Zahlung, für die schon eine Ausgangszahlung angelegt ist
    /// (tZahlungsabgleichAusgang.kZahlungAusgang), bleibt, wie sie ist. Für eine neu gesetzte Zahlung öffnet sie die
    /// Ausgangszahlung (<see cref="EingangsrechnungAusgangszahlungController"/>: hinter der Lizenz des Bank-SDK, mit dem
    /// Bruttobetrag der Rechnung und der Standardwährung).
    /// </summary>
    public class EingangsrechnungZahlung : talteNor.cylatroForm.cylatroForm
    {
        /// <summary>
        /// Loaded once in the constructor; its key is the parameter of every query below.
        /// </summary>
        private readonly cylatroEingangsrechnung _rechnung;
        private readonly Label lblRestbetrag = new Label { AutoSize = true };
        private readonly DateTimePicker dtpDatum = new DateTimePicker { Format = DateTimePickerFormat.Short };
        private readonly TextBox txtBetrag = new TextBox { Name = "txtBetrag" };
        private readonly ComboBox cbZahlungsart = new ComboBox { Name = "cbZahlungsart", DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "cName" };
        private readonly TextBox txtHinweis = new TextBox { Name = "txtHinweis" };
        private readonly CheckBox chkAnzahlung = new CheckBox { Name = "chkAnzahlung", AutoSize = true };
        private readonly Button btnSetzen = new Button { Name = "btnSetzen", AutoSize = true };
        private readonly ListView lvZahlungen = new ListView { Name = "lvZahlungen", View = View.Details, FullRowSelect = true, MultiSelect = false, Dock = DockStyle.Fill };
        private readonly Button btnLoeschen = new Button { Name = "btnLoeschen", AutoSize = true };
        private cylatroZahlungList _zahlungen = new cylatroZahlungList();
        /// <summary>
        /// Holds the payment keys listed in tZahlungsabgleichAusgang for this invoice; both buttons
        /// refuse to touch a payment whose key is in here.
        /// </summary>
        private HashSet<int> _zahlungenMitAusgang = new HashSet<int>();
        /// <summary>
        /// The gross sum of the positions without payments subtracted, kept so that ZahlungSetzen
        /// can hand it to the outgoing payment.
        /// </summary>
        private decimal _brutto;

        public EingangsrechnungZahlung(int kEingangsrechnung)
        {
            _rechnung = new cylatroEingangsrechnung(kEingangsrechnung);
            Text = string.Format(LieferantenauswahlResources.EingangsrechnungZahlung_EingangsrechnungZahlung_Eingangsrechnung, _rechnung.cEigeneRechnungsnummer);
            Width = 640;
            Height = 480;
            StartPosition = FormStartPosition.CenterParent;

            var rechnung = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            rechnung.Controls.Add(new Label { AutoSize = true, Text = EingangsrechnungResource.EingangsrechnungZahlung_Label_Eigene_Rechnungsnummer + " " + _rechnung.cEigeneRechnungsnummer });
            rechnung.Controls.Add(new Label { AutoSize = true, Text = EingangsrechnungResource.EingangsrechnungZahlung_Label_FremdbelegnummerHeader_Text + " " + _rechnung.cFremdbelegnummer });
            rechnung.Controls.Add(lblRestbetrag);
            var zahlung = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            zahlung.Controls.Add(new Label { AutoSize = true, Text = EingangsrechnungResource.EingangsrechnungZahlung_Label_Datum });
            zahlung.Controls.Add(dtpDatum);
            zahlung.Controls.Add(new Label { AutoSize = true, Text = EingangsrechnungResource.EingangsrechnungZahlung_Label_Betrag });
            zahlung.Controls.Add(txtBetrag);
            zahlung.Controls.Add(new Label { AutoSize = true, Text = EingangsrechnungResource.EingangsrechnungZahlung_Label_Zahlungsart });
            zahlung.Controls.Add(cbZahlungsart);
            zahlung.Controls.Add(new Label { AutoSize = true, Text = EingangsrechnungResource.EingangsrechnungZahlung_Label_Hinweis });
            zahlung.Controls.Add(txtHinweis);
            zahlung.Controls.Add(chkAnzahlung);
            zahlung.Controls.Add(btnSetzen);
            chkAnzahlung.Text = EingangsrechnungResource.EingangsrechnungZahlung_CheckBox_Anzahlung;
            btnSetzen.Text = EingangsrechnungResource.EingangsrechnungZahlung_Button_Setzen;
            btnLoeschen.Text = EingangsrechnungResource.EingangsrechnungZahlung_Button_Loeschen;
            btnLoeschen.Dock = DockStyle.Bottom;
            lvZahlungen.Columns.Add(EingangsrechnungResource.EingangsrechnungZahlung_Label_Datum, 90);
            lvZahlungen.Columns.Add(EingangsrechnungResource.EingangsrechnungZahlung_Label_Betrag, 90);
            lvZahlungen.Columns.Add(EingangsrechnungResource.EingangsrechnungZahlung_Label_Zahlungsart, 120);
            lvZahlungen.Columns.Add(EingangsrechnungResource.EingangsrechnungZahlung_ListViewExHeader_Benutzer, 100);
            lvZahlungen.Columns.Add(LieferantenauswahlResources.EingangsrechnungZahlung_EingangsrechnungZahlung_Ausgangszahlung_vorhanden, 120);
            // WinForms docks the last added control first, so the controls are added bottom-up:
            // rechnung ends at the top, zahlung below it, the delete button at the bottom and the
            // list fills the remaining space.
            Controls.Add(lvZahlungen);
            Controls.Add(btnLoeschen);
            Controls.Add(zahlung);
            Controls.Add(rechnung);

            // Each item is a DataRowView, which ZahlungSetzen reads by the column names cName and
            // kZahlungsart.
            cbZahlungsart.DataSource = DB.getDataRows("SELECT kZahlungsart, cName FROM tZahlungsart ORDER BY cName");
            cbZahlungsart.ValueMember = "kZahlungsart";
            btnSetzen.Click += (sender, e) => ZahlungSetzen();
            btnLoeschen.Click += (sender, e) => ZahlungEntfernen();
            // Fills the list and the remaining amount before the form is shown.
            Laden();
        }

        /// <summary>Der Bruttobetrag der Rechnung (ihre Positionen) abzüglich ihrer Zahlungen.</summary>
        public decimal Restbetrag { get; private set; }

        /// <summary>
        /// Resolved from the container on every access, not cached.
        /// </summary>
        private static IMessageWindowService Meldungen => DiContainer.Instance.GetInstance<IMessageWindowService>();

        private void Laden()
        {
            var kEingangsrechnung = new pelriTix("@kEingangsrechnung", _rechnung.kEingangsrechnung);
            _zahlungen = new cylatroZahlungList();
            _zahlungen.fillListFromDB("SELECT * FROM tZahlung WHERE kEingangsrechnung = @kEingangsrechnung ORDER BY dDatum, kZahlung", true, kEingangsrechnung);
            // Gross per position is quantity × net price × (100 + VAT) / 100, e.g. 2 × 10.00 at 19
            // gives 2 × 10 × 119 / 100 = 23.80. ISNULL makes an invoice without positions 0, and a
            // failed parse also leaves brutto at 0.
            decimal.TryParse(DB.getScalar("SELECT ISNULL(SUM(fMenge * fEKNetto * (100 + fMwSt) / 100), 0) FROM tEingangsrechnungPos WHERE kEingangsrechnung = @kEingangsrechnung",
                new pelriTix("@kEingangsrechnung", _rechnung.kEingangsrechnung)), NumberStyles.Any, CultureInfo.CurrentCulture, out var brutto);
            // Rows with a null key are skipped, and duplicate keys collapse in the set; the keys
            // are later compared with kZahlung.
            _zahlungenMitAusgang = new HashSet<int>(DB.getDataRows("SELECT kZahlungAusgang FROM tZahlungsabgleichAusgang WHERE kEingangsrechnung = @kEingangsrechnung",
                    new pelriTix("@kEingangsrechnung", _rechnung.kEingangsrechnung)).Rows.Cast<System.Data.DataRow>()
                .Where(row => row[0] != DBNull.Value).Select(row => Convert.ToInt32(row[0], CultureInfo.InvariantCulture)));
            _brutto = brutto;
            // Die Zahlungen stehen negativ: gezahlt ist ihre Summe mit umgekehrtem Vorzeichen.
            Restbetrag = brutto + _zahlungen.Sum(z => z.fBetrag);
            lblRestbetrag.Text = EingangsrechnungResource.EingangsrechnungZahlung_Label_Restbetrag + " " + Restbetrag.ToString("N2");

            // The list is rebuilt from scratch, so any selection is lost after every reload; Tag
            // carries the payment object back to the button handlers.
            lvZahlungen.Items.Clear();
            foreach (cylatroZahlung oZahlung in _zahlungen)
            {
                // The columns follow the five headers added in the constructor, in the same order.
                lvZahlungen.Items.Add(new ListViewItem(new[]
                {
                    oZahlung.dDatum?.ToShortDateString() ?? "",
                    (-oZahlung.fBetrag).ToString("N2"),
                    oZahlung.cName,
                    oZahlung.Benutzer?.cName ?? LieferantenauswahlResources.EingangsrechnungZahlung_EingangsrechnungZahlung__Nicht_vergeben_,
                    _zahlungenMitAusgang.Contains(oZahlung.kZahlung) ? LieferantenauswahlResources.EingangsrechnungZahlung_EingangsrechnungZahlung_Ja : LieferantenauswahlResources.EingangsrechnungZahlung_EingangsrechnungZahlung_Nein
                }) { Tag = oZahlung });
            }
        }

        /// <summary>
        /// Legt die Zahlung aus den Eingaben an oder ändert die gewählte: ein Betrag, der keine Zahl oder 0 ist, wird
        /// abgelehnt; einer über dem Restbetrag nur nach Rückfrage gesetzt.
        /// </summary>
        public void ZahlungSetzen()
        {
            // A selected row means the payment is edited; no selection means a new one is created.
            var gewaehlt = lvZahlungen.SelectedItems.Cast<ListViewItem>().FirstOrDefault()?.Tag as cylatroZahlung;
            if (gewaehlt != null && _zahlungenMitAusgang.Contains(gewaehlt.kZahlung))
            {
                Meldungen.ShowMessage(LieferantenauswahlResources.EingangsrechnungZahlung_btnSetzen_Click_Die_ausgewählte_Zahlung_kann_nicht_geändert_werden__da_für_sie_bereits_eine_Ausgangszahlung_angelegt_wurde_, false);
                return;
            }
            // NumberStyles.Number in the current culture accepts thousands separators and a sign
            // but no currency symbol.
            if (!decimal.TryParse(txtBetrag.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out var betrag))
            {
                Meldungen.ShowMessage(EingangsrechnungResource.EingangsrechnungZahlung_MessageBox_Ungueltiger_Wert, false);
                return;
            }
            if (betrag == 0)
            {
                Meldungen.ShowMessage(EingangsrechnungResource.EingangsrechnungZahlung_MessageBox_Betrag_Kann_Nicht_0_Sein, false);
                return;
            }
            // When editing, the payment's own stored amount is negative, so subtracting it adds it
            // back: remaining 50.00 and a selected payment of -30.00 give a limit of 80.00, so 80
            // passes silently and 81 asks first.
            if (betrag > Restbetrag - (gewaehlt == null ? 0 : gewaehlt.fBetrag)
                && Meldungen.ShowMessage(LieferantenauswahlResources.EingangsrechnungZahlung_btnSetzen_Click_Der_angegebene_Betrag_ist_größer_als_der_Restbetrag_dieser_Eingangsrechnung__Sind_Sie_sicher__dass_Sie_diese_Zahlung_anlegen_möchten_,
                    null, MessageBoxButton.YesNo, MessageBoxIcon.Question) != CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes)
            {
                return;
            }

            // With no payment type selected, the name becomes empty and kZahlungsart null.
            var zahlungsart = cbZahlungsart.SelectedItem as System.Data.DataRowView;
            // An edit changes the selected object itself, so saveInDB writes back to that payment.
            var oZahlung = gewaehlt ?? new cylatroZahlung { kEingangsrechnung = _rechnung.kEingangsrechnung };
            oZahlung.dDatum = dtpDatum.Value.Date;
            // Stored with the sign reversed, matching how Laden sums and displays payments.
            oZahlung.fBetrag = -betrag;
            oZahlung.cName = zahlungsart?["cName"]?.ToString() ?? "";
            oZahlung.kZahlungsart = zahlungsart == null ? (int?)null : Convert.ToInt32(zahlungsart["kZahlungsart"], CultureInfo.InvariantCulture);
            // The current user is written on edits as well, replacing the previous user.
            oZahlung.kBenutzer = DB.kAngemeldeterBenutzer;
            oZahlung.cHinweis = txtHinweis.Text;
            oZahlung.IstAnzahlung = chkAnzahlung.Checked;
            oZahlung.saveInDB();
            // The outgoing payment is opened only for a newly created payment, after it has been
            // saved; the gross amount is passed as double.
            if (gewaehlt == null)
                EingangsrechnungAusgangszahlungController.Run(_rechnung, oZahlung, (double)_brutto, cylatroWaehrung.getStdWaehrung().cEAMapping);
            txtBetrag.Text = "";
            // Reloading refreshes the remaining amount, the list and the outgoing-payment flags
            // after the save.
            Laden();
        }

        /// <summary>Entfernt die gewählte Zahlung nach Rückfrage.</summary>
        public void ZahlungEntfernen()
        {
            // Without a selected row the method returns without a message.
            if (!(lvZahlungen.SelectedItems.Cast<ListViewItem>().FirstOrDefault()?.Tag is cylatroZahlung oZahlung))
                return;
            if (_zahlungenMitAusgang.Contains(oZahlung.kZahlung))
            {
                Meldungen.ShowMessage(LieferantenauswahlResources.EingangsrechnungZahlung_removeCurrentZahlung_Die_ausgewählte_Zahlung_kann_nicht_gelöscht_werden__da_bereits_eine_Ausgangszahlung_für_sie_angelegt_wurde_, false);
                return;
            }
            if (Meldungen.ShowMessage(EingangsrechnungResource.EingangsrechnungZahlung_MessageBox_Zahlung_Entfernen, null, MessageBoxButton.YesNo, MessageBoxIcon.Question) != CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes)
                return;
            // After deletion the reload recomputes the remaining amount from the rows still in the
            // database.
            oZahlung.deleteInDB();
            Laden();
        }
    }
}
