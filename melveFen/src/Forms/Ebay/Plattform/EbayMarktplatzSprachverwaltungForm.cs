/*
 * Lets the user give each marketplace site one of the configured languages and writes only the
 * changed assignments to dbo.ebay_xx_sites. The constructor loads the sites of all accounts, using
 * the WithoutAllEbaySites option, and the used languages once. It fills the combo box with
 * language names in the same order as _sprachen and lists each site with its current language
 * name, storing the site object in the row's Tag. Selecting a row copies its language into the
 * combo, and picking a language updates the row and records or drops the change in _zuordnung.
 * Speichern then runs one UPDATE for each recorded entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes.Ebay.Helper;
using melveFen.Forms.Ebay.Resources;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Ebay.Plattform
{
    /// <summary>
    /// The eBay marketplace languages (036's CYLATRO_EbayMarktplatzSprachverwaltung). The first commit holds only the
    /// window's texts (EbayResources.EbayMarktplatzSprachverwaltung*); written from them: the marketplaces of the eBay
    /// accounts (Name) with the Wawi language assigned to each (Zugeordnete Sprache, ebay_xx_sites.cSprachISO, which the
    /// order creation and the item form read); the chosen marketplace gets another of the Wawi's languages, Speichern
    /// writes the changed ones.
    /// </summary>
    public class EbayMarktplatzSprachverwaltungForm : Form
    {
        private readonly ListView lvSprachen = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false, Name = "lvSprachen" };
        /// <summary>
        /// Starts disabled and is enabled by ZeigeSprache only while a real site row is selected.
        /// </summary>
        private readonly ComboBox cbSprache = new ComboBox { Dock = DockStyle.Bottom, DropDownStyle = ComboBoxStyle.DropDownList, Enabled = false, Name = "cbSprache" };
        /// <summary>
        /// Because its DialogResult is OK, a click runs Speichern through its Click handler and
        /// also ends a modal ShowDialog with OK.
        /// </summary>
        private readonly Button btnSpeichern = new Button { Name = "btnSpeichern", DialogResult = DialogResult.OK };
        private readonly Button btnAbbrechen = new Button { Name = "btnAbbrechen", DialogResult = DialogResult.Cancel };
        private readonly List<cylatroEbay_xx_sites> _seiten;
        /// <summary>
        /// The index of each language here equals its index in cbSprache.Items, which
        /// SpracheZuordnen relies on.
        /// </summary>
        private readonly List<cylatroSpracheused> _sprachen;
        /// <summary>
        /// Maps SiteID to the newly chosen ISO code, only for sites whose choice differs from the
        /// stored cSprachISO. Example: site 77 stored as "de" and switched to "en" gives {77:
        /// "en"}; switching back to "de" removes the entry.
        /// </summary>
        private readonly Dictionary<int, string> _zuordnung = new Dictionary<int, string>();

        public EbayMarktplatzSprachverwaltungForm()
        {
            _seiten = EbayMetadataHelper.GetSitesForAllEbayUsers(EbayMetadataHelper.GetEbaySitesOption.WithoutAllEbaySites);
            _sprachen = cylatroSpracheusedList.FindAll().lObject;

            Text = EbayResources.EbayMarktplatzSprachverwaltungForm_Header_Und_Form_Title;
            Width = 520;
            Height = 400;
            StartPosition = FormStartPosition.CenterParent;
            AcceptButton = btnSpeichern;
            CancelButton = btnAbbrechen;

            var lblBeschreibung = new Label { Dock = DockStyle.Top, Height = 40, Text = EbayResources.EbayMarktplatzSprachverwaltungForm_Header_Description };
            var gbZuordnung = new GroupBox { Dock = DockStyle.Fill, Text = EbayResources.EbayMarktplatzSprachverwaltungForm_GroupBox_Sprachzuordnung };
            lvSprachen.Columns.Add(EbayResources.EbayMarktplatzSprachverwaltungEbaySprachenModel_ListViewColumn_Name, 240);
            lvSprachen.Columns.Add(EbayResources.EbayMarktplatzSprachverwaltungEbaySprachenModel_ListViewColumn_Zugeordnete_Sprache, 220);
            gbZuordnung.Controls.Add(lvSprachen);
            gbZuordnung.Controls.Add(cbSprache);
            btnSpeichern.Text = EbayResources.EbayMarktplatzSprachverwaltungForm_Button_Speichern;
            btnAbbrechen.Text = EbayResources.EbayMarktplatzSprachverwaltungForm_Button_Abbrechen;
            var pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            pnlButtons.Controls.Add(btnAbbrechen);
            pnlButtons.Controls.Add(btnSpeichern);
            Controls.Add(gbZuordnung);
            Controls.Add(lblBeschreibung);
            Controls.Add(pnlButtons);

            cbSprache.Items.AddRange(_sprachen.Select(sprache => (object)SpracheName(sprache)).ToArray());
            foreach (cylatroEbay_xx_sites seite in _seiten)
            {
                // The language is matched case-insensitively by ISO code, so a stored "DE" finds
                // cISO "de". When nothing matches, SpracheName(null) leaves the column empty.
                lvSprachen.Items.Add(new ListViewItem(new[] { seite.cName, SpracheName(_sprachen.FirstOrDefault(sprache => string.Equals(sprache.cISO, seite.cSprachISO, StringComparison.OrdinalIgnoreCase))) }) { Tag = seite });
            }
            if (lvSprachen.Items.Count == 0)
            {
                // This placeholder row has no site in its Tag, so GewaehlteSeite ignores it and
                // the combo stays disabled.
                lvSprachen.Items.Add(EbayResources.EbayMarktplatzSprachverwaltungForm_DataListView_Empty);
            }

            // The handlers are attached only after the list and combo are filled, so building them
            // triggers neither ZeigeSprache nor SpracheZuordnen.
            lvSprachen.SelectedIndexChanged += (sender, e) => ZeigeSprache();
            cbSprache.SelectedIndexChanged += (sender, e) => SpracheZuordnen();
            btnSpeichern.Click += (sender, e) => Speichern();
        }

        /// <summary>
        /// Returns null when nothing is selected or when the selection is the placeholder row.
        /// </summary>
        private ListViewItem GewaehlteSeite => lvSprachen.SelectedItems.Cast<ListViewItem>().FirstOrDefault(item => item.Tag is cylatroEbay_xx_sites);

        private static string SpracheName(cylatroSpracheused sprache) => sprache == null ? string.Empty : sprache.cNameDeu;

        private void ZeigeSprache()
        {
            ListViewItem item = GewaehlteSeite;
            cbSprache.Enabled = item != null;
            if (item != null)
            {
                // Setting SelectedIndex raises the combo's SelectedIndexChanged, so
                // SpracheZuordnen runs as well. An empty language text yields -1, and
                // SpracheZuordnen then returns early.
                cbSprache.SelectedIndex = cbSprache.Items.IndexOf(item.SubItems[1].Text);
            }
        }

        private void SpracheZuordnen()
        {
            ListViewItem item = GewaehlteSeite;
            if (item == null || cbSprache.SelectedIndex < 0)
            {
                return;
            }

            // The combo index can be used directly on _sprachen because the items were added from
            // _sprachen in the same order.
            cylatroSpracheused sprache = _sprachen[cbSprache.SelectedIndex];
            var seite = (cylatroEbay_xx_sites)item.Tag;
            item.SubItems[1].Text = SpracheName(sprache);
            // The comparison is against the stored site value, not the previous choice, so
            // returning to the original language drops the pending change.
            if (string.Equals(sprache.cISO, seite.cSprachISO, StringComparison.OrdinalIgnoreCase))
            {
                _zuordnung.Remove(seite.SiteID);
            }
            else
            {
                _zuordnung[seite.SiteID] = sprache.cISO;
            }
        }

        /// <summary>Writes the language of each marketplace whose language was changed.</summary>
        private void Speichern()
        {
            foreach (KeyValuePair<int, string> zuordnung in _zuordnung)
            {
                // The values are passed as parameters, and each changed site gets its own UPDATE
                // statement.
                DB.executeNonQuery("UPDATE dbo.ebay_xx_sites SET cSprachISO = @cSprachISO WHERE SiteID = @SiteID",
                    new pelriTix("@cSprachISO", zuordnung.Value), new pelriTix("@SiteID", zuordnung.Key));
            }
        }
    }
}
