/*
 * Lists special prices with their article's number and name, filtered by a search text and an
 * active state, and lets the user edit or delete the marked entry. Laden builds the query from the
 * two filter controls and refills both the public Sonderpreise list and the grid. Each grid row
 * keeps its special price object in Tag, which Bearbeiten and Loeschen cast back. The first load
 * runs on the form's Load event; later loads follow Enter in the search box, a change of the state
 * box, a saved edit or a deletion.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using privaNix;
using prireTec;
using prireTec.classes.solsaTec;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

namespace melveFen.Forms.Sonderpreisverwaltung
{
    /// <summary>
    /// The special price management, written from its texts (the first commit holds only them,
    /// <see cref="SonderpreisverwaltungResources"/>, and the dialog it opens): the articles' special prices
    /// (tArtikelSonderpreis with the article's number and name), found by the article's number, name or EAN (* marks
    /// any text) and by their state; Bearbeiten opens the marked one in <see cref="SonderpreisEditieren"/> and reloads
    /// the list when it was saved, Löschen deletes it with its prices once confirmed.
    /// </summary>
    public class Sonderpreisverwaltung : talteNor.cylatroForm.cylatroForm
    {
        private readonly ListView _lvSonderpreise;
        private readonly TextBox _txtSuche;
        /// <summary>
        /// Index 0 means every state, 1 only active and 2 only inactive entries; Laden relies on
        /// this order of the items added in the constructor.
        /// </summary>
        private readonly ComboBox _cbStatus;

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
            // With HideSelection off, the marked row stays visible while focus is on the filter or
            // the buttons, since Bearbeiten and Loeschen act on it.
            _lvSonderpreise = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false, Name = "lvSonderpreise" };
            _lvSonderpreise.Columns.Add(SonderpreisverwaltungResources.Sonderpreisverwaltung_SonderpreisTabelle_SpalteArtikelnummer_Ueberschrift, 120);
            _lvSonderpreise.Columns.Add(SonderpreisverwaltungResources.Sonderpreisverwaltung_SonderpreisTabelle_SpalteArtikelname_Ueberschrift, 260);
            _lvSonderpreise.Columns.Add(SonderpreisverwaltungResources.Sonderpreisverwaltung_SonderpreisTabelle_SpalteStartdatum_Ueberschrift, 110);
            _lvSonderpreise.Columns.Add(SonderpreisverwaltungResources.Sonderpreisverwaltung_SonderpreisTabelle_SpalteEnddatumUeberschrift, 110);
            _lvSonderpreise.Columns.Add(SonderpreisverwaltungResources.Sonderpreisverwaltung_SonderpreisTabelle_SpalteLageranzahl_Ueberschrift, 100);

            var btnBearbeiten = new Button { Text = SonderpreisverwaltungResources.Sonderpreisverwaltung_InitializeLocalizations_ButtonBearbeiten_Text, AutoSize = true, Name = "btnBearbeiten" };
            btnBearbeiten.Click += (sender, e) => Bearbeiten();
            var btnLoeschen = new Button { Text = SonderpreisverwaltungResources.Sonderpreisverwaltung_InitializeLocalizations_ButtonLoeschen_Text, AutoSize = true, Name = "btnLoeschen" };
            new ToolTip().SetToolTip(btnLoeschen, SonderpreisverwaltungResources.Sonderpreisverwaltung_InitializeLocalizations_ButtonLoeschen_Tooltip);
            btnLoeschen.Click += (sender, e) => Loeschen();
            var btnSchliessen = new Button { Text = SonderpreisverwaltungResources.Sonderpreisverwaltung_InitializeLocalizations_ButtonSchliessen_Text, AutoSize = true, Name = "btnSchliessen", DialogResult = DialogResult.Cancel };
            // Right-to-left flow puts the first added button at the right edge: Schliessen is
            // rightmost, then Löschen, then Bearbeiten.
            var pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            pnlButtons.Controls.Add(btnSchliessen);
            pnlButtons.Controls.Add(btnLoeschen);
            pnlButtons.Controls.Add(btnBearbeiten);
            // Escape triggers Schliessen, whose DialogResult Cancel closes the form.
            CancelButton = btnSchliessen;

            _txtSuche = new TextBox { Width = 300, Name = "txtSuche" };
            new ToolTip().SetToolTip(_txtSuche, SonderpreisverwaltungResources.Sonderpreisverwaltung_InitializeLocalizations_TextboxSuche_Initialtext);
            _txtSuche.KeyDown += (sender, e) => { if (e.KeyCode == Keys.Enter) Laden(); };
            _cbStatus = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 150, Name = "cbStatus" };
            _cbStatus.Items.AddRange(new object[] { SonderpreisverwaltungResources.Sonderpreisverwaltung_StatusFilter_AlleStatus,
                SonderpreisverwaltungResources.Sonderpreisverwaltung_StatusFilter_Aktive, SonderpreisverwaltungResources.Sonderpreisverwaltung_StatusFilter_Inaktive });
            _cbStatus.SelectedIndex = 0;
            // Changes made before the window has a handle load nothing; the first load comes from
            // the Load handler below.
            _cbStatus.SelectedIndexChanged += (sender, e) => { if (IsHandleCreated) Laden(); };
            var pnlFilter = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            pnlFilter.Controls.Add(new Label { Text = SonderpreisverwaltungResources.SonderpreisVerwaltung_Filter_Artikelsuche, AutoSize = true, Margin = new Padding(3, 6, 3, 3) });
            pnlFilter.Controls.Add(_txtSuche);
            pnlFilter.Controls.Add(_cbStatus);

            // Docking is laid out starting with the last added control. The header takes the top
            // edge, the buttons the bottom and the filter the top below the header, and the list,
            // added first, fills the rest.
            Controls.Add(_lvSonderpreise);
            Controls.Add(pnlFilter);
            Controls.Add(pnlButtons);
            Controls.Add(oHeader);

            Load += (sender, e) => Laden();
        }

        /// <summary>The special prices shown, in the order of the list.</summary>
        public jallaZasonderpreisList Sonderpreise { get; private set; }

        /// <summary>Reads the special prices with their articles that the search and the state filter find and fills the list.</summary>
        public void Laden()
        {
            var lBedingungen = new List<string>();
            var lParameter = new List<pelriTix>();
            if (_cbStatus.SelectedIndex > 0)
                lBedingungen.Add(_cbStatus.SelectedIndex == 1 ? "tArtikelSonderpreis.nAktiv = 1" : "tArtikelSonderpreis.nAktiv = 0");
            if (_txtSuche.Text.Trim().Length > 0)
            {
                lBedingungen.Add("(tArtikel.cArtNr LIKE @cSuche OR tArtikel.cName LIKE @cSuche OR tArtikel.cBarcode LIKE @cSuche)");
                // The search text goes in as one parameter used for all three columns. Each *
                // becomes the SQL wildcard %, so AB* finds every number, name or barcode starting
                // with AB, while text without * must match a whole value.
                lParameter.Add(new pelriTix("@cSuche", _txtSuche.Text.Trim().Replace("*", "%")));
            }
            // A new list replaces the old one, so after this call Sonderpreise matches the rows
            // shown.
            Sonderpreise = new jallaZasonderpreisList();
            Sonderpreise.fillListFromDB("SELECT tArtikelSonderpreis.*, tArtikel.cArtNr, tArtikel.cName FROM tArtikelSonderpreis "
                + "JOIN vStandardArtikel AS tArtikel ON tArtikel.kArtikel = tArtikelSonderpreis.kArtikel "
                + (lBedingungen.Count > 0 ? "WHERE " + string.Join(" AND ", lBedingungen) + " " : "") + "ORDER BY tArtikel.cArtNr", true, lParameter.ToArray());

            // BeginUpdate and EndUpdate suppress repainting while the list is cleared and
            // refilled.
            _lvSonderpreise.BeginUpdate();
            _lvSonderpreise.Items.Clear();
            foreach (jallaZasonderpreis oSonderpreis in Sonderpreise)
            {
                var oItem = new ListViewItem(oSonderpreis.get("cArtNr", true)) { Tag = oSonderpreis };
                oItem.SubItems.Add(oSonderpreis.get("cName", true));
                // A start date of DateTime.MinValue means none is set and leaves the cell empty.
                // The end date and the stock count only show when their flags nIstDatum and
                // nIstAnzahl are above zero.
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
                    MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return;
            }

            // The dialog gets the same object the row holds. The list is reloaded only when the
            // dialog closes with OK, so a cancelled edit leaves the grid as it is.
            using (var oDialog = new SonderpreisEditieren((jallaZasonderpreis)_lvSonderpreise.SelectedItems[0].Tag))
            {
                if (oDialog.ShowDialog(this) == DialogResult.OK)
                    Laden();
            }
        }

        /// <summary>
        /// Deletes the marked special price with its prices per shop and customer group, once the user confirmed that it
        /// goes for every shop.
        /// </summary>
        private void Loeschen()
        {
            // Unlike Bearbeiten, no marked row or several marked rows end here without a message.
            if (_lvSonderpreise.SelectedItems.Count != 1)
                return;
            var oSonderpreis = (jallaZasonderpreis)_lvSonderpreise.SelectedItems[0].Tag;
            string cText = string.Format(SonderpreisverwaltungResources.Sonderpreisverwaltung_Sonderpreiskalkulation_MessageBoxSonderpreiseInShopsLoeschen_Text,
                oSonderpreis.get("cName", true));
            // Anything but Yes, including closing the question, cancels the deletion.
            if (DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(cText, Text, MessageBoxButton.YesNo, MessageBoxIcon.Question)
                != CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes)
                return;

            // The shop and customer group prices are read by the special price's key and deleted
            // before the special price itself; Laden then rebuilds the grid without it.
            var oPreise = new cylatroSonderpreiseList();
            oPreise.FillByArtikelSonderpreis(oSonderpreis.kArtikelSonderpreis);
            oPreise.deleteInDB(true);
            oSonderpreis.Delete();
            Laden();
        }
    }
}
