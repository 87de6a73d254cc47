/*
 * Shows in a list view the countries that cylatroLandList.FindAll returns, narrowed by a search
 * text. Laden reloads that list from the store and calls Anzeigen, which rebuilds the rows from
 * the cached list. Searching therefore only filters the cache and does not reload it. Adding or
 * editing opens LandBearbeiten modally with the cached list for its duplicate checks. Only an OK
 * result reloads, so the rows show what the dialog saved.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;
using melveFen.Forms.Einstellungen.LaenderVerwaltung.Resources;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Einstellungen.LaenderVerwaltung
{
    /// <summary>
    /// The countries (tLand) with their names in German, English and French, ISO codes, continent and EU membership,
    /// searched by any of their names or codes; a country is added or edited in <see cref="LandBearbeiten" />.
    /// </summary>
    public class LaenderVerwalten : talteNor.cylatroForm.cylatroForm
    {
        /// <summary>
        /// This cache is replaced on every Laden. It is also handed to LandBearbeiten for the ISO
        /// uniqueness checks.
        /// </summary>
        private cylatroLandList _laender;

        public LaenderVerwalten()
        {
            // The controls must exist before the localizations add the columns. Laden comes last
            // because Anzeigen reads the search box.
            InitializeComponent();
            InitializeLocalizations();
            Laden();
        }

        private void InitializeLocalizations()
        {
            Text = LaenderVerwaltungResources.LaenderVerwalten_InitializeLocalizations_Länder_verwalten;
            lblBeschreibung.Text = LaenderVerwaltungResources.LaenderVerwalten_InitializeLocalizations_Hier_finden_Sie_eine_Länderliste_mit_Übersetzungen_und_ISO_Codes__die_Sie_bearbeiten_und_erweitern_können_;
            btnSuchen.Text = LaenderVerwaltungResources.LaenderVerwalten_InitializeLocalizations_Suchen;
            btnAdd.Text = LaenderVerwaltungResources.LaenderVerwalten_InitializeLocalizations__Anlegen;
            btnEdit.Text = LaenderVerwaltungResources.LaenderVerwalten_InitializeLocalizations__Bearbeiten;
            btnSchliessen.Text = LaenderVerwaltungResources.LaenderVerwalten_InitializeLocalizations__Schließen;
            // The column order has to match the order of the sub-item values built in Anzeigen.
            lvLaender.Columns.Add(LaenderVerwaltungResources.LaenderVerwalten_LaenderVerwalten_Name, 150);
            lvLaender.Columns.Add(LaenderVerwaltungResources.LaenderVerwalten_LaenderVerwalten_Name__Englisch_, 150);
            lvLaender.Columns.Add(LaenderVerwaltungResources.LaenderVerwalten_LaenderVerwalten_Name__Französisch_, 150);
            lvLaender.Columns.Add(LaenderVerwaltungResources.LaenderVerwalten_LaenderVerwalten_ISO, 50);
            lvLaender.Columns.Add(LaenderVerwaltungResources.LaenderVerwalten_LaenderVerwalten_ISO_3, 50);
            lvLaender.Columns.Add(LaenderVerwaltungResources.LaenderVerwalten_LaenderVerwalten_Kontinent, 100);
            lvLaender.Columns.Add(LaenderVerwaltungResources.LaenderVerwalten_LaenderVerwalten_EU, 50);
        }

        private void Laden()
        {
            _laender = cylatroLandList.FindAll();
            Anzeigen();
        }

        /// <summary>The countries whose names or codes hold the search text, and how many they are.</summary>
        private void Anzeigen()
        {
            // An empty or blank search shows every cached country. Otherwise a country stays if
            // any of its three names or two codes contains the text, ignoring case. For example
            // "de" matches the code "DE" and any name containing "de". The continent is not
            // searched.
            var suche = tbSuche.Text.Trim();
            // BeginUpdate and EndUpdate avoid one repaint per added row.
            lvLaender.BeginUpdate();
            lvLaender.Items.Clear();
            foreach (var land in _laender.Where(land => suche.Length == 0
                || new[] { land.cName, land.cNameEng, land.cNameFra, land.cISO, land.cISO3 }.Any(text => text.IndexOf(suche, StringComparison.CurrentCultureIgnoreCase) >= 0)))
            {
                // Tag keeps the country object so that btnEdit_Click can get it back from the
                // selected row.
                lvLaender.Items.Add(new ListViewItem(new[]
                {
                    land.cName, land.cNameEng, land.cNameFra, land.cISO, land.cISO3, land.cKontinent,
                    land.nEU == 1 ? LaenderVerwaltungResources.LaenderVerwalten_LaenderVerwalten_Ja : LaenderVerwaltungResources.LaenderVerwalten_LaenderVerwalten_Nein,
                }) { Tag = land });
            }

            lvLaender.EndUpdate();
            // The count is that of the rows shown after filtering, not of all the countries
            // loaded.
            lblAnzahl.Text = lvLaender.Items.Count + " " + LaenderVerwaltungResources.LaenderVerwalten_LaenderVerwalten__0__Länder;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // A fresh country has no ISO code, which LandBearbeiten treats as a new one.
            using (var dlg = new LandBearbeiten(new cylatroLand(), _laender))
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    Laden();
                }
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so the first selected row is the only one. With no selection the
            // pattern fails and a warning is shown. A double-click on the list also ends up here.
            if (!(lvLaender.SelectedItems.Cast<ListViewItem>().FirstOrDefault()?.Tag is cylatroLand land))
            {
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(
                    LaenderVerwaltungResources.LaenderVerwalten_btnEdit_Click_Es_wurde_kein_Land_ausgewählt_, null, MessageBoxButton.OK, MessageBoxIcon.Warning, false);
                return;
            }

            using (var dlg = new LandBearbeiten(land, _laender))
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // The dialog writes into the country only on OK, so Cancel leaves nothing to
                    // reload.
                    Laden();
                }
            }
        }

        #region Designer

        private Label lblBeschreibung;
        private FlowLayoutPanel pnlSuche;
        private TextBox tbSuche;
        private Button btnSuchen;
        private ListView lvLaender;
        private FlowLayoutPanel pnlButtons;
        private Label lblAnzahl;
        private Button btnAdd;
        private Button btnEdit;
        private Button btnSchliessen;

        /// <summary>
        /// The Fill list is added first, so the top and bottom panels, added after it, claim their
        /// edges first. Enter in the search box and the Suchen button both refilter. btnSchliessen
        /// carries DialogResult.Cancel and is the CancelButton, so both it and Escape close the
        /// form.
        /// </summary>
        private void InitializeComponent()
        {
            lblBeschreibung = new Label { Dock = DockStyle.Top, Height = 32, Padding = new Padding(6) };
            tbSuche = new TextBox { Width = 240, Name = "tbSuche" };
            btnSuchen = new Button { AutoSize = true, Name = "btnSuchen" };
            pnlSuche = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            pnlSuche.Controls.Add(tbSuche);
            pnlSuche.Controls.Add(btnSuchen);
            lvLaender = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false, Name = "lvLaender" };
            lblAnzahl = new Label { AutoSize = true, Name = "lblAnzahl", Margin = new Padding(3, 8, 12, 3) };
            btnAdd = new Button { AutoSize = true, Name = "btnAdd" };
            btnEdit = new Button { AutoSize = true, Name = "btnEdit" };
            btnSchliessen = new Button { AutoSize = true, Name = "btnSchliessen", DialogResult = DialogResult.Cancel };
            pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36 };
            pnlButtons.Controls.Add(lblAnzahl);
            pnlButtons.Controls.Add(btnAdd);
            pnlButtons.Controls.Add(btnEdit);
            pnlButtons.Controls.Add(btnSchliessen);
            btnSuchen.Click += (sender, e) => Anzeigen();
            tbSuche.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    Anzeigen();
                }
            };
            btnAdd.Click += btnAdd_Click;
            btnEdit.Click += btnEdit_Click;
            lvLaender.DoubleClick += btnEdit_Click;
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(760, 520);
            MinimumSize = new Size(600, 400);
            Controls.Add(lvLaender);
            Controls.Add(pnlSuche);
            Controls.Add(lblBeschreibung);
            Controls.Add(pnlButtons);
            CancelButton = btnSchliessen;
            Name = "LaenderVerwalten";
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }

        #endregion
    }
}
