// Written: the management of the configurator groups; the first commit does not hold this screen, only its texts
// (KonfigurationsGruppenVerwaltungResources, KonfigurationsGruppenVerwaltungView_*) and its rows (KonfigGruppeColumnDefinition): it lists every group, opens the
// group editor (ConfigGroupsEditDlg) and the group's components (ConfigGroupItemsDlg), and deletes the marked groups.
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using melveFen.Forms.KonfigurationsGruppen;
using melveFen.Forms.KonfigurationsGruppen.Resources;
using melveFen.Forms.KonfigurationsGruppen.Services;
using privaNix;
using prireTec;
using prireTec.classes.solsaTecOLD;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

namespace melveFen.Forms.Konfigurator
{
    /// <summary>
    /// The configurator groups (tKonfiggruppe, named in the standard language) with their number and comment; Neu and
    /// Bearbeiten open the group editor for the article the host names, Komponenten anzeigen the group's components,
    /// and Löschen deletes the marked groups with their components, names, shop links and article links, once the user
    /// has confirmed.
    /// </summary>
    public class ConfigGroupsDlg : talteNor.cylatroForm.cylatroForm
    {
        private readonly int _kArtikel;
        private readonly ListView _lvGruppen;

        public ConfigGroupsDlg(int kArtikel)
        {
            _kArtikel = kArtikel;
            Text = KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppenVerwaltungView_Dialog_Title;
            Size = new System.Drawing.Size(700, 500);

            var oHeader = new cylatroDialogHeader
            {
                Dock = DockStyle.Top,
                Text = KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppenVerwaltungView_Header_Title,
                Description = KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppenVerwaltungView_Header_Subtitle
            };
            _lvGruppen = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false, Name = "lvGruppen" };
            _lvGruppen.Columns.Add(KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppenVerwaltungView_ListView_Columns_Header_Gruppe, 250);
            _lvGruppen.Columns.Add(KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppenVerwaltungView_ListView_Columns_Header_InterneNummer, 120);
            _lvGruppen.Columns.Add(KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppenVerwaltungView_ListView_Columns_Header_Kommentar, 250);
            _lvGruppen.DoubleClick += (sender, e) => Bearbeiten();

            var oMenue = new ContextMenuStrip();
            oMenue.Items.Add(KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppenVerwaltungView_ContextMenu_Neu, null, (sender, e) => Bearbeiten(0));
            oMenue.Items.Add(KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppenVerwaltungView_ContextMenu_Bearbeiten, null, (sender, e) => Bearbeiten());
            oMenue.Items.Add(KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppenVerwaltungView_ContextMenu_KomponentenAnzeigen, null, (sender, e) => KomponentenAnzeigen());
            oMenue.Items.Add(KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppenVerwaltungView_ContextMenu_Loeschen, null, (sender, e) => Loeschen());
            _lvGruppen.ContextMenuStrip = oMenue;

            var btnNeu = new Button { Text = KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppenVerwaltungView_Buttons_AnlegenMitHotkey, AutoSize = true, Name = "btnNeu" };
            btnNeu.Click += (sender, e) => Bearbeiten(0);
            var btnBearbeiten = new Button { Text = KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppenVerwaltungView_Buttons_Bearbeiten, AutoSize = true, Name = "btnBearbeiten" };
            btnBearbeiten.Click += (sender, e) => Bearbeiten();
            var btnKomponenten = new Button { Text = KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppenVerwaltungView_Buttons_KomponentenAnzeigen, AutoSize = true, Name = "btnKomponenten" };
            btnKomponenten.Click += (sender, e) => KomponentenAnzeigen();
            var btnLoeschen = new Button { Text = KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppenVerwaltungView_Buttons_Loeschen, AutoSize = true, Name = "btnLoeschen" };
            btnLoeschen.Click += (sender, e) => Loeschen();
            var btnSchliessen = new Button { Text = KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppenVerwaltungView_Buttons_Schließen, AutoSize = true, Name = "btnSchliessen", DialogResult = DialogResult.Cancel };
            var pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            pnlButtons.Controls.AddRange(new Control[] { btnSchliessen, btnLoeschen, btnKomponenten, btnBearbeiten, btnNeu });
            CancelButton = btnSchliessen;

            Controls.Add(_lvGruppen);
            Controls.Add(pnlButtons);
            Controls.Add(oHeader);

            Load += (sender, e) => Laden();
        }

        /// <summary>Reads every configurator group with its name in the standard language, each as the first commit's row <see cref="KonfigGruppeColumnDefinition"/>.</summary>
        private void Laden()
        {
            _lvGruppen.BeginUpdate();
            _lvGruppen.Items.Clear();
            foreach (dbKonfiggruppe oGruppe in new dbKonfiggruppe().fetchAll(0))
            {
                var oZeile = new KonfigGruppeColumnDefinition(oGruppe);
                _lvGruppen.Items.Add(new ListViewItem(new[] { oZeile.Gruppe, oZeile.kKonfigGruppe.ToString(), oZeile.Kommentar }) { Tag = oGruppe });
            }
            _lvGruppen.EndUpdate();
        }

        /// <summary>Opens the editor for the marked group.</summary>
        private void Bearbeiten()
        {
            if (_lvGruppen.SelectedItems.Count > 0)
                Bearbeiten(((dbKonfiggruppe)_lvGruppen.SelectedItems[0].Tag).getInt("kKonfiggruppe"));
        }

        /// <summary>Opens the editor for the group <paramref name="kKonfiggruppe"/> (0: a new one) and reads the list anew.</summary>
        private void Bearbeiten(int kKonfiggruppe)
        {
            using (var oEditor = new ConfigGroupsEditDlg(_kArtikel, kKonfiggruppe))
                oEditor.ShowDialog(this);
            Laden();
        }

        /// <summary>Shows the components of the marked group.</summary>
        private void KomponentenAnzeigen()
        {
            if (_lvGruppen.SelectedItems.Count == 0)
                return;
            using (var oKomponenten = new ConfigGroupItemsDlg(((dbKonfiggruppe)_lvGruppen.SelectedItems[0].Tag).getInt("kKonfiggruppe")))
                oKomponenten.ShowDialog(this);
        }

        /// <summary>
        /// Deletes the marked groups, once the user has confirmed: their components with their names and prices through
        /// the component services, their shop links, then the group with its names and article links.
        /// </summary>
        private void Loeschen()
        {
            var lGruppen = _lvGruppen.SelectedItems.Cast<ListViewItem>().Select(i => (dbKonfiggruppe)i.Tag).ToList();
            if (lGruppen.Count == 0)
                return;

            var oMeldungen = ObjectExtensions.DefaultDependencyResolver.GetInstance<IMessageWindowService>();
            if (oMeldungen.ShowMessage(KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppenVerwaltungView_DeleteGroups_MessageBox_Message
                    .Replace("<0>", lGruppen.Count.ToString()), Text, MessageBoxButton.YesNo, MessageBoxIcon.Question) != CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes)
                return;

            var oSprachen = new KonfigitemSpracheService(new dbKonfigitemsprache());
            var oPreise = new KonfigitemPreisService();
            var oShops = new KonfigshopService();
            foreach (dbKonfiggruppe oGruppe in lGruppen)
            {
                int kKonfiggruppe = oGruppe.getInt("kKonfiggruppe");
                foreach (dbKonfigitem oKomponente in new dbKonfigitem().fetchAll(kKonfiggruppe, 0))
                {
                    int kKonfigitem = oKomponente.getInt("kKonfigitem");
                    oSprachen.DeleteAllLanguageItems(kKonfigitem);
                    oPreise.DeleteAllPrices(kKonfigitem);
                    oKomponente.deleteInDB();
                }
                oShops.DeleteAllShopLinks(kKonfiggruppe);
                oGruppe.loeschen();
            }
            Laden();
        }
    }
}
