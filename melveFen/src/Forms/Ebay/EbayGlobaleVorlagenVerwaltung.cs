/*
 * Shows the eBay items loaded for global template management in a virtual list view and lets the
 * user add, edit and delete them through the footer's custom buttons, a double click or the Return
 * key. Adding and editing both open EbayItemForm modally with a Mode flagged for global template
 * management. On OK, transferToEbayItem copies the list-column values back into the row object,
 * the list is refreshed, and selectEbayItemInListView reselects the row by kItem. Deletion writes
 * to the database first and then rebuilds the list from the remaining objects. InitializeComponent
 * has to run before the constructor touches the footer buttons or the list view, because those
 * fields are created there.
 */
using privaNix;
using talteNor;
using DbClassesNamespace = prireTec.classes.solsaTec;
using melveFen.Classes.Ebay;
using prireTec;
using talteNor.cylatroListViewEx;
using JetBrains.Annotations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace melveFen.Forms.Ebay
{
    [PublicAPI]
    public partial class EbayGlobaleVorlagenVerwaltung : talteNor.cylatroForm.cylatroForm
    {
        /// <summary>
        /// Computed once, with only the global template flag set; it is passed as the log text to
        /// deleteByStatusAndLog when templates are deleted.
        /// </summary>
        readonly string cModeDescription = new EbayHelper.Mode { bGlobaleVorlagenVerwaltung = true }.cDescription;

        public EbayGlobaleVorlagenVerwaltung()
        {
            InitializeComponent();

            DoubleBuffered = true;
            // The Ok button gets DialogResult.OK so that clicking it closes the dialog with OK.
            // The tab order then runs Ok, Custom1, Custom2, Custom3.
            Button okButton = cylatroDialogFooter1.getButton(cylatroFooterType.Ok);

            okButton.TabIndex = 0;
            okButton.DialogResult = DialogResult.OK;

            cylatroDialogFooter1.getButton(cylatroFooterType.Custom1).TabIndex = 1;
            cylatroDialogFooter1.getButton(cylatroFooterType.Custom2).TabIndex = 2;
            cylatroDialogFooter1.getButton(cylatroFooterType.Custom3).TabIndex = 3;

            DbClassesNamespace.cylatroEbay_itemList lEbayItems = new DbClassesNamespace.cylatroEbay_itemList();
            lEbayItems.fillForGlobaleVorlagenVerwaltung();

            // Every loaded item is marked as a Template before it is handed to the list view.
            foreach (DbClassesNamespace.cylatroEbay_item oEbayItem in lEbayItems)
            {
                oEbayItem.Type = DbClassesNamespace.cylatroEbay_item.EbayItemTypes.Template;
            }

            eBayArtikelLV.cylatroObjectType = typeof(DbClassesNamespace.cylatroEbay_item);

            // Each header pairs a column caption with a member path, and transferToEbayItem later
            // reads and writes those members. The Name column sorts ascending by default.
            eBayArtikelLV.setListViewHeader(new[]{
new cylatroListViewExHeader(1, 0, "Name", "vEbay_itemHeader.Name") { Size = 275, StdOrderBy = OrderBy.SortierungAufsteigend },
new cylatroListViewExHeader(2, 0, "Beschreibung", "vEbay_itemHeader.Description") { Size = 275 },
new cylatroListViewExHeader(3, 0, "Einstellungen", "vEbay_itemHeader.ItemSettings") { Size = 275 },
new cylatroListViewExHeader(4, 0, "Template", "vEbay_itemHeader.TemplateName") }.ToList());

            eBayArtikelLV.setDataObjectList(lEbayItems, true);
        }

        private void cylatroDialogFooter1_ClickedCustom1(object sender, EventArgs e)
        {
            // Opens the form with id 0 and a mode that sets bInsertInDbVorlageGlobal, which is the
            // difference from editing.
            melveFen.Classes.EbayHelper.Mode oMode = new melveFen.Classes.EbayHelper.Mode();
            oMode.bGlobaleVorlagenVerwaltung = true;
            oMode.bInsertInDbVorlageGlobal = true;

            using (EbayItemForm.EbayItemForm oEbayItemForm = new EbayItemForm.EbayItemForm(0, oMode))
            if (oEbayItemForm.ShowDialog() == DialogResult.OK)
            {
                // add to list
                DbClassesNamespace.cylatroEbay_item newEbayItem = new DbClassesNamespace.cylatroEbay_item();
                // Only the members behind the available list columns are copied, so the new row
                // shows what the list displays; kItem has no column and is copied separately, because
                // the selection below looks the row up by it.
                transferToEbayItem(newEbayItem, oEbayItemForm.EbayItem);
                newEbayItem.kItem = oEbayItemForm.EbayItem.kItem;
                newEbayItem.Type = DbClassesNamespace.cylatroEbay_item.EbayItemTypes.Template;

                // The new object is appended to the current data list, and the whole list is
                // handed back so the virtual list grows by one row.
                cylatroObjectList<cylatroObject> oEbayItemList = eBayArtikelLV.DataObjectList;
                oEbayItemList.Add(newEbayItem);

                eBayArtikelLV.setDataObjectList(oEbayItemList, true);

                // Scrolls to the new row, which may lie outside the visible area after the append.
                selectEbayItemInListView(newEbayItem.kItem, true);
            }
        }

        private void cylatroDialogFooter1_ClickedCustom2(object sender, EventArgs e)
        {
            if (eBayArtikelLV.SelectedCYLATROObjects.Count == 0)
            {
                somethingSelectedError();
                return;
            }

            // Only the first selected object is edited, even when several rows are selected.
            DbClassesNamespace.cylatroEbay_item selectedEbayItem = (DbClassesNamespace.cylatroEbay_item)eBayArtikelLV.SelectedCYLATROObjects[0];

            editEbayItem(selectedEbayItem);
        }

        private void cylatroDialogFooter1_ClickedCustom3(object sender, EventArgs e)
        {
            if (eBayArtikelLV.SelectedCYLATROObjects.Count == 0)
            {
                somethingSelectedError();
                return;
            }

            if (cylatroMessageBox.Show("Möchten Sie die ausgewählten Vorlage(n) wirklich löschen?",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.OK)
            {
                // remove from db
                List<DbClassesNamespace.cylatroEbay_item> lEbayItemsToDelete = eBayArtikelLV.SelectedCYLATROObjects.Cast<DbClassesNamespace.cylatroEbay_item>().ToList();
                // The database delete happens before the view is updated. Rows are then dropped
                // when their kItem equals that of any deleted item, so matching does not depend on
                // object identity.
                DbClassesNamespace.cylatroEbay_item.deleteByStatusAndLog(lEbayItemsToDelete, cModeDescription);

                // remove item from ListView
                List<DbClassesNamespace.cylatroEbay_item> lEbayItemsLV = eBayArtikelLV.DataObjectList.lObject.Cast<DbClassesNamespace.cylatroEbay_item>().ToList();
                lEbayItemsLV.RemoveAll(oEbayItemListView => lEbayItemsToDelete.Exists(oEbayItemDel => oEbayItemDel.kItem == oEbayItemListView.kItem));

                eBayArtikelLV.setDataObjectList(lEbayItemsLV, true);
            }
        }

        private void eBayArtikelLV_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListViewItem item;
            // The row under the cursor comes back through the out parameter and is null when the
            // double click hits empty space below the rows.
            eBayArtikelLV.GetSubItemAt(e.X, e.Y, out item);

            if (item == null)
            {
                return;
            }

            editEbayItem((DbClassesNamespace.cylatroEbay_item)item.Tag);
        }

        private void eBayArtikelLV_KeyDown(object sender, KeyEventArgs e)
        {
            // As with the edit button, Return opens only the first selected object.
            if (e.KeyCode == Keys.Return && eBayArtikelLV.SelectedCYLATROObjects.getCount() != 0)
            {
                editEbayItem((DbClassesNamespace.cylatroEbay_item)eBayArtikelLV.SelectedCYLATROObjects[0]);
            }
        }

        private void editEbayItem([NotNull] DbClassesNamespace.cylatroEbay_item oEbayItem)
        {
            int kEbayItem = oEbayItem.kItem;

            melveFen.Classes.EbayHelper.Mode oMode = new melveFen.Classes.EbayHelper.Mode();
            oMode.bGlobaleVorlagenVerwaltung = true;
            oMode.bLoadEbayItemFromDb = true;

            // The form is opened with the item's kItem and a mode that sets bLoadEbayItemFromDb
            // instead of the insert flag used for new templates.
            using (EbayItemForm.EbayItemForm oEbayItemForm = new EbayItemForm.EbayItemForm(kEbayItem, oMode))
            if (oEbayItemForm.ShowDialog() == DialogResult.OK)
            {
                // The existing row object is updated in place, so refreshData(false) redraws it
                // without replacing the list. The row is then reselected without scrolling.
                transferToEbayItem(oEbayItem, oEbayItemForm.EbayItem);

                eBayArtikelLV.refreshData(false);

                selectEbayItemInListView(oEbayItem.kItem, false);
            }
        }

        /// <summary>
        /// copies the values of all available list columns from oEbayItemChange into oEbayItem.
        /// </summary>
        private void transferToEbayItem([NotNull] DbClassesNamespace.cylatroEbay_item oEbayItem, [NotNull] DbClassesNamespace.cylatroEbay_item oEbayItemChange)
        {
            foreach (cylatroListViewExHeader cylatroListViewAvailableHeader in eBayArtikelLV.getAvailableHeader())
            {
                // Each member is read from the changed item with get(member, true) and written
                // onto the target with set. Members that have no list column stay unchanged, which
                // is why the add path copies kItem separately.
                oEbayItem.@set(cylatroListViewAvailableHeader.Member, oEbayItemChange.@get(cylatroListViewAvailableHeader.Member, true));
            }
        }

        private void selectEbayItemInListView(int kEbayItem, bool bEnsureVisible = false)
        {
            // Linear scan over every virtual row that stops at the first matching kItem. For
            // example, with three rows where row 2 matches, row 2 is made visible if requested,
            // then selected, and the list gets focus. If no row matches, nothing changes.
            for (int i = 0; i <= eBayArtikelLV.VirtualListSize - 1; i++)
            {
                ListViewItem lvi = eBayArtikelLV.getLVI(i);

                if (((DbClassesNamespace.cylatroEbay_item)lvi.Tag).kItem == kEbayItem)
                {
                    if (bEnsureVisible)
                    {
                        eBayArtikelLV.EnsureVisible(i);
                    }

                    lvi.Selected = true;
                    eBayArtikelLV.Focus();
                    break;
                }
            }
        }

        /// <summary>
        /// Shared by the edit and delete buttons when no row is selected.
        /// </summary>
        private void somethingSelectedError()
        {
            cylatroMessageBox.Show("Bitte wählen Sie ein Objekt aus.", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }
    }
}
