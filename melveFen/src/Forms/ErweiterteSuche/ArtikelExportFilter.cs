/*
 * Holds the editing and loading logic of an article export filter form. Five editable list views
 * (filter rules, other filters, Merkmal, attributes, own fields) share one pattern: SubItemClicked
 * opens an editor control over a cell, and SubItemEndEditing stores the choice. For the
 * field-based lists, each row's Tag holds the chosen dbImportTypFeld, or an empty string while the
 * row has no field; picking a field resets the row's operation and re-checks its value. The
 * category tree is filled from SQL Server one level ahead of what is shown, and cArrKKategorie
 * pre-checks matching nodes as they load. Supplier and shop lists are loaded once, when their
 * "single" option is first enabled. gibCheckedKategorieKeys turns the checked nodes into a key
 * string and appends their names to cUebersicht.
 */
using CYLATRO.Database;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;

namespace melveFen.Forms.ErweiterteSuche
{
    public partial class ArtikelExportFilter : Form, CYLATRO.Wawi.Contracts.ILocalizable
    {
        #region Form-Sachen

        #region Fitler-Regeln

        /// <summary>
        /// Ends an edit in the filter-rule list, whose columns are database field (0), operation
        /// (1) and value (2). The value column depends on the Tag set by a column 0 edit, so a
        /// field must be chosen before a value can be checked against it.
        /// </summary>
        private void lvFilterregeln_SubItemEndEditing(object sender, privaNix.SubItemEndEditingEventArgs e)
        {
            // Any exception thrown in this handler, for example by one of the casts below, is
            // written to the console and not passed on to the caller.
            try
            {
                if (e.SubItem == 0)
                {
                    if (e.DisplayText != "nicht zugeordnet")
                    {
                        // The field comes from the editor combo's selected item. Its cDBTyp,
                        // nLaenge and cValidation values drive every later check on this row.
                        prireTec.dbArtikelFilter.dbImportTypFeld dimpfeld = (prireTec.dbArtikelFilter.dbImportTypFeld)cbDatenbankfeld_lv.SelectedItem;
                        e.Item.Tag = dimpfeld;

                        // The shared combo is put back on its first entry, ready for the next row
                        // that is edited.
                        cbDatenbankfeld_lv.SelectedIndex = 0;

                        // For "bool" or "bool01" validation the value cell is emptied and turned
                        // white. For any other validation it is turned pink, the colour new rows
                        // start with in btRegelHinzufuegen_Click.
                        if (dimpfeld.get("cValidation") == "bool" || dimpfeld.get("cValidation") == "bool01")
                        {
                            e.Item.SubItems[2].Text = string.Empty;
                            e.Item.SubItems[2].BackColor = Color.White;
                        }
                        else
                        {
                            e.Item.SubItems[2].BackColor = Color.LightPink;
                        }
                        // After gibCBmitOperationen runs for this row, the first entry of
                        // cbOperation_lv becomes the row's operation: its name is shown in column
                        // 1 and its wert is kept in that subitem's Tag. Choosing a new field
                        // therefore always resets the operation.
                        privaNix.Global.gibCBmitOperationen(e.Item, cbOperation_lv);
                        talteNor.BasicItem bi = (talteNor.BasicItem)cbOperation_lv.Items[0];
                        e.Item.SubItems[1].Text = bi.name;
                        e.Item.SubItems[1].Tag = bi.wert;

                        // An existing value is checked again against the new field's type, length
                        // and validation. With "date" validation, any change the check makes is
                        // thrown away and the cell gets today's date in dd.MM.yyyy form. For other
                        // validations, the checked text is kept.
                        if (e.Item.SubItems[2].Text.Length > 0)
                        {
                            string altText = e.Item.SubItems[2].Text;
                            e.Item.SubItems[2].Text = talteNor.EingabenCheck.checkeEingabe(e.Item.SubItems[2].Text, dimpfeld.get("cDBTyp"), dimpfeld.getInt("nLaenge"), dimpfeld.get("cValidation"), false).ToString();
                            if (dimpfeld.get("cValidation") == "date" && altText != e.Item.SubItems[2].Text)
                            {
                                e.Item.SubItems[2].Text = DateTime.Now.ToString("dd.MM.yyyy");
                            }
                        }
                    }
                    else
                    {
                        // Choosing "nicht zugeordnet" puts an empty string back in the Tag. The
                        // operation and value cells keep their text and colours.
                        e.Item.Tag = string.Empty;
                    }
                }
                else if (e.SubItem == 1)
                {
                    // Only the Tag of column 1 is updated here, from the combo's selected item. An
                    // edit ending on "nicht zugeordnet" changes nothing.
                    if (e.DisplayText != "nicht zugeordnet")
                    {
                        talteNor.BasicItem bi = (talteNor.BasicItem)cbOperation_lv.SelectedItem;
                        e.Item.SubItems[1].Tag = bi.wert;
                    }
                }
                else if (e.SubItem == 2)
                {
                    // The row text is tested, not the Tag. The cast below expects the Tag to hold
                    // a dbImportTypFeld, as stored by a column 0 edit.
                    if (e.Item.Text != "nicht zugeordnet")
                    {
                        prireTec.dbArtikelFilter.dbImportTypFeld dimpfeld = (prireTec.dbArtikelFilter.dbImportTypFeld)e.Item.Tag;
                        // The typed value is replaced by what checkeEingabe returns for the
                        // field's cDBTyp, nLaenge and cValidation. The last argument is true here,
                        // while the column 0 path passes false.
                        e.DisplayText = talteNor.EingabenCheck.checkeEingabe(e.DisplayText, dimpfeld.get("cDBTyp"), dimpfeld.getInt("nLaenge"), dimpfeld.get("cValidation"), true).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex);
            }
        }

        #endregion Fitler-Regeln

        #region Sonstige Filter

        /// <summary>
        /// Opens an editor for a cell of the other-filters list, whose rows carry an
        /// ImportFilterSonstigerFilterFeld in their Tag. Column 0 gets a two-entry combo, column 3
        /// a combo filled from cArrOperatoren, and columns 2 and 4 a shared text box. Column 1
        /// opens no editor.
        /// </summary>
        private void lvSonstigerFilter_SubItemClicked(object sender, privaNix.SubItemEventArgs e)
        {
            if (e.SubItem == 0)
            {
                // Columns 0 and 3 share this combo, so it is cleared and refilled before each
                // edit.
                cbSonstigerFilter_lv.Items.Clear();
                cbSonstigerFilter_lv.Items.Add("nicht anwenden");
                cbSonstigerFilter_lv.Items.Add("anwenden");
                lvSonstigerFilter.StartEditing(cbSonstigerFilter_lv, e.Item, e.SubItem);
            }
            else if (e.SubItem == 2)
            {
                // Column 2 can be edited only when the field's cX string is non-empty.
                if (((melveFen.Classes.ImportFilterSonstigerFilterFeld)e.Item.Tag).cX.Length > 0)
                {
                    lvSonstigerFilter.StartEditing(tbSonstigerFilter_tb, e.Item, e.SubItem);
                }
            }
            else if (e.SubItem == 3)
            {
                melveFen.Classes.ImportFilterSonstigerFilterFeld isff = (melveFen.Classes.ImportFilterSonstigerFilterFeld)e.Item.Tag;

                cbSonstigerFilter_lv.Items.Clear();
                foreach (string value in isff.cArrOperatoren)
                {
                    cbSonstigerFilter_lv.Items.Add(value);
                }
                lvSonstigerFilter.StartEditing(cbSonstigerFilter_lv, e.Item, e.SubItem);
            }
            else if (e.SubItem == 4)
            {
                // The Y value can only be edited when the field has a Y label, as with the X test
                // above.
                if (((melveFen.Classes.ImportFilterSonstigerFilterFeld)e.Item.Tag).cY.Length > 0)
                {
                    lvSonstigerFilter.StartEditing(tbSonstigerFilter_tb, e.Item, e.SubItem);
                }
            }
        }

        /// <summary>
        /// Checks a value typed in column 2 or 4 against the field's cTypeX or cTypeY, passing
        /// length 0 and an empty validation. Rows whose first-column text is empty are not checked,
        /// and edits in the other columns pass through unchanged.
        /// </summary>
        private void lvSonstigerFilter_SubItemEndEditing(object sender, privaNix.SubItemEndEditingEventArgs e)
        {
            if (e.SubItem == 2 && e.Item.Text.Length > 0)
            {
                melveFen.Classes.ImportFilterSonstigerFilterFeld isff = (melveFen.Classes.ImportFilterSonstigerFilterFeld)e.Item.Tag;
                e.DisplayText = talteNor.EingabenCheck.checkeEingabe(e.DisplayText, isff.cTypeX, 0, "", true).ToString();
            }
            else if (e.SubItem == 4 && e.Item.Text.Length > 0)
            {
                melveFen.Classes.ImportFilterSonstigerFilterFeld isff = (melveFen.Classes.ImportFilterSonstigerFilterFeld)e.Item.Tag;
                e.DisplayText = talteNor.EingabenCheck.checkeEingabe(e.DisplayText, isff.cTypeY, 0, "", true).ToString();
            }
        }

        #endregion Sonstige Filter

        #region Merkmal-Filter

        private void lvMerkmalfilter_SubItemClicked(object sender, privaNix.SubItemEventArgs e)
        {
            // Every cell of this list, in any column, is edited with the same text box. The
            // end-edit handler below does nothing, so the typed text stays as entered.
            lvMerkmalfilter.StartEditing(tbMerkmal_lv, e.Item, e.SubItem);
        }

        private void lvMerkmalfilter_SubItemEndEditing(object sender, privaNix.SubItemEndEditingEventArgs e)
        {
        }

        #endregion Merkmal-Filter

        #region Attribut-Filter

        /// <summary>
        /// Attribute cells are edited like filter rules. Column 0 opens cbAttributFeld, reset to
        /// its first entry. Column 1 opens the control that gibCBmitOperationen returns for this
        /// row. Column 2 opens tbAttributWert only after a field has been chosen.
        /// </summary>
        private void lvAttribute_SubItemClicked(object sender, privaNix.SubItemEventArgs e)
        {
            if (e.SubItem == 0)
            {
                cbAttributFeld.SelectedIndex = 0;
                lvAttributFilter.StartEditing(cbAttributFeld, e.Item, e.SubItem);
            }
            else if (e.SubItem == 1)
            {
                Control ctrl = (Control)privaNix.Global.gibCBmitOperationen(e.Item, cbAttributOperation);
                lvAttributFilter.StartEditing(ctrl, e.Item, e.SubItem);
            }
            else if (e.SubItem == 2)
            {
                // The Tag is an empty string while the row has no field, so ToString gives "" and
                // no value editor opens.
                if (e.Item.Tag.ToString() != "")
                {
                    prireTec.dbArtikelFilter.dbImportTypFeld dimpfeld = (prireTec.dbArtikelFilter.dbImportTypFeld)e.Item.Tag;
                    lvAttributFilter.StartEditing(tbAttributWert, e.Item, e.SubItem);
                }
            }
        }

        /// <summary>
        /// Follows the same steps as lvFilterregeln_SubItemEndEditing, using the attribute field
        /// combo. The value cell always turns pink, because there is no bool case here.
        /// </summary>
        private void lvAttribute_SubItemEndEditing(object sender, privaNix.SubItemEndEditingEventArgs e)
        {
            if (e.SubItem == 0)
            {
                if (e.DisplayText != "nicht zugeordnet")
                {
                    prireTec.dbArtikelFilter.dbImportTypFeld dimpfeld = (prireTec.dbArtikelFilter.dbImportTypFeld)cbAttributFeld.SelectedItem;
                    e.Item.Tag = dimpfeld;

                    cbDatenbankfeld_lv.SelectedIndex = 0;

                    e.Item.SubItems[2].BackColor = Color.LightPink;
                    privaNix.Global.gibCBmitOperationen(e.Item, cbOperation_lv);
                    talteNor.BasicItem bi = (talteNor.BasicItem)cbOperation_lv.Items[0];
                    e.Item.SubItems[1].Text = bi.name;
                    e.Item.SubItems[1].Tag = bi.wert;

                    // Same check as in the filter-rule list: with "date" validation, any change
                    // checkeEingabe makes is replaced by today's date in dd.MM.yyyy form.
                    if (e.Item.SubItems[2].Text.Length > 0)
                    {
                        string altText = e.Item.SubItems[2].Text;
                        e.Item.SubItems[2].Text = talteNor.EingabenCheck.checkeEingabe(e.Item.SubItems[2].Text, dimpfeld.get("cDBTyp"), dimpfeld.getInt("nLaenge"), dimpfeld.get("cValidation"), false).ToString();
                        if (dimpfeld.get("cValidation") == "date" && altText != e.Item.SubItems[2].Text)
                        {
                            e.Item.SubItems[2].Text = DateTime.Now.ToString("dd.MM.yyyy");
                        }
                    }
                }
                else
                {
                    e.Item.Tag = string.Empty;
                }
            }
            else if (e.SubItem == 1)
            {
                if (e.DisplayText != "nicht zugeordnet")
                {
                    // The operation's wert comes from cbAttributOperation, the combo opened for
                    // column 1 in lvAttribute_SubItemClicked.
                    talteNor.BasicItem bi = (talteNor.BasicItem)cbAttributOperation.SelectedItem;
                    e.Item.SubItems[1].Tag = bi.wert;
                }
            }
            else if (e.SubItem == 2)
            {
                if (e.Item.Text != "nicht zugeordnet")
                {
                    prireTec.dbArtikelFilter.dbImportTypFeld dimpfeld = (prireTec.dbArtikelFilter.dbImportTypFeld)e.Item.Tag;
                    e.DisplayText = talteNor.EingabenCheck.checkeEingabe(e.DisplayText, dimpfeld.get("cDBTyp"), dimpfeld.getInt("nLaenge"), dimpfeld.get("cValidation"), true).ToString();
                }
            }
        }

        #endregion Attribut-Filter

        #region Eigene Felder-Filter

        /// <summary>
        /// Own-field cells are edited like filter rules. Column 0 opens cbEigeneFelder, column 1
        /// the control from gibCBmitOperationen, and column 2 tbEigeneFelderWert once the row's Tag
        /// is no longer an empty string.
        /// </summary>
        private void lvEigeneFelder_SubItemClicked(object sender, privaNix.SubItemEventArgs e)
        {
            if (e.SubItem == 0)
            {
                cbDatenbankfeld_lv.SelectedIndex = 0;
                lvEigeneFelder.StartEditing(cbEigeneFelder, e.Item, e.SubItem);
            }
            else if (e.SubItem == 1)
            {
                Control ctrl = (Control)privaNix.Global.gibCBmitOperationen(e.Item, cbEigeneFelderOperation);
                lvEigeneFelder.StartEditing(ctrl, e.Item, e.SubItem);
            }
            else if (e.SubItem == 2)
            {
                if (e.Item.Tag.ToString() != "")
                {
                    lvEigeneFelder.StartEditing(tbEigeneFelderWert, e.Item, e.SubItem);
                }
            }
        }

        /// <summary>
        /// Mirrors lvFilterregeln_SubItemEndEditing, using cbEigeneFelder and
        /// cbEigeneFelderOperation. Unlike the other lists, it stops early when the combo has no
        /// selected field.
        /// </summary>
        private void lvEigeneFelder_SubItemEndEditing(object sender, privaNix.SubItemEndEditingEventArgs e)
        {
            if (e.SubItem == 0)
            {
                if (e.DisplayText != "nicht zugeordnet")
                {
                    prireTec.dbArtikelFilter.dbImportTypFeld dimpfeld = (prireTec.dbArtikelFilter.dbImportTypFeld)cbEigeneFelder.SelectedItem;

                    // With no selection the cast gives null. Returning before anything is written
                    // keeps the row's previous Tag and cell contents.
                    if (dimpfeld == null)
                    {
                        return;
                    }

                    e.Item.Tag = dimpfeld;

                    cbEigeneFelder.SelectedIndex = 0;

                    if (dimpfeld.get("cValidation") == "bool" || dimpfeld.get("cValidation") == "bool01")
                    {
                        e.Item.SubItems[2].Text = string.Empty;
                        e.Item.SubItems[2].BackColor = Color.White;
                    }
                    else
                    {
                        e.Item.SubItems[2].BackColor = Color.LightPink;
                    }
                    // The default operation is the first entry of cbEigeneFelderOperation after
                    // gibCBmitOperationen runs for this row. Its name goes to column 1 and its
                    // wert to that subitem's Tag.
                    privaNix.Global.gibCBmitOperationen(e.Item, cbEigeneFelderOperation);
                    talteNor.BasicItem bi = (talteNor.BasicItem)cbEigeneFelderOperation.Items[0];
                    e.Item.SubItems[1].Text = bi.name;
                    e.Item.SubItems[1].Tag = bi.wert;

                    if (e.Item.SubItems[2].Text.Length > 0)
                    {
                        string altText = e.Item.SubItems[2].Text;
                        e.Item.SubItems[2].Text = talteNor.EingabenCheck.checkeEingabe(e.Item.SubItems[2].Text, dimpfeld.get("cDBTyp"), dimpfeld.getInt("nLaenge"), dimpfeld.get("cValidation"), false).ToString();
                        if (dimpfeld.get("cValidation") == "date" && altText != e.Item.SubItems[2].Text)
                        {
                            e.Item.SubItems[2].Text = DateTime.Now.ToString("dd.MM.yyyy");
                        }
                    }
                }
                else
                {
                    e.Item.Tag = string.Empty;
                }
            }
            else if (e.SubItem == 1)
            {
                if (e.DisplayText != "nicht zugeordnet")
                {
                    talteNor.BasicItem bi = (talteNor.BasicItem)cbEigeneFelderOperation.SelectedItem;
                    e.Item.SubItems[1].Tag = bi.wert;
                }
            }
            else if (e.SubItem == 2)
            {
                if (e.Item.Text != "nicht zugeordnet")
                {
                    prireTec.dbArtikelFilter.dbImportTypFeld dimpfeld = (prireTec.dbArtikelFilter.dbImportTypFeld)e.Item.Tag;
                    e.DisplayText = talteNor.EingabenCheck.checkeEingabe(e.DisplayText, dimpfeld.get("cDBTyp"), dimpfeld.getInt("nLaenge"), dimpfeld.get("cValidation"), true).ToString();
                }
            }
        }

        #endregion Eigene Felder-Filter

        #endregion Form-Sachen

        #region Event

        #region Form

        #region Filterregeln

        /// <summary>
        /// Appends an unassigned filter rule. The row text and the operation cell both read "nicht
        /// zugeordnet", the value is empty, and the Tag is an empty string, which marks a row
        /// without a field.
        /// </summary>
        private void btRegelHinzufuegen_Click(object sender, EventArgs e)
        {
            ListViewItem lvi = new ListViewItem("nicht zugeordnet");
            lvi.Tag = string.Empty;
            // This must be false for the per-cell BackColor values below to show. Otherwise
            // WinForms draws every cell in the item's own style.
            lvi.UseItemStyleForSubItems = false;
            lvi.BackColor = Color.LightPink;
            lvi.SubItems.Add("nicht zugeordnet");
            lvi.SubItems.Add("");
            lvi.SubItems[1].BackColor = Color.LightPink;
            lvi.SubItems[2].BackColor = Color.LightPink;
            lvFilterregeln.Items.Add(lvi);
        }

        private void btRegelEntfernen_Click(object sender, EventArgs e)
        {
            // With no selection, a message asks the user to mark the rule to delete.
            if (lvFilterregeln.SelectedItems.Count > 0)
            {
                // Only the entry at SelectedIndices[0] is removed, even when several rows are
                // selected.
                lvFilterregeln.Items.RemoveAt(lvFilterregeln.SelectedIndices[0]);
            }
            else
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_btRegelEntfernen_Click_Bitte_markieren_Sie_die_Filterregel__die_Sie_löschen_möchten_, false);
            }
        }

        #endregion Filterregeln

        #region Kategoriefilter

        private void holeUnterkategorien(TreeNode tn)
        {
            if (tn.GetNodeCount(false) > 0)
            {
                return;
            }

            // Names come from the language flagged nStandard = 1 and from kPlattform 1. Only
            // categories with cAktiv 'Y' are read, sorted by nSort and then by name.
            SqlDataAdapter myAdapter = new SqlDataAdapter(@"SELECT	kKategorie = tKategorie.kKategorie, 
		cName = tKategorieSprache.cName 
FROM tKategorie
JOIN tSpracheUsed ON nStandard = 1
JOIN tKategorieSprache ON tKategorie.kKategorie = tKategorieSprache.kKategorie
	AND tKategorieSprache.kSprache = tSpracheUsed.kSprache AND tKategorieSprache.kPlattform = 1
WHERE	kOberkategorie = @kOberkategorie
		AND cAktiv = 'Y'
ORDER BY nSort, cName", DbConnectionManager.Current.ConnectionString);
            myAdapter.SelectCommand.Parameters.AddWithValue("@kOberkategorie", tn.Name);
            DataTable dt = new DataTable("Kat");
            myAdapter.Fill(dt);
            foreach (DataRow myRow in dt.Rows)
            {
                TreeNode newTreeNode = new TreeNode(Convert.ToString(myRow["cName"]));
                newTreeNode.Name = Convert.ToString(myRow["kKategorie"]);

                // Children whose key is in cArrKKategorie start checked, so an existing selection
                // is restored as deeper levels load. Checked is set before the node joins tn, so
                // no tree check event runs for it.
                if (cArrKKategorie != null && Array.IndexOf(cArrKKategorie, newTreeNode.Name) > -1)
                {
                    newTreeNode.Checked = true;
                }

                tn.Nodes.Add(newTreeNode);
            }
        }

        /// <summary>
        /// Fills the tree only while it is empty. Each top-level category (kOberkategorie = 0)
        /// becomes a root node, and its children are loaded at once so the root can be expanded.
        /// Deeper levels load in tvKategorieFilter_AfterExpand.
        /// </summary>
        private void ladeKategoriebaum()
        {
            if (tvKategorieFilter.Nodes.Count == 0)
            {
                SqlDataAdapter myAdapter = new SqlDataAdapter(@"SELECT	kKategorie = tKategorie.kKategorie, 
		cName = tKategorieSprache.cName 
FROM tKategorie
JOIN tSpracheUsed ON nStandard = 1
JOIN tKategorieSprache ON tKategorie.kKategorie = tKategorieSprache.kKategorie
	AND tKategorieSprache.kSprache = tSpracheUsed.kSprache AND tKategorieSprache.kPlattform = 1
WHERE	kOberkategorie = 0
		AND cAktiv = 'Y'
ORDER BY nSort, cName", DbConnectionManager.Current.ConnectionString);
                DataTable dt = new DataTable("Kat1");
                myAdapter.Fill(dt);
                foreach (DataRow myRow in dt.Rows)
                {
                    // The two-argument Add sets the node's Name to kKategorie, which
                    // holeUnterkategorien and gibCheckedKategorieKeys read back.
                    TreeNode newTreeNode = tvKategorieFilter.Nodes.Add(Convert.ToString(myRow["kKategorie"]), Convert.ToString(myRow["cName"]));
                    holeUnterkategorien(newTreeNode);
                }
            }
        }

        #endregion Kategoriefilter

        #region Lieferantenfilter

        /// <summary>
        /// Fills the supplier list once. Active suppliers come first (cAktiv sorted descending),
        /// then inactive ones, each group by name. Entries with cAktiv "N" get a resource text
        /// appended. Each entry is a BasicItem with that text and kLieferant as its value.
        /// </summary>
        private void ladeLieferantenliste()
        {
            if (clbLieferantenFilter.Items.Count == 0)
            {
                SqlDataAdapter myAdapter = new SqlDataAdapter(@"select kLieferant, cFirma, cAktiv from tlieferant order by cAktiv desc, cFirma", DbConnectionManager.Current.ConnectionString);
                DataTable dt = new DataTable("Lief");
                myAdapter.Fill(dt);
                foreach (DataRow myRow in dt.Rows)
                {
                    string toAdd = Convert.ToString(myRow["cFirma"]);
                    if (Convert.ToString(myRow["cAktiv"]) == "N")
                    {
                        toAdd += Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_ladeLieferantenliste___gelöscht_;
                    }
                    talteNor.BasicItem bi = new talteNor.BasicItem(toAdd, Convert.ToString(myRow["kLieferant"]));
                    clbLieferantenFilter.Items.Add(bi);
                }
            }
        }

        #endregion Lieferantenfilter

        #region Shop

        private void ladeShopliste()
        {
            if (clbShopFilter.Items.Count == 0)
            {
                // Fills the list once with one BasicItem per shop: cName as text, kShop as value,
                // sorted by name.
                SqlDataAdapter myAdapter = new SqlDataAdapter("select kShop, cName from tshop order by cName", DbConnectionManager.Current.ConnectionString);
                DataTable dt = new DataTable("Shop");
                myAdapter.Fill(dt);
                foreach (DataRow myRow in dt.Rows)
                {
                    talteNor.BasicItem bi = new talteNor.BasicItem(Convert.ToString(myRow["cName"]), Convert.ToString(myRow["kShop"]));
                    clbShopFilter.Items.Add(bi);
                }
            }
        }

        #endregion Shop

        #region Kategoriefilter

        /// <summary>
        /// Loads one level ahead: when a node expands, each of its children fetches its own
        /// children, so the children can show whether they can be expanded. Children that already
        /// have nodes are skipped by holeUnterkategorien, so expanding again runs no new query for
        /// them.
        /// </summary>
        private void tvKategorieFilter_AfterExpand(object sender, TreeViewEventArgs e)
        {
            if (e.Node.GetNodeCount(false) > 0)
            {
                foreach (TreeNode tn in e.Node.Nodes)
                {
                    holeUnterkategorien(tn);
                }
            }
        }

        /// <summary>
        /// Handles both category radio buttons. "All" disables the tree, the recursive box and the
        /// two tree buttons. "Single" enables them and loads the tree on first use.
        /// </summary>
        private void rbKategorieFilterEinzelne_CheckedChanged(object sender, EventArgs e)
        {
            if (rbKategorieFilterAlle.Checked)
            {
                tvKategorieFilter.Enabled = false;
                cboxKategorieFilterRekursiv.Enabled = false;
                btAufklappen.Enabled = false;
                btKategorieFilterAuswahlUmkehren.Enabled = false;
            }

            if (rbKategorieFilterEinzelne.Checked)
            {
                tvKategorieFilter.Enabled = true;
                cboxKategorieFilterRekursiv.Enabled = true;
                btAufklappen.Enabled = true;
                btKategorieFilterAuswahlUmkehren.Enabled = true;
                ladeKategoriebaum();
            }
        }

        private void btAufklappen_Click(object sender, EventArgs e)
        {
            tvKategorieFilter.ExpandAll();
        }

        /// <summary>
        /// Walks up from tn through its parents and returns true at the first checked node. A null
        /// start returns false, so a root node counts as having no checked parent.
        /// </summary>
        private bool istParentGechecked(TreeNode tn)
        {
            if (tn != null)
            {
                if (tn.Checked)
                {
                    return true;
                }
                else
                {
                    return istParentGechecked(tn.Parent);
                }
            }
            return false;
        }

        /// <summary>
        /// Clears every descendant of tn, at every loaded depth, but not tn itself.
        /// </summary>
        private void uncheckAlleUnterknoten(TreeNode tn)
        {
            foreach (TreeNode t in tn.Nodes)
            {
                if (t.Checked)
                {
                    t.Checked = false;
                }

                // Rekursiv durch alle Unterknoten gehen, damit auch für diese alle Checkboxes
                // "ungecheckt" werden
                uncheckAlleUnterknoten(t);
            }
        }

        /// <summary>
        /// Flips tn and then each descendant independently. For example, a checked parent with an
        /// unchecked child becomes an unchecked parent with a checked child.
        /// </summary>
        private void toggleCheckState(TreeNode tn)
        {
            if (tn.Checked)
            {
                tn.Checked = false;
            }
            else
            {
                tn.Checked = true;
            }

            foreach (TreeNode t in tn.Nodes)
            {
                toggleCheckState(t);
            }
        }

        private void tvKategorieFilter_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            // Wenn Kästchen von cboxKategoriefilterRekursiv gecheckt wurde und der Node jetzt nicht schon gecheckt ist
            // elternnode gecheckt -> dann nicht anhaken
            // parentnode nicht gecheckt -> anhaken und alle unterknoten deanhaken
            if (cboxKategorieFilterRekursiv.Checked && e.Node.Checked == false)
            {
                // uncheckAlleUnterknoten raises this event again for each descendant it clears.
                // Those nodes are still checked at that moment, so the test above skips them.
                if (istParentGechecked(e.Node.Parent))
                {
                    this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_tvKategorieFilter_BeforeCheck_Sie_können_diese_Kategorie_nicht_einzeln_markieren__da_sie_eine_Unterkategorie_einer_Kategorie_ist__die_bereits_markiert_ist_und_Sie_die_Einstellung_gewählt_haben__dass_Unterordner_mit_einbezogen_werden_sollen_, false);
                    e.Cancel = true;
                }
                else
                {
                    uncheckAlleUnterknoten(e.Node); // falls der zu checkende Node Unterknoten hat, diese uncheck
                }
            }
        }

        /// <summary>
        /// Switching recursive mode on clears every root and all loaded descendants. Switching it
        /// off keeps the current checks.
        /// </summary>
        private void cboxKategorieFilterRekursiv_CheckedChanged(object sender, EventArgs e)
        {
            if (cboxKategorieFilterRekursiv.Checked)
            {
                // Alle Selektierungen auflösen
                foreach (TreeNode t in tvKategorieFilter.Nodes)
                {
                    t.Checked = false;
                    uncheckAlleUnterknoten(t);
                }
            }
        }

        /// <summary>
        /// In recursive mode, only root nodes are inverted and all their descendants are cleared,
        /// so whole top-level categories are selected. Otherwise toggleCheckState inverts every
        /// loaded node on its own.
        /// </summary>
        private void btKategorieFilterAuswahlUmkehren_Click(object sender, EventArgs e)
        {
            if (cboxKategorieFilterRekursiv.Checked)
            {
                foreach (TreeNode t in tvKategorieFilter.Nodes)
                {
                    if (t.Checked)
                    {
                        t.Checked = false;
                    }
                    else
                    {
                        t.Checked = true;
                    }

                    uncheckAlleUnterknoten(t);
                }
            }
            else
            {
                foreach (TreeNode t in tvKategorieFilter.Nodes)
                {
                    toggleCheckState(t);
                }
            }
        }

        #endregion Kategoriefilter

        #region Lieferantenfilter

        /// <summary>
        /// Both controls are disabled first and turned back on only when
        /// cbLieferantenFilterEinzelne is checked, so the result does not depend on which button
        /// raised the event. The supplier list loads the first time it is enabled.
        /// </summary>
        private void rbLieferantenFilterEinzelne_CheckedChanged(object sender, EventArgs e)
        {
            clbLieferantenFilter.Enabled = false;
            btLieferantnFilterAuswahlUmkehren.Enabled = false;

            if (cbLieferantenFilterEinzelne.Checked)
            {
                clbLieferantenFilter.Enabled = true;
                btLieferantnFilterAuswahlUmkehren.Enabled = true;
                ladeLieferantenliste();
            }
        }

        private void btLieferantnFilterAuswahlUmkehren_Click(object sender, EventArgs e)
        {
            toggleCLB(clbLieferantenFilter);
        }

        #endregion Lieferantenfilter

        #region Shop

        /// <summary>
        /// Shop controls follow the selected radio button. The shop list loads the first time
        /// single shops are chosen.
        /// </summary>
        private void rbShopFilterEinzelne_CheckedChanged(object sender, EventArgs e)
        {
            if (rbShopFilterAlle.Checked)
            {
                clbShopFilter.Enabled = false;
                btShopFilterAuswahlUmkehren.Enabled = false;
            }

            if (rbShopFilterEinzelne.Checked)
            {
                clbShopFilter.Enabled = true;
                btShopFilterAuswahlUmkehren.Enabled = true;

                ladeShopliste();
            }
        }

        private void btShopFilterAuswahlUmkehren_Click(object sender, EventArgs e)
        {
            toggleCLB(clbShopFilter);
        }

        /// <summary>
        /// Inverts each item's check state. For example, [true, false, false] becomes [false, true,
        /// true].
        /// </summary>
        private void toggleCLB(CheckedListBox clb)
        {
            for (int i = 0; i < clb.Items.Count; i++)
            {
                if (!clb.GetItemChecked(i))
                {
                    clb.SetItemChecked(i, true);
                }
                else
                {
                    clb.SetItemChecked(i, false);
                }
            }
        }

        #endregion Shop

        #endregion Form

        #endregion Event

        #region Funktion

        /// <summary>
        /// Returns the keys of all checked loaded category nodes, each followed by ';', with each
        /// parent before its children. For example, a checked root "12" with a checked child "15"
        /// gives "12;15;". Roots get nLevel, and each level below adds one.
        /// </summary>
        private string gibCheckedKategorieKeys(int nLevel)
        {
            string str = string.Empty;

            foreach (TreeNode t in tvKategorieFilter.Nodes)
            {
                str += gibCheckedKategorieKeys(t, nLevel);
            }

            return str;
        }

        private string gibCheckedKategorieKeys(TreeNode tnode, int nLevel)
        {
            string str = string.Empty;
            // As a side effect, each checked node's name is appended to cUebersicht on a new line,
            // so calling this twice adds the lines twice.
            if (tnode.Checked)
            {
                str = tnode.Name + ";";
                // The name is prefixed with one '-' per level, whatever its length. For example,
                // "Hut" at level 5 becomes "-----Hut".
                cUebersicht += "\r\n" + new string('-', nLevel) + tnode.Text;
            }

            // Children are visited whether or not tnode is checked, so checked subcategories under
            // unchecked parents are still collected.
            foreach (TreeNode t in tnode.Nodes)
            {
                str += gibCheckedKategorieKeys(t, nLevel + 1);
            }

            return str;
        }

        /// <summary>
        /// (Die CheckBox beim TreeviewNode "HIGHLIGHTED")
        /// </summary>
        /// <param name="tn"></param>
        /// <param name="cArr"></param>
        private void setzeBaumKategorien(TreeNode tn, string[] cArr)
        {
            // Checks tn when its Name (the category key) appears in cArr, then repeats for all
            // loaded children. Nodes not in cArr keep their state, so nothing is ever unchecked
            // here.
            if (Array.IndexOf(cArr, tn.Name) > -1)
            {
                tn.Checked = true;
            }

            foreach (TreeNode t in tn.Nodes)
            {
                setzeBaumKategorien(t, cArr);
            }
        }

        #endregion Funktion
    }
}
