/*
 * A Windows Forms dialog that edits a recipient's name, account, account suffix, comment and
 * payment purpose held in a FinTSEmpfaengerViewModel. The constructor builds the controls, maps
 * the OK and Cancel footer buttons to dialog results, and creates an ObjectBinder over the form
 * and its ErrorProvider. It then registers one binding per editable field, linking a view-model
 * property to a form property that reads and writes the matching text box. Callers assign
 * DataSource, which goes straight to the binder.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using talteNor.Binding;
using talteNor.cylatroForm;
using privaNix;
using melveFen.Forms.Zahlungsabgleich.Modules.FinTS.ViewModels;

namespace melveFen.Forms.Zahlungsabgleich.Modules.FinTS
{
    public class FinTSEmpfaengerForm : cylatroForm
    {
        private readonly ObjectBinder<FinTSEmpfaengerForm, FinTSEmpfaengerViewModel> _objectBinder;

        private IContainer components;
        private cylatroDialogFooter dialogFooter;
        private cylatroDialogHeader dialogHeader;
        private TableLayoutPanel tableLayoutPanel;
        private Label lblName;
        private Label lblKonto;
        private Label lblKontoZusatz;
        private GroupBox gbKommentar;
        private TextBox tbKommentar;
        private Label lblAbsenderkonto;
        private TextBox tbName;
        private TextBox tbKonto;
        private TextBox tbKontoZusatz;
        private TextBox tbAbsenderkonto;
        private ErrorProvider errorProvider;
        private GroupBox gbVerwendungszweck;
        private TextBox tbVerwendungszweck;

        public FinTSEmpfaengerForm()
        {
            InitializeComponent();
            // When DesignMode is true, setup stops here and _objectBinder stays null, so
            // DataSource would throw in that case.
            if (DesignMode)
                return;

            InitializeDialogResults();

            // The binder needs errorProvider, which exists only after InitializeComponent has run,
            // so this order matters.
            _objectBinder = new ObjectBinder<FinTSEmpfaengerForm, FinTSEmpfaengerViewModel>(this, errorProvider);

            // Bindings are registered only once the binder exists.
            BindingComponents();
        }

        public FinTSEmpfaengerViewModel DataSource
        {
            get => _objectBinder.DataSource;
            set => _objectBinder.DataSource = value;
        }

        /// <summary>
        /// Hidden stops the designer from serializing these text-box-backed values into the
        /// generated initialization code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string EmpfaengerName
        {
            get => tbName.Text;
            set => tbName.Text = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Konto
        {
            get => tbKonto.Text;
            set => tbKonto.Text = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Kontozusatz
        {
            get => tbKontoZusatz.Text;
            set => tbKontoZusatz.Text = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Kommentar
        {
            get => tbKommentar.Text;
            set => tbKommentar.Text = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Verwendungszweck
        {
            get => tbVerwendungszweck.Text;
            set => tbVerwendungszweck.Text = value;
        }

        private void InitializeDialogResults()
        {
            // A button with a DialogResult closes a modal dialog with that result when clicked,
            // with no Click handler needed.
            dialogFooter.getButton(cylatroFooterType.Ok).DialogResult = DialogResult.OK;
            dialogFooter.getButton(cylatroFooterType.Cancel).DialogResult = DialogResult.Cancel;
        }

        private void BindingComponents()
        {
            _objectBinder.Bind(m => m.EmpfaengerName, f => f.EmpfaengerName, tbName);
            _objectBinder.Bind(m => m.Konto, f => f.Konto, tbKonto);
            _objectBinder.Bind(m => m.Kontozusatz, f => f.Kontozusatz, tbKontoZusatz);
            _objectBinder.Bind(m => m.Kommentar, f => f.Kommentar, tbKommentar);
            _objectBinder.Bind(m => m.Verwendungszweck, f => f.Verwendungszweck, tbVerwendungszweck);
        }

        /// <summary>
        /// components owns errorProvider, so disposing the container also releases the provider.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(FinTSEmpfaengerForm));
            dialogFooter = new cylatroDialogFooter();
            dialogHeader = new cylatroDialogHeader();
            tableLayoutPanel = new TableLayoutPanel();
            lblName = new Label();
            lblKonto = new Label();
            lblKontoZusatz = new Label();
            gbKommentar = new GroupBox();
            tbKommentar = new TextBox();
            lblAbsenderkonto = new Label();
            tbName = new TextBox();
            tbKonto = new TextBox();
            tbKontoZusatz = new TextBox();
            tbAbsenderkonto = new TextBox();
            gbVerwendungszweck = new GroupBox();
            tbVerwendungszweck = new TextBox();
            errorProvider = new ErrorProvider(components);
            tableLayoutPanel.SuspendLayout();
            gbKommentar.SuspendLayout();
            gbVerwendungszweck.SuspendLayout();
            ((ISupportInitialize)errorProvider).BeginInit();
            SuspendLayout();

            dialogFooter.BackColor = SystemColors.Control;
            dialogFooter.Buttons.Add((cylatroFooterItem)resources.GetObject("dialogFooter.Buttons"));
            dialogFooter.Buttons.Add((cylatroFooterItem)resources.GetObject("dialogFooter.Buttons1"));
            resources.ApplyResources(dialogFooter, "dialogFooter");
            dialogFooter.Name = "dialogFooter";

            dialogHeader.BackColor = Color.White;
            dialogHeader.Description = "";
            resources.ApplyResources(dialogHeader, "dialogHeader");
            dialogHeader.HelpText = "";
            dialogHeader.HelpUrl = "";
            dialogHeader.Name = "dialogHeader";

            resources.ApplyResources(tableLayoutPanel, "tableLayoutPanel");
            tableLayoutPanel.Controls.Add(lblName, 0, 1);
            tableLayoutPanel.Controls.Add(lblKonto, 0, 2);
            tableLayoutPanel.Controls.Add(lblKontoZusatz, 0, 3);
            tableLayoutPanel.Controls.Add(gbKommentar, 0, 5);
            tableLayoutPanel.Controls.Add(lblAbsenderkonto, 0, 0);
            tableLayoutPanel.Controls.Add(tbName, 1, 1);
            tableLayoutPanel.Controls.Add(tbKonto, 1, 2);
            tableLayoutPanel.Controls.Add(tbKontoZusatz, 1, 3);
            tableLayoutPanel.Controls.Add(tbAbsenderkonto, 1, 0);
            tableLayoutPanel.Controls.Add(gbVerwendungszweck, 0, 4);
            tableLayoutPanel.Name = "tableLayoutPanel";

            resources.ApplyResources(lblName, "lblName");
            lblName.Name = "lblName";

            resources.ApplyResources(lblKonto, "lblKonto");
            lblKonto.Name = "lblKonto";

            resources.ApplyResources(lblKontoZusatz, "lblKontoZusatz");
            lblKontoZusatz.Name = "lblKontoZusatz";

            tableLayoutPanel.SetColumnSpan(gbKommentar, 2);
            gbKommentar.Controls.Add(tbKommentar);
            resources.ApplyResources(gbKommentar, "gbKommentar");
            gbKommentar.Name = "gbKommentar";
            gbKommentar.TabStop = false;

            resources.ApplyResources(tbKommentar, "tbKommentar");
            tbKommentar.Name = "tbKommentar";

            resources.ApplyResources(lblAbsenderkonto, "lblAbsenderkonto");
            lblAbsenderkonto.Name = "lblAbsenderkonto";

            resources.ApplyResources(tbName, "tbName");
            tbName.Name = "tbName";

            resources.ApplyResources(tbKonto, "tbKonto");
            tbKonto.Name = "tbKonto";

            resources.ApplyResources(tbKontoZusatz, "tbKontoZusatz");
            tbKontoZusatz.Name = "tbKontoZusatz";

            resources.ApplyResources(tbAbsenderkonto, "tbAbsenderkonto");
            tbAbsenderkonto.Name = "tbAbsenderkonto";
            tbAbsenderkonto.ReadOnly = true;

            resources.ApplyResources(gbVerwendungszweck, "gbVerwendungszweck");
            tableLayoutPanel.SetColumnSpan(gbVerwendungszweck, 2);
            gbVerwendungszweck.Controls.Add(tbVerwendungszweck);
            gbVerwendungszweck.Name = "gbVerwendungszweck";
            gbVerwendungszweck.TabStop = false;

            resources.ApplyResources(tbVerwendungszweck, "tbVerwendungszweck");
            tbVerwendungszweck.Name = "tbVerwendungszweck";

            errorProvider.ContainerControl = this;

            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel);
            Controls.Add(dialogHeader);
            Controls.Add(dialogFooter);
            Name = "FinTSEmpfaengerForm";
            tableLayoutPanel.ResumeLayout(false);
            tableLayoutPanel.PerformLayout();
            gbKommentar.ResumeLayout(false);
            gbKommentar.PerformLayout();
            gbVerwendungszweck.ResumeLayout(false);
            gbVerwendungszweck.PerformLayout();
            ((ISupportInitialize)errorProvider).EndInit();
            ResumeLayout(false);
        }
    }
}
