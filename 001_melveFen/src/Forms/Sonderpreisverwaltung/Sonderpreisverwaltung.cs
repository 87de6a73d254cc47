// Stand-in: the special price management; the first commit does not hold this screen, only its texts
// (SonderpreisverwaltungResources) and the dialog it opens: its list of the articles' special prices opens the first
// commit's SonderpreisEditieren for the marked one.
using System;
using System.Globalization;
using System.Windows.Forms;
using privaNix;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Sonderpreisverwaltung
{
    /// <summary>
    /// The articles' special prices (tArtikelSonderpreis with the article's number and name); Bearbeiten opens the
    /// marked one in <see cref="SonderpreisEditieren"/> and reloads the list when it was saved.
    /// </summary>
    public class Sonderpreisverwaltung : talteNor.cylatroForm.cylatroForm
    {
        private readonly ListView _lvSonderpreise;

        public Sonderpreisverwaltung()
        {
            Text = SonderpreisverwaltungResources.Sonderpreisverwaltung_InitializeLocalizations_Dialog_Ueberschrift;
            Size = new System.Drawing.Size(800, 500);

            var oHeader = new cylatroDialogHeader
            {
                Dock = DockStyle.Top,
                Text = SonderpreisverwaltungResources.Sonderpreisverwaltung_InitializeLocalizations_Header_Title,
                Description = SonderpreisverwaltungResources.Sonderpreisverwaltung_InitializeLocalizations_Header_Description
            };
            _lvSonderpreise = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false, Name = "lvSonderpreise" };
            _lvSonderpreise.Columns.Add(SonderpreisverwaltungResources.Sonderpreisverwaltung_SonderpreisTabelle_SpalteArtikelnummer_Ueberschrift, 120);
            _lvSonderpreise.Columns.Add(SonderpreisverwaltungResources.Sonderpreisverwaltung_SonderpreisTabelle_SpalteArtikelname_Ueberschrift, 260);
            _lvSonderpreise.Columns.Add(SonderpreisverwaltungResources.Sonderpreisverwaltung_SonderpreisTabelle_SpalteStartdatum_Ueberschrift, 110);
            _lvSonderpreise.Columns.Add(SonderpreisverwaltungResources.Sonderpreisverwaltung_SonderpreisTabelle_SpalteEnddatumUeberschrift, 110);
            _lvSonderpreise.Columns.Add(SonderpreisverwaltungResources.Sonderpreisverwaltung_SonderpreisTabelle_SpalteLageranzahl_Ueberschrift, 100);

            var btnBearbeiten = new Button { Text = SonderpreisverwaltungResources.Sonderpreisverwaltung_InitializeLocalizations_ButtonBearbeiten_Text, AutoSize = true, Name = "btnBearbeiten" };
            btnBearbeiten.Click += (sender, e) => Bearbeiten();
            var btnSchliessen = new Button { Text = SonderpreisverwaltungResources.Sonderpreisverwaltung_InitializeLocalizations_ButtonSchliessen_Text, AutoSize = true, Name = "btnSchliessen", DialogResult = DialogResult.Cancel };
            var pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            pnlButtons.Controls.Add(btnSchliessen);
            pnlButtons.Controls.Add(btnBearbeiten);
            CancelButton = btnSchliessen;

            Controls.Add(_lvSonderpreise);
            Controls.Add(pnlButtons);
            Controls.Add(oHeader);

            Load += (sender, e) => Laden();
        }

        /// <summary>The special prices shown, in the order of the list.</summary>
        public jallaZasonderpreisList Sonderpreise { get; private set; }

        /// <summary>Reads the special prices with their articles and fills the list.</summary>
        public void Laden()
        {
            Sonderpreise = new jallaZasonderpreisList();
            Sonderpreise.fillListFromDB("SELECT tArtikelSonderpreis.*, tArtikel.cArtNr, tArtikel.cName FROM tArtikelSonderpreis "
                + "JOIN vStandardArtikel AS tArtikel ON tArtikel.kArtikel = tArtikelSonderpreis.kArtikel ORDER BY tArtikel.cArtNr", true);

            _lvSonderpreise.BeginUpdate();
            _lvSonderpreise.Items.Clear();
            foreach (jallaZasonderpreis oSonderpreis in Sonderpreise)
            {
                var oItem = new ListViewItem(oSonderpreis.get("cArtNr", true)) { Tag = oSonderpreis };
                oItem.SubItems.Add(oSonderpreis.get("cName", true));
                oItem.SubItems.Add(oSonderpreis.dStart == DateTime.MinValue ? "" : oSonderpreis.dStart.ToShortDateString());
                oItem.SubItems.Add(oSonderpreis.nIstDatum > 0 ? oSonderpreis.dEnde.ToShortDateString() : "");
                oItem.SubItems.Add(oSonderpreis.nIstAnzahl > 0 ? oSonderpreis.nAnzahl.ToString(CultureInfo.CurrentCulture) : "");
                _lvSonderpreise.Items.Add(oItem);
            }
            _lvSonderpreise.EndUpdate();
        }

        /// <summary>Opens the marked special price; exactly one must be marked.</summary>
        private void Bearbeiten()
        {
            if (_lvSonderpreise.SelectedItems.Count != 1)
            {
                cylatroMessageBox.Show(SonderpreisverwaltungResources.Sonderpreisverwaltung_ButtonBearbeitenKlick_FehlermeldungSonderpreisMussMarkiertSein_Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return;
            }

            using (var oDialog = new SonderpreisEditieren((jallaZasonderpreis)_lvSonderpreise.SelectedItems[0].Tag))
            {
                if (oDialog.ShowDialog(this) == DialogResult.OK)
                    Laden();
            }
        }
    }
}
