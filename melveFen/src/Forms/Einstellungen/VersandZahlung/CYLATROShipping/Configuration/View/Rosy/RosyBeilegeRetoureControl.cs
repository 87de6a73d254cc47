/*
 * A WinForms settings panel that edits a return-label document type and a return reference text on
 * a RosyBeilegeRetourenViewModel. Assigning DataSource wires the combo box helper and the two
 * binder pairs, loads the document type list, then hands the view model to the binder, which keeps
 * both controls and the view model in sync. The "..." button opens a template editor on the
 * reference text and writes the edited text back into the view model.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes.Templates.TemplateEditor;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Rosy;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using System.Collections.Generic;
using talteNor;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.Rosy
{
    public class RosyBeilegeRetoureControl : ValidatableControlBase, ILocalizable
    {
        private readonly SimpleViewModelBinder<RosyBeilegeRetourenViewModel> _binder;

        public RosyBeilegeRetoureControl()
        {
            this.InitializeComponent();
            // In the designer the binder is never created, so DataSource and the bindings may only
            // be used at runtime.
            if(!DesignMode)
            {
                _binder = new SimpleViewModelBinder<RosyBeilegeRetourenViewModel>(this, this.errorProvider1);
            }

            // Runs after InitializeComponent, so the resource texts replace the German design-time
            // label texts.
            this.InitializeLocalizations();
        }

        /// <summary>
        /// Maps each list item to its Id as the combo value; a null item maps to 0.
        /// </summary>
        private readonly ComboBoxBindingHelper<DocumentTypeViewModel, int> _documentTypeListBindingHelper = new ComboBoxBindingHelper<DocumentTypeViewModel, int>(documentType => documentType?.Id ?? 0);

        private void InitializeComboBoxBindings()
        {
            _documentTypeListBindingHelper.Bind(cbDocumentType, nameof(DocumentTypeViewModel.DisplayName));
        }

        public override bool ValidateVm()
        {
            // While the service is disabled, its settings are not checked and validation passes.
            if(!DataSource.IsEnabledForBeilegeReturnService)
            {
                return true;
            }

            List<bool> validationResults = new List<bool>();
            return validationResults.All(a => a);
        }

        private void btnEditReourenReferenz_Click(object sender, EventArgs e)
        {
            TemplateEditorFormController templateEditor = new TemplateEditorFormController();
            // The editor starts from the current text; the text is replaced only when the dialog
            // returns OK.
            if(templateEditor.ShowDialog(tbReturnReference.Text) == DialogResult.OK)
            {
                tbReturnReference.Text = templateEditor.DataSource;
                // The text was set in code, so the new value is pushed explicitly into
                // BeilegeReturnReferenze.
                _binder.ManualSyncToObject(() => DataSource.BeilegeReturnReferenze);
            }
        }

        private void InitializeBindings()
        {
            _binder.Bind(() => DataSource.BeilegeReturnReferenze, () => ReturnReferenze, tbReturnReference);
            _binder.Bind(() => DataSource.BeilegeReturnDocumentType, () => SelectedReturnDocumentType, cbDocumentType);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public RosyBeilegeRetourenViewModel DataSource
        {
            get => _binder.DataSource;
            set
            {
                // Bindings are set up before the list and the view model are assigned. The list
                // must be loaded before the binder gets the view model, because
                // SelectedReturnDocumentType looks up items in it. The value must not be null,
                // since DocumentTypes is read from it.
                InitializeComboBoxBindings();
                InitializeBindings();

                _documentTypeListBindingHelper.DataSource = value.DocumentTypes;

                _binder.DataSource = value;
            }
        }

        private string ReturnReferenze
        {
            get => tbReturnReference.Text;
            set => tbReturnReference.Text = value;
        }

        private DocumentTypeViewModel SelectedReturnDocumentType
        {
            get => cbDocumentType.SelectedValue as DocumentTypeViewModel;
            set
            {
                // A null value leaves the current selection unchanged.
                if(value != null)
                {
                    // Matches by Id, not by reference: a value with Id 3 selects the list item
                    // with Id 3. If no item matches, the first entry is selected.
                    DocumentTypeViewModel selectedItem = _documentTypeListBindingHelper.DataSource.FirstOrDefault(documentType => documentType.Id == value.Id);
                    if(selectedItem == null)
                    {
                        cbDocumentType.SelectedIndex = 0;
                        return;
                    }
                    cbDocumentType.SelectedItem = selectedItem;
                }
            }
        }

        public void InitializeLocalizations()
        {
            lblDocumentType.Text = CYLATROShippingResources.ShippingConfiguration_DhlVersendenRetourenControl_lblEtikettentyp_Text;
            DisplayName = CYLATROShippingResources.ShippingConfiguration_DhlVersendenRetourenControl_DisplayName;
            lblRetourenReferenznummer.Text = CYLATROShippingResources.ShippingConfiguration_DhlVersendenRetourenControl_lblRetourenReferenznummer_Text;
        }

        protected override void Dispose(bool disposing)
        {
            // Only the container is disposed here; the base class handles the rest.
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tblRetoureSettings = new System.Windows.Forms.TableLayoutPanel();
            this.lblDocumentType = new System.Windows.Forms.Label();
            this.cbDocumentType = new System.Windows.Forms.ComboBox();
            this.lblRetourenReferenznummer = new System.Windows.Forms.Label();
            this.tbReturnReference = new System.Windows.Forms.TextBox();
            this.btnEditReourenReferenz = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.tblRetoureSettings.SuspendLayout();
            this.SuspendLayout();

            this.tblRetoureSettings.ColumnCount = 3;
            this.tblRetoureSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblRetoureSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblRetoureSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblRetoureSettings.Controls.Add(this.lblDocumentType, 0, 0);
            this.tblRetoureSettings.Controls.Add(this.cbDocumentType, 1, 0);
            this.tblRetoureSettings.Controls.Add(this.lblRetourenReferenznummer, 0, 1);
            this.tblRetoureSettings.Controls.Add(this.tbReturnReference, 1, 1);
            this.tblRetoureSettings.Controls.Add(this.btnEditReourenReferenz, 2, 1);
            this.tblRetoureSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblRetoureSettings.Name = "tblRetoureSettings";
            this.tblRetoureSettings.RowCount = 3;
            this.tblRetoureSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblRetoureSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblRetoureSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblRetoureSettings.TabIndex = 0;

            this.lblDocumentType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDocumentType.Name = "lblDocumentType";
            this.lblDocumentType.Text = "Etikettentyp:";
            this.lblDocumentType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDocumentType.TabIndex = 5;

            this.tblRetoureSettings.SetColumnSpan(this.cbDocumentType, 2);
            this.cbDocumentType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbDocumentType.Name = "cbDocumentType";
            this.cbDocumentType.TabIndex = 6;
            this.cbDocumentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDocumentType.FormattingEnabled = true;
            this.cbDocumentType.Padding = new System.Windows.Forms.Padding(0, 5, 2, 0);

            this.lblRetourenReferenznummer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRetourenReferenznummer.Name = "lblRetourenReferenznummer";
            this.lblRetourenReferenznummer.Text = "Referenz:";
            this.lblRetourenReferenznummer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRetourenReferenznummer.TabIndex = 7;

            this.tbReturnReference.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbReturnReference.Name = "tbReturnReference";
            this.tbReturnReference.TabIndex = 8;

            this.btnEditReourenReferenz.Name = "btnEditReourenReferenz";
            this.btnEditReourenReferenz.Size = new System.Drawing.Size(30, 22);
            this.btnEditReourenReferenz.Text = "...";
            this.btnEditReourenReferenz.UseVisualStyleBackColor = true;
            this.btnEditReourenReferenz.TabIndex = 9;
            this.btnEditReourenReferenz.Click += new System.EventHandler(this.btnEditReourenReferenz_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblRetoureSettings);
            this.Name = "RosyRetourenControl";
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.tblRetoureSettings.ResumeLayout(false);
            this.tblRetoureSettings.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Three columns: the labels, the stretching input, and a 40-pixel column for the button.
        /// The combo box spans the last two columns.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tblRetoureSettings;
        private System.Windows.Forms.Label lblDocumentType;
        private System.Windows.Forms.ComboBox cbDocumentType;
        private System.Windows.Forms.Label lblRetourenReferenznummer;
        private System.Windows.Forms.TextBox tbReturnReference;
        private System.Windows.Forms.Button btnEditReourenReferenz;
    }
}
