/*
 * A fixed-size modal dialog that lists the given orders with their status text and lets the user
 * pick the warehouse the goods leave from. It is built entirely in code: a one-column table with a
 * description label, the order list, the warehouse combo box, and a footer with OK and Cancel.
 * After the dialog closes, WarenlagerId reads the chosen entry back from the combo box.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Versand.Auslieferung.Auftrag.Ausliefern.Resources;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Versand.Auslieferung.Auftrag.Ausliefern
{
    /// <summary>
    /// The delivery dialog of orders (<see cref="Classes.Versand.Auslieferung.DeliveryUiService" />): the orders, each with
    /// whether it is delivered, and the own warehouse the goods leave from (none: no stock is booked out). OK delivers,
    /// Cancel delivers nothing.
    /// </summary>
    public class AuslieferungAuftragAusliefernForm : Form
    {
        private readonly ListView lvAuftraege = new ListView { Name = "lvAuftraege", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
        /// <summary>
        /// With DropDownList the user can only pick one of the entries added below. Because of
        /// that, SelectedItem is always a WarenlagerEintrag, which the cast in WarenlagerId relies
        /// on.
        /// </summary>
        private readonly ComboBox cbWarenlager = new ComboBox { Name = "cbWarenlager", Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };

        /// <summary>An entry of the warehouse choice; the first, "no warehouse", has the key 0.</summary>
        private sealed class WarenlagerEintrag
        {
            public int kWarenLager;
            public string cName;

            /// <summary>
            /// The combo box shows whatever ToString returns, so the first entry, with an empty
            /// cName, appears as a blank line.
            /// </summary>
            public override string ToString() => cName;
        }

        /// <param name="auftraege">the orders' numbers, each with its status text</param>
        /// <param name="warenlager">the warehouses to choose from</param>
        /// <param name="warenlagerId">the warehouse chosen first (0 or one not in the list: none)</param>
        public AuslieferungAuftragAusliefernForm(IEnumerable<KeyValuePair<string, string>> auftraege, IEnumerable<cylatroWarenlager> warenlager, int warenlagerId)
        {
            Text = AuslieferungAuftragAusliefernResources.Header_Text_Aufträge_Ausliefern;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new System.Drawing.Size(480, 360);

            lvAuftraege.Columns.Add(AusliefernResources.ListViewColumn_Auftragsnummer, 180);
            lvAuftraege.Columns.Add(AusliefernResources.ListViewColumn_Hinweis, 260);
            foreach (KeyValuePair<string, string> auftrag in auftraege)
            {
                lvAuftraege.Items.Add(new ListViewItem(new[] { auftrag.Key, auftrag.Value }));
            }

            // The "none" entry is added before any warehouse, so Items[0] always exists. The
            // preselection below falls back to it.
            cbWarenlager.Items.Add(new WarenlagerEintrag { kWarenLager = 0, cName = "" });
            foreach (cylatroWarenlager lager in warenlager)
            {
                cbWarenlager.Items.Add(new WarenlagerEintrag { kWarenLager = lager.kWarenLager, cName = lager.cName });
            }

            // This picks the first entry whose key matches warenlagerId; if nothing matches, it
            // takes Items[0]. For example, with warehouses 3 and 5 and warenlagerId 7, no entry
            // matches, "none" is selected and WarenlagerId returns 0. A warenlagerId of 0 matches
            // the "none" entry directly.
            cbWarenlager.SelectedItem = cbWarenlager.Items.Cast<WarenlagerEintrag>().FirstOrDefault(eintrag => eintrag.kWarenLager == warenlagerId)
                                        ?? cbWarenlager.Items[0];

            var gbAuftraege = new GroupBox { Dock = DockStyle.Fill, Text = AusliefernResources.GroupBox_Auftraege };
            gbAuftraege.Controls.Add(lvAuftraege);
            var gbLager = new GroupBox { Dock = DockStyle.Fill, Text = AuslieferungAuftragAusliefernResources.GroupBox_Eigenes_Lager, Height = 52 };
            gbLager.Controls.Add(cbWarenlager);

            var btnOk = new Button { Text = AusliefernResources.Footer_Button_OK, DialogResult = DialogResult.OK, AutoSize = true };
            var btnAbbrechen = new Button { Text = AusliefernResources.Footer_Button_Abbrechen, DialogResult = DialogResult.Cancel, AutoSize = true };
            var pnlFooter = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            // In a right-to-left flow the control added first sits on the far right, so Cancel
            // ends up at the right edge with OK to its left.
            pnlFooter.Controls.Add(btnAbbrechen);
            pnlFooter.Controls.Add(btnOk);

            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 4 };
            layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            // The third row is fixed at 52 pixels, the same as gbLager's Height. Only the order
            // list (row 1, 100 percent) grows with the dialog.
            layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 52));
            layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            layout.Controls.Add(new Label { Text = AuslieferungAuftragAusliefernResources.Header_Description, AutoSize = true }, 0, 0);
            layout.Controls.Add(gbAuftraege, 0, 1);
            layout.Controls.Add(gbLager, 0, 2);
            layout.Controls.Add(pnlFooter, 0, 3);
            Controls.Add(layout);

            // Enter triggers OK and Escape triggers Cancel; the buttons' DialogResult closes the
            // dialog with the matching result.
            AcceptButton = btnOk;
            CancelButton = btnAbbrechen;
        }

        /// <summary>The chosen warehouse; 0: none.</summary>
        public int WarenlagerId => ((WarenlagerEintrag)cbWarenlager.SelectedItem).kWarenLager;
    }
}
