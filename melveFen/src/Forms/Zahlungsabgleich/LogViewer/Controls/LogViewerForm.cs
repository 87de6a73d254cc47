/*
 * Hosts a LogsitzungSelectorControl in the left pane of a split container between a dialog header
 * and footer, and hands any assigned DataSource straight to that selector. When the selector
 * reports a new details control, the handler docks it into the right pane, which holds at most one
 * control at a time. The constructor replaces the footer's buttons with a single close button that
 * returns OK, then applies the localized header and window texts.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Wawi.Contracts;
using melveFen.Forms.Zahlungsabgleich.LogViewer.Controls.Sitzungen;
using melveFen.Forms.Zahlungsabgleich.Resources;
using privaNix;

namespace melveFen.Forms.Zahlungsabgleich.LogViewer.Controls
{
    /// <summary>
    /// The payment log viewer: the sessions of the payment matching and of the outgoing payments in the tree on the left,
    /// the entries of the chosen session on the right; the footer's one button closes it. Laid out as the sync log's
    /// viewer, with the texts of <see cref="ZahlungResources"/>.
    /// </summary>
    internal sealed class LogViewerForm : talteNor.cylatroForm.cylatroForm, IViewFor<LogViewerDataSource>, ILocalizable
    {
        private IContainer? components;
        private TableLayoutPanel tlpMain = null!;
        private cylatroDialogHeader ctrlHeader = null!;
        private cylatroDialogFooter ctrlFooter = null!;
        private SplitContainer splitContainer1 = null!;
        private LogsitzungSelectorControl ctrlSitzungen = null!;

        public LogViewerForm()
        {
            InitializeComponent();
            // The footer's existing buttons are removed first, so the close button added next is
            // the only one.
            ctrlFooter.Buttons.Clear();
            ctrlFooter.Buttons.Add(new cylatroFooterItem(cylatroFooterType.CloseButton, ZahlungResources.LogViewerForm_Button_Footer_Schliessen));
            // Closing is the viewer's normal end.
            ctrlFooter.getButton(cylatroFooterType.CloseButton).DialogResult = DialogResult.OK;
            InitializeLocalizations();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public LogViewerDataSource DataSource
        {
            // The null-forgiving getter returns whatever the selector holds, which is null until a
            // source has been assigned.
            get => ctrlSitzungen.DataSource!;
            set => ctrlSitzungen.DataSource = value;
        }

        /// <summary>The entries' control of the chosen tree node, in the right pane.</summary>
        private Control? DetailsControl
        {
            get => splitContainer1.Panel2.Controls.OfType<Control>().FirstOrDefault();
            set
            {
                // The selector reuses one entry control per group, so picking another session of
                // the same group returns the same instance and the panel is left untouched.
                if (DetailsControl == value) return;

                SplitterPanel panel = splitContainer1.Panel2;
                panel.SuspendLayout();
                // Clearing detaches the previous control without disposing it, since the selector
                // keeps it for later nodes.
                panel.Controls.Clear();
                if (value != null)
                {
                    value.Dock = DockStyle.Fill;
                    panel.Controls.Add(value);
                }
                panel.ResumeLayout();
            }
        }

        private void ctrlSitzungen_DetailsControlChanged(object? sender, MasterDetailTreeViewEventArgs e)
        {
            DetailsControl = e.DetailsControl;
        }

        public void InitializeLocalizations()
        {
            Text = ZahlungResources.LogViewerForm_String_Text_Logeintraege;
            ctrlHeader.Text = ZahlungResources.LogViewerForm_Header_Text;
            ctrlHeader.Description = ZahlungResources.LogViewerForm_HeaderDescription;
            ctrlHeader.HelpText = ZahlungResources.LogViewerForm_Header_HelpText;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The middle row takes all remaining height, so the header and footer keep their own size.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            tlpMain = new TableLayoutPanel();
            ctrlHeader = new cylatroDialogHeader();
            ctrlFooter = new cylatroDialogFooter();
            splitContainer1 = new SplitContainer();
            ctrlSitzungen = new LogsitzungSelectorControl();
            tlpMain.SuspendLayout();
            ((ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.SuspendLayout();
            SuspendLayout();
            // 
            // tlpMain
            // 
            tlpMain.ColumnCount = 1;
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpMain.Controls.Add(ctrlHeader, 0, 0);
            tlpMain.Controls.Add(splitContainer1, 0, 1);
            tlpMain.Controls.Add(ctrlFooter, 0, 2);
            tlpMain.Dock = DockStyle.Fill;
            tlpMain.Margin = new Padding(0);
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 3;
            tlpMain.RowStyles.Add(new RowStyle());
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpMain.RowStyles.Add(new RowStyle());
            tlpMain.Size = new Size(1234, 761);
            tlpMain.TabIndex = 0;
            // 
            // ctrlHeader
            // 
            ctrlHeader.BackColor = Color.White;
            ctrlHeader.Dock = DockStyle.Top;
            ctrlHeader.Margin = new Padding(0);
            ctrlHeader.Name = "ctrlHeader";
            ctrlHeader.Size = new Size(1234, 50);
            ctrlHeader.TabIndex = 0;
            // 
            // ctrlFooter
            // 
            ctrlFooter.Dock = DockStyle.Bottom;
            ctrlFooter.Name = "ctrlFooter";
            ctrlFooter.Size = new Size(1228, 42);
            ctrlFooter.TabIndex = 2;
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.Margin = new Padding(0);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Panel1.Controls.Add(ctrlSitzungen);
            splitContainer1.Size = new Size(1234, 663);
            splitContainer1.SplitterDistance = 305;
            splitContainer1.TabIndex = 1;
            // 
            // ctrlSitzungen
            // 
            ctrlSitzungen.Dock = DockStyle.Fill;
            ctrlSitzungen.Name = "ctrlSitzungen";
            ctrlSitzungen.TabIndex = 0;
            ctrlSitzungen.DetailsControlChanged += ctrlSitzungen_DetailsControlChanged;
            // 
            // LogViewerForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1234, 761);
            Controls.Add(tlpMain);
            Name = "LogViewerForm";
            tlpMain.ResumeLayout(false);
            splitContainer1.Panel1.ResumeLayout(false);
            ((ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
