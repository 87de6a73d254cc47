/*
 * Lets the user enable an individual sender note and edit its text, bound both ways to a
 * SenderRequirementsViewModel through a single binder. The text can be typed directly or built in
 * a template editor dialog opened by the button. An accepted dialog result is written to the text
 * box and then pushed into the view model. Validation is left to the view model, and its result is
 * reported on the text box.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using melveFen.Classes.Templates.TemplateEditor;
using CYLATRO.Wawi.Contracts;
using talteNor;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi4
{
    [ToolboxItem(false)]
    public class SenderRequirementsControl : ValidatableControlBase, ILocalizable
    {
        private readonly SimpleViewModelBinder<SenderRequirementsViewModel> _binder;
        private IContainer components;
        private CheckGroupBox cbIndividualSenderRequirement;
        private TableLayoutPanel tblIndividualSenderRequirementPanel;
        private TextBox tbIndividualSenderRequirement;
        private Button btnIndividualSenderRequirement;
        private Label lblIndividualSenderRequirement;

        public SenderRequirementsControl()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                // The binder exists only at run time. DataSource reads and writes go through it,
                // so the control keeps no view model reference of its own.
                _binder = new SimpleViewModelBinder<SenderRequirementsViewModel>(this, errorProvider1);
            }

            InitializeLocalizations();
        }

        /// <summary>
        /// The view model decides whether the input is valid. Its result goes to the base SetError
        /// together with the text box, and SetError's return value is passed on. DataSource must be
        /// set before this is called.
        /// </summary>
        public override bool ValidateVm()
        {
            return SetError(
                tbIndividualSenderRequirement,
                DataSource.ValidateSenderRequirements()
            );
        }

        /// <summary>
        /// Links the check group to DataSource.Enabled and the text box to DataSource.Text through
        /// the private properties below.
        /// </summary>
        private void InitializeBindings()
        {
            _binder.Bind(() => DataSource.Enabled, () => SenderRequirementEnabled, cbIndividualSenderRequirement);
            _binder.Bind(() => DataSource.Text, () => SenderRequirementText, tbIndividualSenderRequirement);
        }

        private void btnIndividualSenderRequirement_Click(object sender, EventArgs e)
        {
            // The dialog opens with the text box's current content. Any result other than OK
            // leaves both the text and the view model unchanged.
            var vm = new TemplateEditorFormController();
            var dialogResult = vm.ShowDialog(tbIndividualSenderRequirement.Text);
            if (dialogResult == DialogResult.OK)
            {
                tbIndividualSenderRequirement.Text = vm.DataSource;
                // Copies the new text into DataSource.Text immediately instead of waiting for the
                // binding to pick up the change.
                _binder.ManualSyncToObject(() => DataSource.Text);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public SenderRequirementsViewModel DataSource
        {
            get => _binder.DataSource;
            set
            {
                // The bindings are registered first, and then the new source is handed to the
                // binder.
                InitializeBindings();
                _binder.DataSource = value;
            }
        }

        private bool SenderRequirementEnabled
        {
            get => cbIndividualSenderRequirement.Checked;
            set => cbIndividualSenderRequirement.Checked = value;
        }

        private string SenderRequirementText
        {
            get => tbIndividualSenderRequirement.Text;
            set => tbIndividualSenderRequirement.Text = value;
        }

        public void InitializeLocalizations()
        {
            lblIndividualSenderRequirement.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_SenderRequirementsControl_lblIndividualSenderRequirement_Text;
            cbIndividualSenderRequirement.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_SenderRequirementsControl_cbIndividualSenderRequirement_Text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// A three-column table holds the editor: the label is sized to its content, the text box
        /// takes the remaining width, and the editor button gets a fixed 53-pixel column. All three
        /// sit in row 0, and row 1 takes the leftover height.
        /// </summary>
        private void InitializeComponent()
        {
            cbIndividualSenderRequirement = new CheckGroupBox();
            tblIndividualSenderRequirementPanel = new TableLayoutPanel();
            tbIndividualSenderRequirement = new TextBox();
            btnIndividualSenderRequirement = new Button();
            lblIndividualSenderRequirement = new Label();
            ((ISupportInitialize)errorProvider1).BeginInit();
            cbIndividualSenderRequirement.SuspendLayout();
            tblIndividualSenderRequirementPanel.SuspendLayout();
            SuspendLayout();
            cbIndividualSenderRequirement.Controls.Add(tblIndividualSenderRequirementPanel);
            cbIndividualSenderRequirement.Dock = DockStyle.Fill;
            cbIndividualSenderRequirement.Location = new System.Drawing.Point(0, 0);
            cbIndividualSenderRequirement.Margin = new Padding(3, 2, 3, 2);
            cbIndividualSenderRequirement.Name = "cbIndividualSenderRequirement";
            cbIndividualSenderRequirement.Padding = new Padding(3, 2, 3, 2);
            cbIndividualSenderRequirement.Size = new System.Drawing.Size(847, 175);
            cbIndividualSenderRequirement.TabIndex = 8;
            cbIndividualSenderRequirement.TabStop = false;
            cbIndividualSenderRequirement.Text = "Individueller Versenderhinweis";
            tblIndividualSenderRequirementPanel.ColumnCount = 3;
            tblIndividualSenderRequirementPanel.ColumnStyles.Add(new ColumnStyle());
            tblIndividualSenderRequirementPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblIndividualSenderRequirementPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 53F));
            tblIndividualSenderRequirementPanel.Controls.Add(tbIndividualSenderRequirement, 1, 0);
            tblIndividualSenderRequirementPanel.Controls.Add(btnIndividualSenderRequirement, 2, 0);
            tblIndividualSenderRequirementPanel.Controls.Add(lblIndividualSenderRequirement, 0, 0);
            tblIndividualSenderRequirementPanel.Dock = DockStyle.Fill;
            tblIndividualSenderRequirementPanel.Location = new System.Drawing.Point(3, 17);
            tblIndividualSenderRequirementPanel.Margin = new Padding(4);
            tblIndividualSenderRequirementPanel.Name = "tblIndividualSenderRequirementPanel";
            tblIndividualSenderRequirementPanel.RowCount = 2;
            tblIndividualSenderRequirementPanel.RowStyles.Add(new RowStyle());
            tblIndividualSenderRequirementPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblIndividualSenderRequirementPanel.Size = new System.Drawing.Size(841, 156);
            tblIndividualSenderRequirementPanel.TabIndex = 1;
            tbIndividualSenderRequirement.Dock = DockStyle.Fill;
            tbIndividualSenderRequirement.Location = new System.Drawing.Point(49, 4);
            tbIndividualSenderRequirement.Margin = new Padding(4);
            tbIndividualSenderRequirement.Name = "tbIndividualSenderRequirement";
            tbIndividualSenderRequirement.Size = new System.Drawing.Size(735, 22);
            tbIndividualSenderRequirement.TabIndex = 9;
            btnIndividualSenderRequirement.BackgroundImageLayout = ImageLayout.None;
            btnIndividualSenderRequirement.Dock = DockStyle.Fill;
            btnIndividualSenderRequirement.Location = new System.Drawing.Point(792, 4);
            btnIndividualSenderRequirement.Margin = new Padding(4);
            btnIndividualSenderRequirement.Name = "btnIndividualSenderRequirement";
            btnIndividualSenderRequirement.Size = new System.Drawing.Size(45, 27);
            btnIndividualSenderRequirement.TabIndex = 10;
            btnIndividualSenderRequirement.Text = "...";
            btnIndividualSenderRequirement.UseVisualStyleBackColor = true;
            btnIndividualSenderRequirement.Click += new System.EventHandler(btnIndividualSenderRequirement_Click);
            lblIndividualSenderRequirement.AutoSize = true;
            lblIndividualSenderRequirement.Dock = DockStyle.Fill;
            lblIndividualSenderRequirement.Location = new System.Drawing.Point(3, 0);
            lblIndividualSenderRequirement.Name = "lblIndividualSenderRequirement";
            lblIndividualSenderRequirement.Size = new System.Drawing.Size(39, 35);
            lblIndividualSenderRequirement.TabIndex = 8;
            lblIndividualSenderRequirement.Text = "Text:";
            lblIndividualSenderRequirement.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(cbIndividualSenderRequirement);
            Margin = new Padding(3, 2, 3, 2);
            Name = "SenderRequirementsControl";
            Size = new System.Drawing.Size(847, 175);
            ((ISupportInitialize)errorProvider1).EndInit();
            cbIndividualSenderRequirement.ResumeLayout(false);
            cbIndividualSenderRequirement.PerformLayout();
            tblIndividualSenderRequirementPanel.ResumeLayout(false);
            tblIndividualSenderRequirementPanel.PerformLayout();
            ResumeLayout(false);
        }
    }
}
