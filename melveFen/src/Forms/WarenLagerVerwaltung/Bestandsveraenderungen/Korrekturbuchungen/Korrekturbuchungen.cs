/*
 * Books manual stock corrections of one article onto a chosen storage place and shows its stock
 * per place. The article comes either from the kArtikel property or, when every article may be
 * chosen, from an article number the user enters. Choosing a storage fills the places and
 * preselects one. PruefeBuchbar runs after every change and enables Buchen only when an article, a
 * place and a non-zero amount are all set. Buchen picks the booking type from the sign of the
 * amount and then reloads the stock view.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Allgemein;
using prireTec.classes;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Korrekturbuchungen
{
    /// <summary>
    /// Die Korrekturbuchungen (CYLATRO_Korrekturbuchungen, CYLATRO_KorrekturbuchungenMitArtikel, aus dem Lager): der Bestand
    /// eines Artikels je Lagerplatz, und eine Menge, die von Hand auf einen Platz gebucht wird, eine positive ein, eine
    /// negative aus (die ältesten Wareneingänge zuerst).
    /// </summary>
    public class Korrekturbuchungen : talteNor.cylatroForm.cylatroForm
    {
        /// <summary>
        /// Fixed at construction. If it is false, a given article cannot be replaced from the
        /// number field.
        /// </summary>
        private readonly bool _bAlleArtikel;
        private readonly TextBox txtArtNr = new TextBox { Width = 160 };
        private readonly Button btnArtikelLaden = new Button { Text = "Laden", AutoSize = true };
        private readonly Label lblArtikel = new Label { AutoSize = true };
        private readonly ArtikelBestandsuebersichtControl ctrlBestand = new ArtikelBestandsuebersichtControl { Dock = DockStyle.Fill };
        private readonly ComboBox cboWarenlager = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "cName", Width = 160 };
        private readonly ComboBox cboWarenlagerPlatz = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "cName", Width = 160 };
        private readonly NumericUpDown numMenge = new NumericUpDown { Minimum = -1000000, Maximum = 1000000, DecimalPlaces = 2, Width = 100 };
        private readonly TextBox txtKommentar = new TextBox { Width = 300 };
        private readonly Button btnBuchen = new Button { Text = "Buchen", AutoSize = true, Enabled = false };
        private readonly Button btnSchliessen = new Button { Text = "Schließen", AutoSize = true, DialogResult = DialogResult.Cancel };
        /// <summary>
        /// An empty article to start with, so PruefeBuchbar keeps Buchen disabled until an article
        /// with a positive key is loaded.
        /// </summary>
        private jallaZa _artikel = new jallaZa();

        /// <summary>Die Korrekturbuchungen eines Artikels, den <see cref="kArtikel"/> vorgibt.</summary>
        public Korrekturbuchungen()
            : this(false)
        {
        }

        /// <param name="bAlleArtikel">wahr: jeder Artikel kann über seine Artikelnummer gewählt werden</param>
        public Korrekturbuchungen(bool bAlleArtikel)
        {
            _bAlleArtikel = bAlleArtikel;
            Text = "Korrekturbuchungen";
            ClientSize = new Size(680, 460);
            StartPosition = FormStartPosition.CenterParent;
            CancelButton = btnSchliessen;

            var pnlArtikel = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            pnlArtikel.Controls.AddRange(new Control[] { new Label { Text = "Artikelnummer", AutoSize = true, Margin = new Padding(3, 7, 3, 0) }, txtArtNr, btnArtikelLaden, lblArtikel });
            var pnlBuchung = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 70 };
            pnlBuchung.Controls.AddRange(new Control[]
            {
                new Label { Text = "Lager", AutoSize = true, Margin = new Padding(3, 7, 3, 0) }, cboWarenlager,
                new Label { Text = "Lagerplatz", AutoSize = true, Margin = new Padding(3, 7, 3, 0) }, cboWarenlagerPlatz,
                new Label { Text = "Menge (+/-)", AutoSize = true, Margin = new Padding(3, 7, 3, 0) }, numMenge,
                new Label { Text = "Kommentar", AutoSize = true, Margin = new Padding(3, 7, 3, 0) }, txtKommentar, btnBuchen, btnSchliessen
            });
            Controls.Add(ctrlBestand);
            Controls.Add(pnlArtikel);
            Controls.Add(pnlBuchung);

            // Enabled at first only when any article may be chosen. ArtikelAnzeigen adjusts this
            // again once an article is shown.
            txtArtNr.Enabled = btnArtikelLaden.Enabled = bAlleArtikel;
            btnArtikelLaden.Click += (sender, e) => ArtikelLaden();
            txtArtNr.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    ArtikelLaden();
                }
            };
            cboWarenlager.SelectedIndexChanged += cboWarenlager_SelectedIndexChanged;
            cboWarenlagerPlatz.SelectedIndexChanged += (sender, e) => PruefeBuchbar();
            numMenge.ValueChanged += (sender, e) => PruefeBuchbar();
            btnBuchen.Click += (sender, e) => Buchen();

            var lWarenlager = new cylatroWarenlagerList();
            // Only the storages returned by getAlleNormalenLagerOhneWms are offered for bookings.
            lWarenlager.getAlleNormalenLagerOhneWms();
            cboWarenlager.Items.AddRange(lWarenlager.lObject.Cast<object>().ToArray());
            if (cboWarenlager.Items.Count > 0)
            {
                // This raises the combo event, which fills the places for the first storage.
                cboWarenlager.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Der Artikel, dessen Bestand korrigiert wird.
        /// </summary>
        public int kArtikel
        {
            get { return _artikel.kArtikel; }
            set
            {
                // Setting the key reloads the article and refreshes the number, name, stock and
                // Buchen state.
                _artikel = new jallaZa(value);
                ArtikelAnzeigen();
            }
        }

        private void ArtikelLaden()
        {
            var oArtikel = new jallaZa();
            // If no article has that number, a message is shown and the article loaded before
            // stays in place.
            if (!oArtikel.fillByArtNr(txtArtNr.Text.Trim()))
            {
                MessageBox.Show(this, "Es gibt keinen Artikel mit dieser Artikelnummer.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            _artikel = oArtikel;
            ArtikelAnzeigen();
        }

        private void ArtikelAnzeigen()
        {
            txtArtNr.Text = _artikel.cArtNr;
            // Ein vorgegebener Artikel bleibt, wo nicht jeder Artikel gewählt werden darf.
            txtArtNr.Enabled = btnArtikelLaden.Enabled = _bAlleArtikel || _artikel.kArtikel <= 0;
            // Without a valid article the name label is emptied and the stock view is not
            // reloaded.
            lblArtikel.Text = _artikel.kArtikel > 0 ? _artikel.cName : "";
            if (_artikel.kArtikel > 0)
            {
                ctrlBestand.LadeBestand(_artikel);
            }
            PruefeBuchbar();
        }

        private void cboWarenlager_SelectedIndexChanged(object sender, EventArgs e)
        {
            cboWarenlagerPlatz.Items.Clear();
            if (cboWarenlager.SelectedItem is cylatroWarenlager oWarenlager)
            {
                cboWarenlagerPlatz.Items.AddRange(oWarenlager.WarenlagerPlaetze.lObject.Cast<object>().ToArray());
                // Das Standardlager bucht ohne Lagerplatzverwaltung auf seinen einen Platz.
                cboWarenlagerPlatz.SelectedItem = cboWarenlagerPlatz.Items.Cast<cylatroWarenlagerplatz>()
                    .FirstOrDefault(o => o.kWarenLagerPlatz == oWarenlager.kWarenLagerPlatzOhneLagerVerwaltung);
                // If the storage has no such place, the first one is used. A storage with no
                // places leaves nothing selected, and Buchen stays disabled.
                if (cboWarenlagerPlatz.SelectedItem == null && cboWarenlagerPlatz.Items.Count > 0)
                {
                    cboWarenlagerPlatz.SelectedIndex = 0;
                }
            }
            PruefeBuchbar();
        }

        private void PruefeBuchbar()
        {
            // All three conditions are needed. An amount of 0 or a missing place alone keeps the
            // button disabled.
            btnBuchen.Enabled = _artikel.kArtikel > 0 && cboWarenlagerPlatz.SelectedItem != null && numMenge.Value != 0;
        }

        /// <summary>
        /// Bucht die Menge auf den gewählten Lagerplatz: eine positive als Korrekturbuchung ein, eine negative als Korrekturbuchung
        /// aus; danach zeigt der Dialog den neuen Bestand.
        /// </summary>
        private void Buchen()
        {
            var oPlatz = (cylatroWarenlagerplatz)cboWarenlagerPlatz.SelectedItem;
            double fAnzahl = (double)numMenge.Value;
            // A blank comment is replaced by "Korrekturbuchung". Any other comment is trimmed.
            string cKommentar = string.IsNullOrWhiteSpace(txtKommentar.Text) ? "Korrekturbuchung" : txtKommentar.Text.Trim();

            // The amount keeps its sign. For example, +5 is booked as Korrekturbuchung and -5 as
            // KorrekturbuchungAuslagern.
            WarenLagerBestandsBuchung.bucheManuell(_artikel.kArtikel, fAnzahl, oPlatz.kWarenLagerPlatz, 0, cKommentar, 0,
                fAnzahl > 0 ? cylatroBuchungsartBase.Buchungsart.Korrekturbuchung : cylatroBuchungsartBase.Buchungsart.KorrekturbuchungAuslagern, 0);

            // Resetting the amount raises ValueChanged. PruefeBuchbar then disables Buchen until a
            // new amount is entered, so the same booking cannot simply be clicked twice.
            numMenge.Value = 0;
            txtKommentar.Text = "";
            // The stock view is reloaded so that it shows the new stock.
            ctrlBestand.LadeBestand(_artikel);
        }
    }
}
