/*
 * A problem-analysis panel for an EBICS account, whose layout is built entirely in the constructor
 * as a three-column table. The first two columns are fixed indents, and the controls sit in the
 * third. Ticking the debug box by hand asks for confirmation and unticks it again unless the
 * answer is Yes. Values set through UseDebug skip that question by way of the _locked flag. The
 * resync button only raises ReSync, and the owner performs the actual synchronisation.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using DialogResult = CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.EBICS.UI
{
    /// <summary>
    /// The problem analysis tab of the EBICS account dialog: the debug log option (confirmed before it is switched on),
    /// the contact and its accounts, and the new synchronisation of the bank keys. Laid out as the FinTS account's debug tab.
    /// </summary>
    [ToolboxItem(false)]
    public class EbicsAccountDebugControl : UserControl
    {
        private readonly TableLayoutPanel tableLayoutPanel1 = new TableLayoutPanel();
        private readonly Label lblDebugging = new Label { Text = "Problemanalyse" };
        private readonly CheckBox cbDebug = new CheckBox { Name = "cbDebug", Text = "Erweiterte Protokollierung", AutoSize = true };
        private readonly TextBox tbKontakt = new TextBox { Name = "tbKontakt", Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, Height = 80 };
        private readonly Label lblResync = new Label { Text = "Bankschlüssel" };
        private readonly Button btnReSync = new Button { Name = "btnReSync", Text = "Neu synchronisieren", AutoSize = true };
        /// <summary>
        /// True only while the UseDebug setter changes the box, so that CheckedChanged knows the
        /// change did not come from the user.
        /// </summary>
        private bool _locked;

        internal EbicsAccountDebugControl(EbicsModul modul)
        {
            BackColor = SystemColors.Window;
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.BackColor = Color.White;
            tableLayoutPanel1.Padding = new Padding(20, 0, 0, 0);
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 145F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            // Both headings are bold and span all three columns. The other controls go in column
            // 2, after the 145 and 20 pixel columns.
            foreach (var label in new[] { lblDebugging, lblResync })
            {
                label.AutoSize = true;
                label.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
                label.Margin = new Padding(3, 6, 0, 6);
                tableLayoutPanel1.SetColumnSpan(label, 3);
            }

            tableLayoutPanel1.Controls.Add(lblDebugging, 0, 0);
            tableLayoutPanel1.Controls.Add(cbDebug, 2, 1);
            tableLayoutPanel1.Controls.Add(tbKontakt, 2, 2);
            tableLayoutPanel1.Controls.Add(lblResync, 0, 3);
            tableLayoutPanel1.Controls.Add(btnReSync, 2, 4);
            Controls.Add(tableLayoutPanel1);

            // The contact and, once its accounts are fetched, their IBANs.
            tbKontakt.Text = modul.IstKonfiguriert ? modul.Beschreibung : modul.Bezeichnung;
            cbDebug.CheckedChanged += cbDebug_CheckedChanged;
            // No key synchronisation happens here. The event carries this control as sender and
            // empty args.
            btnReSync.Click += (sender, e) => ReSync?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler<EventArgs> ReSync;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool UseDebug
        {
            get => cbDebug.Checked;
            set
            {
                _locked = true;
                // The finally block resets the flag even if a CheckedChanged handler throws, so
                // later user clicks still get the question.
                try
                {
                    cbDebug.Checked = value;
                }
                finally
                {
                    _locked = false;
                }
            }
        }

        private void cbDebug_CheckedChanged(object sender, EventArgs e)
        {
            // Only switching the option on asks for confirmation; unticking never does.
            if (!_locked && cbDebug.Checked)
            {
                // The dialog's default button is No, so accepting the default keeps logging off.
                var result = DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(
                    $"Durch die Aktivierung dieser Option werden Umsatzdetails in die Log-Ausgabe geschrieben. Dadurch werden Umsatzdetails ggf. auch für Nutzer sichtbar, die keinen Zugriff auf das Zahlungsmodul haben und die Größe der Datenbank kann sehr schnell anwachsen.{Environment.NewLine}Möchten Sie die Option aktivieren?",
                    null, MessageBoxButton.YesNo, MessageBoxIcon.Question, DialogResult.No, false);
                if (result != DialogResult.Yes)
                {
                    // Any answer other than Yes reverts the box. The CheckedChanged raised by this
                    // finds the box unticked and does nothing.
                    UseDebug = false;
                }
            }
        }
    }
}
