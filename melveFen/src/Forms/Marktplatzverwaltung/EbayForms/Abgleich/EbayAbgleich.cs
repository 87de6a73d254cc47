/*
 * A WinForms dialog that builds its whole layout in code: a header, a group box with six option
 * checkboxes, a read-only log grid, and a footer with two labels and two buttons. Starting a run,
 * by button click or a direct call to AbgleichStarten, binds the grid to the LogManager's entry
 * list and disables the start button. It then turns the checkbox states into eBay sync options and
 * hands them, together with the same LogManager, to EbayAbgleichService.Abgleichen. A finally
 * block then shows the end time and duration and re-enables the button, even when the sync throws.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using melveFen.Classes.Ebay.Helper;
using melveFen.Classes.plattformen;
using melveFen.Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger;
using privaNix;
using Texte = melveFen.Forms.Marktplatzverwaltung.EbayForms.Resources.EbayAbgleich;

namespace melveFen.Forms.Marktplatzverwaltung.EbayForms.Abgleich
{
    /// <summary>
    /// The manual eBay sync that the sync dialog opens (PlattformAbgleichController, under the eBay sync session it holds):
    /// the sync's options, its start and its log (user, message, time), and when the last run ended and how long it took.
    /// Its layout and texts are those of its resource class (Resources/EbayAbgleich); the sync is
    /// <see cref="EbayAbgleichService.Abgleichen"/>.
    /// </summary>
    public class EbayAbgleich : cylatroDialog
    {
        private readonly cylatroDialogHeader dh = new cylatroDialogHeader { Name = "dh", Dock = DockStyle.Top, Height = 50, BackColor = Color.White };
        /// <summary>
        /// NeueOption is static because instance field initializers cannot call instance methods.
        /// </summary>
        private readonly CheckBox cbBestellungenAnfordern = NeueOption("cbBestellungenAnfordern", Texte.EbayAbgleich_CheckBox_BestellungenAnfordern);
        private readonly CheckBox cbAbgeschlosseneAuftraege = NeueOption("cbAbgeschlosseneAuftraege", Texte.EbayAbgleich_CheckBox_AbgeschlosseneAuftraege);
        private readonly CheckBox cbBilderAktualisieren = NeueOption("cbBilderAktualisieren", Texte.EbayAbgleich_CheckBox_BilderAktualisieren);
        private readonly CheckBox cbKategorienAktualisieren = NeueOption("cbKategorienAktualisieren", Texte.EbayAbgleich_CheckBox_KategorienAktualisieren);
        private readonly CheckBox cbVersandprofileAktualisieren = NeueOption("cbVersandprofileAktualisieren", Texte.EbayAbgleich_CheckBox_VersandprofileAktualisieren);
        private readonly CheckBox cbVersandregelnAktualisieren = NeueOption("cbVersandregelnAktualisieren", Texte.EbayAbgleich_CheckBox_VersandregelnAktualisieren);
        /// <summary>
        /// With AutoGenerateColumns off, the grid shows only the four columns added in the
        /// constructor; their DataPropertyName values bind them to LogEntry properties.
        /// </summary>
        private readonly DataGridView dgvLog = new DataGridView { Name = "dgvLog", Dock = DockStyle.Fill, AutoGenerateColumns = false, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false };
        private readonly Label lblAbgleichDurchfuehren = new Label { Name = "lblAbgleichDurchfuehren", AutoSize = true };
        private readonly Label lblDauer = new Label { Name = "lblDauer", AutoSize = true };
        private readonly Button btnAbgleichStarten = new Button { Name = "btnAbgleichStarten", AutoSize = true, Text = Texte.EbayAbgleich_Button_AbgleichStarten };
        /// <summary>
        /// DialogResult Cancel, together with CancelButton below, closes a modally shown dialog
        /// with Cancel on either a click or Esc.
        /// </summary>
        private readonly Button btnSchliessen = new Button { Name = "btnSchliessen", AutoSize = true, Text = Texte.EbayAbgleich_Button_Schliessen, DialogResult = DialogResult.Cancel };
        private readonly ToolTip toolTip = new ToolTip();

        public EbayAbgleich()
        {
            Name = "EbayAbgleich";
            Text = Texte.EbayAbgleich_Form_Titel;
            MinimumSize = new Size(640, 480);
            // The dialog opens at its minimum size of 640x480 and can only grow.
            Size = MinimumSize;
            StartPosition = FormStartPosition.CenterParent;
            dh.Text = Texte.EbayAbgleich_Header_Ueberschrift;
            dh.Description = Texte.EbayAbgleich_Header_Beschreibung;

            toolTip.SetToolTip(cbBestellungenAnfordern, Texte.EbayAbgleich_Help_BestellungenAnfordern);
            toolTip.SetToolTip(cbAbgeschlosseneAuftraege, Texte.EbayAbgleich_Help_AbgeschlosseneAuftraege);
            toolTip.SetToolTip(cbBilderAktualisieren, Texte.EbayAbgleich_Help_BilderAktualisieren);
            toolTip.SetToolTip(cbKategorienAktualisieren, Texte.EbayAbgleich_Help_KategorienAktualisieren);
            toolTip.SetToolTip(cbVersandprofileAktualisieren, Texte.EbayAbgleich_Help_VersandprofileAktualisieren);
            toolTip.SetToolTip(cbVersandregelnAktualisieren, Texte.EbayAbgleich_Help_VersandregelnAktualisieren);
            var optionen = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            optionen.Controls.AddRange(new Control[] { cbBestellungenAnfordern, cbAbgeschlosseneAuftraege, cbBilderAktualisieren, cbKategorienAktualisieren, cbVersandprofileAktualisieren, cbVersandregelnAktualisieren });
            // The fixed height of 170 has to fit all six top-down checkboxes, so adding an option
            // may need a taller box.
            var gbAbgleichoptionen = new GroupBox { Name = "gbAbgleichoptionen", Text = Texte.EbayAbgleich_GroupBox_Abgleichoptionen, Dock = DockStyle.Top, Height = 170 };
            gbAbgleichoptionen.Controls.Add(optionen);

            dgvLog.Columns.Add(new DataGridViewImageColumn { Name = "colIcon", DataPropertyName = nameof(LogEntry.Icon), Width = 24 });
            dgvLog.Columns.Add(new DataGridViewTextBoxColumn { Name = "colBenutzer", DataPropertyName = nameof(LogEntry.User), HeaderText = Texte.EbayAbgleich_ColumnHeader_Benutzer });
            dgvLog.Columns.Add(new DataGridViewTextBoxColumn { Name = "colNachricht", DataPropertyName = nameof(LogEntry.Message), HeaderText = Texte.EbayAbgleich_ColumnHeader_Nachricht, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            dgvLog.Columns.Add(new DataGridViewTextBoxColumn { Name = "colZeit", DataPropertyName = nameof(LogEntry.Time), HeaderText = Texte.EbayAbgleich_ColumnHeader_Zeit });

            var fuss = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            // RightToLeft puts the first control at the right edge, so from left to right the
            // footer reads: last-run label, duration, start button, close button.
            fuss.Controls.AddRange(new Control[] { btnSchliessen, btnAbgleichStarten, lblDauer, lblAbgleichDurchfuehren });
            // Docking is laid out from the last-added control back to the first. The bottom
            // footer, the header and the group box each claim their edge first, and the Fill grid,
            // added first, takes the remaining space. The header is added after the group box so
            // that it sits above it.
            Controls.Add(dgvLog);
            Controls.Add(gbAbgleichoptionen);
            Controls.Add(dh);
            Controls.Add(fuss);
            CancelButton = btnSchliessen;

            // The lambda drops sender and event args so that the button and outside callers share
            // one entry point.
            btnAbgleichStarten.Click += (sender, e) => AbgleichStarten();
        }

        /// <summary>The log of the runs since the dialog opened, newest first.</summary>
        public LogManager LogManager { get; } = new LogManager();

        /// <summary>
        /// Runs the sync with the chosen options; its log fills the list, and the end and duration of the run are shown.
        /// </summary>
        public void AbgleichStarten()
        {
            // The grid is bound only when a run starts, so it stays empty until then. Each run
            // rebinds it to the same list.
            dgvLog.DataSource = LogManager.LogEntryList;
            // The button stays disabled until the finally block, which blocks a second start while
            // this call is still running.
            btnAbgleichStarten.Enabled = false;
            Stopwatch dauer = Stopwatch.StartNew();
            try
            {
                // Each named argument takes one checkbox's state, so reordering or renaming
                // checkboxes has to keep these pairings.
                IPlattformAbgleichOptionen options = PlattformAbgleichOptionenBuilder.CreateEbayAbgleichOptionen(
                    bilderUndBeschreibungenAktualisieren: cbBilderAktualisieren.Checked,
                    loadStoreCategories: cbKategorienAktualisieren.Checked,
                    importShippingProfiles: cbVersandprofileAktualisieren.Checked,
                    updateShippingRules: cbVersandregelnAktualisieren.Checked,
                    createOrdersForPurchases: cbAbgeschlosseneAuftraege.Checked);
                // Stand-in: "Akzeptierte Bestellungen abrufen" has no option of its own in the sync's options; the order import
                // runs in every sync, the order request with a time to fetch from (see EbayAbgleichService).
                EbayAbgleichService.Abgleichen(options, LogManager);
            }
            finally
            {
                dauer.Stop();
                // "G" is the current culture's short date with long time, for example 31.12.2024
                // 14:05:09 under German settings.
                lblAbgleichDurchfuehren.Text = Texte.EbayAbgleich_Label_AbgleichDurchfuehren + " " + DateTime.Now.ToString("G");
                // hh shows only the hours part of the TimeSpan, not days. A run of 1 h 2 min 5 s
                // shows 01:02:05, while 25 h 0 min 3 s shows 01:00:03.
                lblDauer.Text = Texte.EbayAbgleich_Label_Dauer + " " + dauer.Elapsed.ToString(@"hh\:mm\:ss");
                btnAbgleichStarten.Enabled = true;
            }
        }

        private static CheckBox NeueOption(string name, string text)
        {
            // AutoSize lets each checkbox size itself to its resource text, whatever its length.
            return new CheckBox { Name = name, Text = text, AutoSize = true };
        }
    }
}
