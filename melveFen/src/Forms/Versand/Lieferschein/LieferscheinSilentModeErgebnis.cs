/*
 * Builds the closing report after delivery notes were processed, with three lists: orders that
 * went through, orders that failed with their error text, and orders whose e-mail was not sent.
 * The constructor gives each list its ID, SQL, columns and a filter made from the passed order
 * IDs. It loads rows only for lists whose ID list is not empty. Rows are then changed in memory
 * (customer name on success rows, error text on failure rows) and written back. Clicking OK in the
 * footer closes the dialog with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using talteNor.cylatroListViewEx;
using privaNix;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Versand.Lieferschein
{
    public partial class LieferscheinSilentModeErgebnis
    {
        /// <summary>
        /// dBestellungFehler must hold a key for every order loaded into the failure list, or the
        /// lookup below throws KeyNotFoundException. lLieferscheine supplies the customer names for
        /// the success list.
        /// </summary>
        public LieferscheinSilentModeErgebnis(List<long> lBestellungOK, List<long> lBestellungFehler, string Fehler, Dictionary<long, string> dBestellungFehler, cylatroLieferscheinList lLieferscheine, List<long> lBestellungEmailFail)
        {
            InitializeComponent();
            // The footer only exists after InitializeComponent, so the OK handler is attached
            // after that call.
            this.cylatroDialogFooter1.ClickedOK += new EventHandler(this.cylatroDialogFooter1_ClickedOK);
            this.cylatroDialogHeader1.HelpUrl = "HEADER_HELP_URL";

            // successfully processed orders
            this.jlvOK.ListViewID = 132;
            this.jlvOK.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.Right;
            this.jlvOK.SQLOverFill.Add("OK_SQL_OVERFILL");
            this.jlvOK.SQLFrame = "OK_SQL_FRAME";
            List<cylatroListViewExHeader> headers = new List<cylatroListViewExHeader>();
            headers.Add(new cylatroListViewExHeader(1, 0, "OK_COLUMN_1_KEY", "OK_COLUMN_1_TEXT"));
            headers.Add(new cylatroListViewExHeader(2, 0, "OK_COLUMN_2_KEY", "OK_COLUMN_2_TEXT"));
            headers.Add(new cylatroListViewExHeader(3, 0, "OK_COLUMN_3_KEY", "OK_COLUMN_3_TEXT"));
            headers.Add(new cylatroListViewExHeader(4, 0, "OK_COLUMN_4_KEY", "OK_COLUMN_4_TEXT"));
            this.jlvOK.setListViewHeader(headers);

            // The IDs are joined into the filter text, so [5, 7] gives "5ID_SEPARATOR7". An empty
            // list gives an empty string, so loading is skipped further down when the count is
            // zero.
            string ids = string.Join("ID_SEPARATOR", lBestellungOK);
            List<cylatroListViewExFilter> filters = new List<cylatroListViewExFilter>();
            filters.Add(new cylatroListViewExFilter("OK_FILTER_NAME", string.Format("OK_FILTER {0}", ids)));
            this.jlvOK.setFilters(filters);

            // failed orders
            this.jlvFehler.ListViewID = 133;
            this.jlvFehler.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.Right;
            this.jlvFehler.SQLOverFill.Add("FEHLER_SQL_OVERFILL");
            this.jlvFehler.SQLFrame = "FEHLER_SQL_FRAME";
            headers = new List<cylatroListViewExHeader>();
            headers.Add(new cylatroListViewExHeader(1, 0, "FEHLER_COLUMN_1_KEY", "FEHLER_COLUMN_1_TEXT"));
            // The error column gets Size 500 because it holds the message text filled in further
            // down.
            cylatroListViewExHeader errorHeader = new cylatroListViewExHeader(2, 0, "FEHLER_COLUMN_2_KEY", "FEHLER_COLUMN_2_TEXT");
            errorHeader.Size = 500;
            headers.Add(errorHeader);
            this.jlvFehler.setListViewHeader(headers);

            ids = string.Join("ID_SEPARATOR", lBestellungFehler);
            filters = new List<cylatroListViewExFilter>();
            filters.Add(new cylatroListViewExFilter("FEHLER_FILTER_NAME", string.Format("FEHLER_FILTER {0}", ids)));
            this.jlvFehler.setFilters(filters);

            // orders whose e-mail was not sent
            this.jlvEmailRemainDraft.SQLOverFill.Add("EMAIL_SQL_OVERFILL");
            this.jlvEmailRemainDraft.SQLFrame = "EMAIL_SQL_FRAME";
            headers = new List<cylatroListViewExHeader>();
            headers.Add(new cylatroListViewExHeader(1, 0, "EMAIL_COLUMN_1_KEY", "EMAIL_COLUMN_1_TEXT"));
            headers.Add(new cylatroListViewExHeader(2, 0, "EMAIL_COLUMN_2_KEY", "EMAIL_COLUMN_2_TEXT"));
            headers.Add(new cylatroListViewExHeader(3, 0, "EMAIL_COLUMN_3_KEY", "EMAIL_COLUMN_3_TEXT"));
            headers.Add(new cylatroListViewExHeader(4, 0, "EMAIL_COLUMN_4_KEY", "EMAIL_COLUMN_4_TEXT"));
            headers.Add(new cylatroListViewExHeader(5, 0, "EMAIL_COLUMN_5_KEY", "EMAIL_COLUMN_5_TEXT"));
            this.jlvEmailRemainDraft.setListViewHeader(headers);

            // This list is the only one that loads its data inside the filter branch. With no
            // failed e-mails it stays empty and shows only its headers.
            if (lBestellungEmailFail.Count > 0)
            {
                string emailIds = string.Join("ID_SEPARATOR", lBestellungEmailFail);
                this.jlvEmailRemainDraft.addFilter(new cylatroListViewExFilter("EMAIL_FILTER_NAME", string.Format("EMAIL_FILTER {0}", emailIds)));
                this.jlvEmailRemainDraft.refreshData(false);
            }

            if (lBestellungOK.Count > 0)
            {
                this.jlvOK.refreshData(false);
                this.jlvOK.SelectAll(true);
                this.jlvOK.UnselectAll();
                cylatroObjectList<cylatroObject> okRows = this.jlvOK.DataObjectList;
                foreach (cylatroObject row in okRows)
                {
                    // Every row is checked against every delivery note. If several notes share an
                    // order key, the last match sets the name, which is the first name, the
                    // separator and the last name.
                    foreach (cylatroLieferschein lieferschein in lLieferscheine)
                    {
                        int kBestellung = row.getInt("KEY_BESTELLUNG", false);
                        if (lieferschein.kBestellung == kBestellung)
                        {
                            string kundenName = string.Concat(lieferschein.Auftrag.Kunde.cVorname, "NAME_SEPARATOR", lieferschein.Auftrag.Kunde.cName);
                            row.set("KEY_KUNDE", kundenName);
                        }
                    }
                }
                // The changed rows are handed back to the list so the customer names it shows come
                // from this in-memory copy.
                this.jlvOK.setDataObjectList<cylatroObject>(okRows, false);
            }

            if (lBestellungFehler.Count > 0)
            {
                this.jlvFehler.refreshData(false);
                this.jlvFehler.SelectAll(true);
                this.jlvFehler.UnselectAll();
                cylatroObjectList<cylatroObject> errorRows = this.jlvFehler.DataObjectList;
                foreach (cylatroObject row in errorRows)
                {
                    // The error text is looked up by the row's 64-bit order ID. The success list
                    // reads its order key with getInt instead.
                    row.set("KEY_FEHLER", dBestellungFehler[row.getInt64("KEY_BESTELLUNG_ID", false)]);
                }
                this.jlvFehler.setDataObjectList<cylatroObject>(errorRows, false);
            }

            // The message box opens while the constructor runs, so it appears before the dialog
            // itself is shown.
            if (!string.IsNullOrEmpty(Fehler))
            {
                cylatroMessageBox.Show(Fehler, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
        }

        private void cylatroDialogFooter1_ClickedOK(object sender, EventArgs e)
        {
            // DialogResult is set before Close, so the caller's ShowDialog returns OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void LieferscheinSilentModeErgebnis_Shown(object sender, EventArgs e)
        {
        }
    }
}
