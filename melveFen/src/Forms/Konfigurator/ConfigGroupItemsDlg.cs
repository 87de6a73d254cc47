// Written: the component list of a configurator group; the first commit does not hold this screen, only its texts
// (KonfigurationsGruppenVerwaltungResources, KonfigurationsGruppeKomponentenView_*) and the dialog its Hinzufügen and
// Bearbeiten open (EditKomponenteView): it lists the group's components, adds and edits them in that dialog, and deletes
// the marked ones through the first commit's component services.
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
    /// The components of a configurator group (tKonfigitem with their names in the standard language); Löschen
    /// deletes the marked ones with their names and prices, once the user has confirmed, and links the group anew
    /// to every shop. The list's context menu offers the same; opened without a group, it says so and manages nothing.
    /// </summary>
    public class ConfigGroupItemsDlg : talteNor.cylatroForm.cylatroForm
    {
        private readonly int _kKonfiggruppe;
        private readonly ListView _lvKomponenten;
        private readonly Control[] _aAktionen;

        public ConfigGroupItemsDlg(int kKonfiggruppe)
        {
            _kKonfiggruppe = kKonfiggruppe;
            Text = KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppeKomponentenView_Dialog_Window_Title;
            Size = new System.Drawing.Size(600, 450);

            var oHeader = new cylatroDialogHeader
            {
                Dock = DockStyle.Top,
                Text = KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppeKomponentenView_Header_Title,
                Description = KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppeKomponentenView_Header_Subtitle
            };
            _lvKomponenten = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false, Name = "lvKomponenten" };
            _lvKomponenten.Columns.Add(KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppeKomponentenView_ListView_Columns_Header_Name, 400);

            var btnHinzufuegen = new Button { Text = KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppeKomponentenView_Buttons_Hinzufuegen, AutoSize = true, Name = "btnHinzufuegen" };
            btnHinzufuegen.Click += (sender, e) => Bearbeiten(0);
            var btnBearbeiten = new Button { Text = KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppeKomponentenView_Buttons_Bearbeiten, AutoSize = true, Name = "btnBearbeiten" };
            btnBearbeiten.Click += (sender, e) => Bearbeiten(_lvKomponenten.SelectedItems.Count > 0 ? ((dbKonfigitem)_lvKomponenten.SelectedItems[0].Tag).getInt("kKonfigitem") : -1);
            var btnLoeschen = new Button { Text = KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppeKomponentenView_Buttons_Loeschen, AutoSize = true, Name = "btnLoeschen" };
            btnLoeschen.Click += (sender, e) => Loeschen();
            var btnSchliessen = new Button { Text = KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppeKomponentenView_Buttons_Schließen, AutoSize = true, Name = "btnSchliessen", DialogResult = DialogResult.Cancel };
            var cmsKomponenten = new ContextMenuStrip { Name = "cmsKomponenten" };
            cmsKomponenten.Items.Add(KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppeKomponentenView_ContextMenu_Neu, null, (sender, e) => btnHinzufuegen.PerformClick());
            cmsKomponenten.Items.Add(KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppeKomponentenView_ContextMenu_Bearbeiten, null, (sender, e) => btnBearbeiten.PerformClick());
            cmsKomponenten.Items.Add(KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppeKomponentenView_ContextMenu_Loeschen, null, (sender, e) => btnLoeschen.PerformClick());
            _lvKomponenten.ContextMenuStrip = cmsKomponenten;
            _aAktionen = new Control[] { btnHinzufuegen, btnBearbeiten, btnLoeschen };
            var pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            pnlButtons.Controls.Add(btnSchliessen);
            pnlButtons.Controls.Add(btnLoeschen);
            pnlButtons.Controls.Add(btnBearbeiten);
            pnlButtons.Controls.Add(btnHinzufuegen);
            CancelButton = btnSchliessen;

            Controls.Add(_lvKomponenten);
            Controls.Add(pnlButtons);
            Controls.Add(oHeader);

            Load += (sender, e) => Oeffnen();
        }

        /// <summary>Reads the components; without a group there are none to manage, which the user is told.</summary>
        private void Oeffnen()
        {
            if (_kKonfiggruppe > 0)
            {
                Laden();
                return;
            }
            foreach (Control oAktion in _aAktionen)
                oAktion.Enabled = false;
            _lvKomponenten.ContextMenuStrip = null;
            ObjectExtensions.DefaultDependencyResolver.GetInstance<IMessageWindowService>().ShowMessage(
                KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppeKomponentenView_KonfigurationsGruppeFehlt_MessageBox_Message, Text, MessageBoxButton.OK, MessageBoxIcon.Warning);
        }

        /// <summary>Reads the group's components in their order, named in the standard language.</summary>
        private void Laden()
        {
            string cSprache = DB.getScalar("SELECT TOP 1 kSprache FROM tSpracheUsed WHERE nStandard = 1");
            int kSprache = string.IsNullOrEmpty(cSprache) ? 0 : int.Parse(cSprache);

            _lvKomponenten.BeginUpdate();
            _lvKomponenten.Items.Clear();
            foreach (dbKonfigitem oKomponente in new dbKonfigitem().fetchAll(_kKonfiggruppe, kSprache))
                _lvKomponenten.Items.Add(new ListViewItem(oKomponente.getName()) { Tag = oKomponente });
            _lvKomponenten.EndUpdate();
        }

        /// <summary>Opens the component dialog for a new component (0) or the marked one, and reads the list anew after it.</summary>
        private void Bearbeiten(int kKonfigitem)
        {
            if (kKonfigitem < 0)
                return;

            using (var oDialog = new EditKomponenteView(_kKonfiggruppe, kKonfigitem))
                oDialog.ShowDialog(this);
            Laden();
        }

        /// <summary>Deletes the marked components with their names and prices, once the user has confirmed.</summary>
        private void Loeschen()
        {
            var lKomponenten = _lvKomponenten.SelectedItems.Cast<ListViewItem>().Select(i => (dbKonfigitem)i.Tag).ToList();
            if (lKomponenten.Count == 0)
                return;

            var oMeldungen = ObjectExtensions.DefaultDependencyResolver.GetInstance<IMessageWindowService>();
            if (oMeldungen.ShowMessage(KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppeKomponentenView_DeleteKomponente_MessageBox_Message
                    .Replace("<0>", lKomponenten.Count.ToString()), Text, MessageBoxButton.YesNo, MessageBoxIcon.Question) != CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes)
                return;

            var oSprachen = new KonfigitemSpracheService(new dbKonfigitemsprache());
            var oPreise = new KonfigitemPreisService();
            foreach (dbKonfigitem oKomponente in lKomponenten)
            {
                int kKonfigitem = oKomponente.getInt("kKonfigitem");
                oSprachen.DeleteAllLanguageItems(kKonfigitem);
                oPreise.DeleteAllPrices(kKonfigitem);
                oKomponente.deleteInDB();
            }
            // As on every save of a component (KonfigitemBusinessService), the group's shop links are rebuilt so the shops take the change.
            var oShops = new KonfigshopService();
            oShops.DeleteAllShopLinks(_kKonfiggruppe);
            oShops.SaveShopLinks(_kKonfiggruppe);
            Laden();
        }
    }
}
