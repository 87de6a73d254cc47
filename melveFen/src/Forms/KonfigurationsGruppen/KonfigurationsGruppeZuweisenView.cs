/*
 * Dialog for choosing which configuration groups an article belongs to, and in what order. When
 * the form is first shown, Init closes it with a warning if isKonfiggruppenMember or isVater is
 * true for the article. Otherwise Init fills the right list with groups that have no assignment
 * row for the article and the left list with the groups already assigned, storing each group id in
 * the item's Tag. The buttons and double-clicks only move items between the lists or reorder the
 * left one. Nothing is stored until Save replaces all of the article's assignments with the left
 * list's current order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts;
using prireTec.classes.solsaTecOLD;

namespace melveFen.Forms.KonfigurationsGruppen {

    public partial class KonfigurationsGruppeZuweisenView : ILocalizable {
        //not modern dalrador
        readonly dbArtikelkonfiggruppe _dboArtikelkonfiggruppe;
        /// <summary>
        /// Each data object is created once per form and reused; _dboArtikelkonfiggruppe serves
        /// both the lookups in Init and every row inserted by Save.
        /// </summary>
        readonly dbArtikelshop _dboArtikelshop;
        readonly dbKonfiggruppe _dboKonfiggruppe;


        /// <summary>
        /// Article id passed to the constructor; every load and save in this form is scoped to it.
        /// </summary>
        private readonly int kArtikel;
        /// <summary>
        /// Filled by Init with all group rows and with the article's current assignment rows; both
        /// stay null until the form has been shown.
        /// </summary>
        private ArrayList _konfigGruppenArr;
        private ArrayList _konfigGruppenArtikelArr;

        public KonfigurationsGruppeZuweisenView(int kArtikel) {
            this.kArtikel = kArtikel;

            _dboKonfiggruppe = new dbKonfiggruppe();
            _dboArtikelshop = new dbArtikelshop();
            _dboArtikelkonfiggruppe = new dbArtikelkonfiggruppe();

            // InitializeComponent must run before the two calls that follow, because both write to
            // controls it creates; the localized texts then replace the designer's defaults.
            InitializeComponent();
            InitializeilGroups();

            privaNix.Global.SetExtendedForm(this);

            InitializeLocalizations();
        }

        public void InitializeLocalizations() {
            btnOk.Text = Resources.KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppeZuweisenView_Buttons_Speichern;
            btnCancel.Text = Resources.KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppeZuweisenView_Buttons_Abbrechen;

            dhHeader.Description = Resources.KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppeZuweisenView_Header_Subtitle;
            dhHeader.HelpUrl = CYLATRO.Shared.Guide.GetDocumentationLink(Resources.KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppeZuweisenView_Header_Dokumentation_Link)
                .ToString();
            dhHeader.Text = Resources.KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppeZuweisenView_Header_Title;
            dhHeader.HelpText = Resources.KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppeZuweisenView_Header_Dokumentation_Title;

            columnHeader1.Text = Resources.KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppeZuweisenView_ListView_Columns_Header_VerfGruppen;
            columnHeader2.Text = Resources.KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppeZuweisenView_ListView_Columns_Header_Kommentar;
            cGroup.Text = Resources.KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppeZuweisenView_ListView_Columns_Header_AusgeGruppen;
            columnHeader3.Text = Resources.KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppeZuweisenView_ListView_Columns_Header_Kommentar;

            Text = Resources.KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppeZuweisenView_Dialog_Window_Title;
        }

        private void InitializeilGroups() {
            // Skipped in the designer. At run time the single image added becomes index 0, which
            // every list item in this form uses.
            if (DesignMode) return;

            ilGroups.ImageSize = new System.Drawing.Size(16, 20);
            ilGroups.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            ilGroups.Images.Add(Properties.Resources.KonfigurationsGruppeZuweisenView_ilGroups_0);
        }

        /// <summary>
        /// WndProc-Overwrite
        /// </summary>
        /// <param name="message">message</param>
        protected override void WndProc(ref Message message) {
            // For message 0x0000000f, while the selected list is in details view with columns, the
            // last column's width is set to -2, which WinForms treats as autosize. If the width
            // read back is a resolved pixel value rather than -2, one pixel is taken off. The
            // available list gets no such treatment.
            if ((message.Msg == 0x0000000f) && (lvGroupsSelected.View == View.Details) &&
                (lvGroupsSelected.Columns.Count > 0)) {
                lvGroupsSelected.Columns[lvGroupsSelected.Columns.Count - 1].Width = -2;

                if (lvGroupsSelected.Columns[lvGroupsSelected.Columns.Count - 1].Width != -2) {
                    lvGroupsSelected.Columns[lvGroupsSelected.Columns.Count - 1].Width -= 1;
                }
            }

            base.WndProc(ref message);
        }

        /// <summary>
        /// Wired to the form's Shown event. Each early Close here ends the dialog before either
        /// list is filled.
        /// </summary>
        private void Init(object sender, EventArgs e) {
            var cArtikel = new dbArtikel();
            cArtikel.holeArtikel(kArtikel);

            if (cArtikel.isKonfiggruppenMember()) {
                this.GetDependencyResolver().GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>().ShowMessage(
                    Resources.KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppeZuweisenView_ArtikelNotAllowed_MessageBox_Message, null,
                    CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.OK, CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Warning,
                    false);
                Close();
                return;
            }

            if (cArtikel.isVater()) {
                this.GetDependencyResolver().GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>()
                    .ShowMessage(Resources.KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppeZuweisenView_ArtikelIsVaterArtikel_MessageBox_Message, null,
                    CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.OK, CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Warning,
                    false);
                Close();
                return;
            }

            // The first call loads the group rows and the second loads the article's current
            // assignments; the 0 arguments are passed through as they stand.
            _konfigGruppenArr = _dboKonfiggruppe.fetchAll(0);
            _konfigGruppenArtikelArr = _dboArtikelkonfiggruppe.fetchAll(kArtikel, 0);

            // Konfiggruppen, in die dieser Artikel noch nicht Mitglied ist
            lvGroupsAvailable.Items.Clear();

            foreach (dbKonfiggruppe cDBKonfiggruppe in _konfigGruppenArr) {
                int kKonfiggruppe = cDBKonfiggruppe.getInt("kKonfiggruppe");

                // This is one extra query per group: a group counts as available only when the
                // article has no assignment row for it, so 20 groups cost 20 lookups.
                if (_dboArtikelkonfiggruppe.fetchAll(kArtikel, kKonfiggruppe).Count > 0) continue;

                // Tag holds the group id, which Save and the move helpers read back with
                // Convert.ToInt32.
                ListViewItem t = lvGroupsAvailable.Items.Add(cDBKonfiggruppe.Name, 0);
                t.SubItems.Add(cDBKonfiggruppe.get("cKommentar"));
                t.Tag = kKonfiggruppe;
            }

            // Konfiggruppen, bei denen dieser Artikel Mitglied ist
            lvGroupsSelected.Items.Clear();

            // The outer loop follows the order in which the assignment rows come back, so the left
            // list shows the stored sequence. The inner scan looks up the matching group's name
            // and comment, and an assignment whose id matches no fetched group adds no item.
            foreach (dbArtikelkonfiggruppe cDBArtikelkonfiggruppe in _konfigGruppenArtikelArr) {
                int kKonfiggruppe = cDBArtikelkonfiggruppe.getInt("kKonfiggruppe");

                foreach (dbKonfiggruppe cDBKonfiggruppe in _konfigGruppenArr) {
                    if (kKonfiggruppe != cDBKonfiggruppe.getInt("kKonfiggruppe")) continue;

                    var item = lvGroupsSelected.Items.Add(cDBKonfiggruppe.Name, 0);
                    item.SubItems.Add(cDBKonfiggruppe.get("cKommentar"));
                    item.Tag = kKonfiggruppe;
                }
            }
        }

        private void Save() {
            // Save replaces rather than updates: all rows for the article are deleted, then one
            // row is inserted per left-list item. count numbers nSort from 1 in list order, so
            // items A, B, C get 1, 2, 3; an empty list leaves the article with no groups.
            int count = 0;

            // Bisherige Konfiggruppen-Zuordnung entfernen
            _dboArtikelkonfiggruppe.deleteAll(kArtikel);

            // Neue Konfiggruppen eintragen
            foreach (ListViewItem li in lvGroupsSelected.Items) {
                var kKonfiggruppe = Convert.ToInt32(li.Tag);
                // The same data object is refilled and inserted for each item, so all three fields
                // are set again before every insert.
                _dboArtikelkonfiggruppe.set("kArtikel", kArtikel);
                _dboArtikelkonfiggruppe.set("kKonfiggruppe", kKonfiggruppe);
                _dboArtikelkonfiggruppe.set("nSort", ++count);
                _dboArtikelkonfiggruppe.insert(true);
            }

            // Runs once after the inserts, including when the list was empty.
            _dboArtikelshop.updateAll(kArtikel);
        }

        /// <summary>
        /// Appends the selected items of oFrom to the end of oTo, carrying only the name and the
        /// group id in Tag; the comment sub-item is not copied.
        /// </summary>
        private void MoveItemLeftRight(ref DragAndDropListView oFrom, ref DragAndDropListView oTo) {
            foreach (ListViewItem li in oFrom.SelectedItems) {
                int kKonfiggruppe = Convert.ToInt32(li.Tag);
                string cName = li.Text;

                li.Remove();

                ListViewItem item = oTo.Items.Add(cName, 0);
                item.Tag = kKonfiggruppe;
            }
        }

        /// <summary>
        /// Shifts each given item one place and wraps at the ends: moving up sends index 0 to the
        /// bottom, and moving down sends the last item to the top.
        /// </summary>
        private void MoveItemUpDown(ListView listView, IEnumerable<ListViewItem> listViewItems, bool bDown = false) {
            var items = new System.Collections.Generic.List<ListViewItem>(listViewItems);

            if (bDown)
            {
                // The loop walks the items from the end. Example with 4 items: the item at index 3
                // is removed, so Count becomes 3; oldIndex then equals Count, so the item is
                // inserted at 0. An item at index 1 goes to 2.
                for (int i = items.Count - 1; i >= 0; i--) {
                    var listViewItem = items[i];
                    int oldIndex = listViewItem.Index;

                    listView.Items.Remove(listViewItem);

                    int newIndex = (oldIndex == listView.Items.Count) ? 0 : (oldIndex + 1);

                    listView.Items.Insert(newIndex, listViewItem);
                }
            }
            else {
                foreach (ListViewItem item in items) {
                    int oldIndex = item.Index;

                    listView.Items.Remove(item);

                    // After the removal Count is one lower, so inserting at Count puts a former
                    // first item last; with 4 items, index 0 goes to index 3.
                    int newIndex = (oldIndex == 0) ? listView.Items.Count : (oldIndex - 1);

                    listView.Items.Insert(newIndex, item);
                }
            }
        }

        /// <summary>
        /// Saves and then closes, with no confirmation; Cancel closes without writing anything and
        /// drops any moves.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e) {
            Save();
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            Close();
        }

        private void btnAdd_Click(object sender, EventArgs e) {
            MoveItemLeftRight(ref lvGroupsAvailable, ref lvGroupsSelected);
        }

        private void btnRemove_Click(object sender, EventArgs e) {
            MoveItemLeftRight(ref lvGroupsSelected, ref lvGroupsAvailable);
        }

        private void btnMoveUp_Click(object sender, EventArgs e) {
            // The selection is copied into a plain list first, because MoveItemUpDown removes and
            // reinserts items and so changes SelectedItems.
            var moveItems = new System.Collections.Generic.List<ListViewItem>();

            foreach (ListViewItem listViewItem in lvGroupsSelected.SelectedItems) {
                moveItems.Add(listViewItem);
            }

            MoveItemUpDown(lvGroupsSelected, moveItems);
        }

        private void btnMoveDown_Click(object sender, EventArgs e) {
            var moveItems = new System.Collections.Generic.List<ListViewItem>();

            foreach (ListViewItem listViewItem in lvGroupsSelected.SelectedItems) {
                moveItems.Add(listViewItem);
            }

            MoveItemUpDown(lvGroupsSelected, moveItems, true);
        }

        /// <summary>
        /// Moves every selected item, not only the one that was double-clicked.
        /// </summary>
        private void lvGroupsSelected_MouseDoubleClick(object sender, MouseEventArgs e) {
            MoveItemLeftRight(ref lvGroupsSelected, ref lvGroupsAvailable);
        }

        private void lvGroupsAvailable_MouseDoubleClick(object sender, MouseEventArgs e) {
            MoveItemLeftRight(ref lvGroupsAvailable, ref lvGroupsSelected);
        }
    }
}
