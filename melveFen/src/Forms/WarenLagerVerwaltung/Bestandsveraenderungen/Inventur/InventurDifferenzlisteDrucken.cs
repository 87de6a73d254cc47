/*
 * Asks for a date range and closes with OK only when the start date is not after the end date. All
 * texts come from BestandsveraenderungenResources. The range defaults to the first day of the
 * current month through today. Callers read FromDate and TillDate after the dialog returns OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Resources;

namespace melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Inventur
{
    /// <summary>
    /// Der Zeitraum, dessen Inventurdifferenzliste gedruckt wird (von, bis; der erste Tag des Monats bis heute vorgegeben).
    /// </summary>
    public class InventurDifferenzlisteDrucken : talteNor.cylatroForm.cylatroForm
    {
        private readonly DateTimePicker dtpVon = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 120 };
        private readonly DateTimePicker dtpBis = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 120 };
        private readonly Button btnOK = new Button { Text = BestandsveraenderungenResources.InventurDifferenzlisteDrucken_Button_Footer_OK, AutoSize = true };
        private readonly Button btnAbbrechen = new Button
        {
            Text = BestandsveraenderungenResources.InventurDifferenzlisteDrucken_Button_Footer_Abbrechen, AutoSize = true, DialogResult = DialogResult.Cancel
        };

        public InventurDifferenzlisteDrucken()
        {
            Text = BestandsveraenderungenResources.InventurDifferenzlisteDrucken_Header_HeaderTitle;
            ClientSize = new Size(320, 150);
            StartPosition = FormStartPosition.CenterParent;
            CancelButton = btnAbbrechen;
            // For example, a dialog opened on the 17th of a month starts on day 1 of that month.
            dtpVon.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            dtpBis.Value = DateTime.Today;

            var pnlZeitraum = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 2, Padding = new Padding(6) };
            pnlZeitraum.Controls.Add(new Label { Text = BestandsveraenderungenResources.InventurDifferenzlisteDrucken_Label_Von, AutoSize = true }, 0, 0);
            pnlZeitraum.Controls.Add(dtpVon, 1, 0);
            pnlZeitraum.Controls.Add(new Label { Text = BestandsveraenderungenResources.InventurDifferenzlisteDrucken_Label_Bis, AutoSize = true }, 0, 1);
            pnlZeitraum.Controls.Add(dtpBis, 1, 1);
            var grpZeitraum = new GroupBox { Text = BestandsveraenderungenResources.InventurDifferenzlisteDrucken_GroupBox_Zeitraum, Dock = DockStyle.Fill };
            grpZeitraum.Controls.Add(pnlZeitraum);
            var pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
            pnlButtons.Controls.AddRange(new Control[] { btnAbbrechen, btnOK });
            Controls.Add(grpZeitraum);
            Controls.Add(pnlButtons);

            // OK has no DialogResult of its own, so an invalid range can keep the dialog open.
            // Only Bestaetigen closes it.
            btnOK.Click += (sender, e) => Bestaetigen();
        }

        /// <summary>Der erste Tag des Zeitraums.</summary>
        public DateTime FromDate
        {
            // Value also holds a time of day, and .Date drops it so that only calendar days are
            // compared and returned.
            get { return dtpVon.Value.Date; }
            // The setter stores the value as given. Any time part is removed again when the getter
            // reads it.
            set { dtpVon.Value = value; }
        }

        /// <summary>Der letzte Tag des Zeitraums.</summary>
        public DateTime TillDate
        {
            get { return dtpBis.Value.Date; }
            set { dtpBis.Value = value; }
        }

        /// <summary>Schließt mit OK, wenn der Zeitraum gültig ist (von nicht nach bis); sonst ein Hinweis, und der Dialog bleibt offen.</summary>
        internal void Bestaetigen()
        {
            // Equal dates pass, so a range of a single day is valid.
            if (FromDate > TillDate)
            {
                MessageBox.Show(this, BestandsveraenderungenResources.InventurDifferenzlisteDrucken_Gueltiger_Zeitraum, Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
