/*
 * Shows a dialog with a header, an inner control bound to a list of SteuervalidierungViewModel
 * items, and a footer with an OK button and a checkbox. The constructor builds the designer layout
 * and then, outside design mode, wires the OK button, sets the header texts and link, applies the
 * localized texts, hides the checkbox and subscribes to closing. Callers hand the list in through
 * Datasource. On closing, a ticked checkbox switches the validation off through a global option.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using talteNor;
using melveFen.Forms.Steuerverwaltung.Resources;
using melveFen.Forms.Steuerverwaltung.ViewModels;
using melveFen.Forms.Steuerverwaltung.Views.Controls;
using melveFen.Properties;
using melveFen.WPF.DialogHeader;
using prireTec.classes;
using CYLATRO.Wawi.Contracts;
using privaNix;

namespace melveFen.Forms.Steuerverwaltung.Views
{
    public class SteuervalidierungForm : cylatroDialog, ILocalizable
    {
        public SteuervalidierungForm()
        {
            InitializeComponent();

            // When DesignMode is true, the form keeps the designer placeholder texts such as
            // "-Title-" and skips all runtime wiring.
            if (DesignMode)
            {
                return;
            }

            InitializeButtons();
            dialogHeader1.HeaderTitle = SteuerverwaltungResources.SteuervalidierungForm_Dialog_HeaderTitle;
            dialogHeader1.HeaderDescription =
                SteuerverwaltungResources.SteuervalidierungForm_Dialog_Header_description;
            // Set at runtime because the designer leaves HotlinkUrl null. The link title comes
            // from InitializeLocalizations.
            dialogHeader1.HotlinkUrl = "http://docs.example/2y705";

            InitializeLocalizations();

            // The checkbox starts hidden and unchecked. Unless other code shows it, closing the
            // dialog never switches the check off.
            cylatroDialogFooter1.CheckBox.Visible = false;
            cylatroDialogFooter1.CheckBox.Checked = false;

            // The form subscribes here once, so the handler runs once per close.
            FormClosing += OnFormClosing;
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // Fires on every close, not only on OK. It only ever sets the option to true, so
            // unticking the box never turns the check back on.
            if (cylatroDialogFooter1.CheckBoxChecked)
            {
                GlobalOptions.SteuervalidierungDeaktiviert = true;
            }
        }

        #region Properties

        /// <summary>
        /// These attributes keep the list out of the property grid and out of generated designer
        /// code, so it can only be set at runtime.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BindingList<SteuervalidierungViewModel> Datasource
        {
            // Passes straight through to the inner control, so it has the same null result before
            // any list is assigned.
            get => steuervalidierungControl.Datasource;
            set => steuervalidierungControl.Datasource = value;
        }

        #endregion

        private void InitializeButtons()
        {
            // Closes the dialog with DialogResult.OK without a click handler. The OK button must
            // already exist in the designer-built footer Buttons.
            cylatroDialogFooter1.getButton(cylatroFooterType.Ok).DialogResult = DialogResult.OK;
        }

        #region ILocalizable Members

        public void InitializeLocalizations()
        {
            // Uses the same OK button that InitializeButtons wired, so the order between the two
            // calls does not matter.
            cylatroDialogFooter1.getButton(cylatroFooterType.Ok).Text = SteuerverwaltungResources.SteuervalidierungForm_Button_Footer_OK;
            cylatroDialogFooter1.CheckBoxText = SteuerverwaltungResources.SteuervalidierungForm_Footer_Checkbox;
            dialogHeader1.HotlinkTitle = SteuerverwaltungResources.SteuervalidierungForm_Header_HotLinkTitle;
        }

        #endregion

        #region Designer

        private IContainer components;
        private cylatroDialogFooterWithCheckbox cylatroDialogFooter1;
        private DialogHeader dialogHeader1;
        private TableLayoutPanel tableLayoutPanel1;
        private SteuervalidierungControl steuervalidierungControl;

        /// <summary>
        /// InitializeComponent never assigns components, so it stays null and only base.Dispose
        /// runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The OK button is loaded from the form's resource file. The fill panel is added before
        /// the header and the footer, so it gets only the space they leave: 381 − 50 − 42 = 289
        /// pixels high.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SteuervalidierungForm));
            cylatroDialogFooter1 = new cylatroDialogFooterWithCheckbox();
            dialogHeader1 = new DialogHeader();
            tableLayoutPanel1 = new TableLayoutPanel();
            steuervalidierungControl = new SteuervalidierungControl();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // cylatroDialogFooter1
            // 
            cylatroDialogFooter1.BackColor = SystemColors.Control;
            cylatroDialogFooter1.Buttons.Add((cylatroFooterItem)resources.GetObject("cylatroDialogFooter1.Buttons"));
            cylatroDialogFooter1.Dock = DockStyle.Bottom;
            cylatroDialogFooter1.Location = new Point(0, 339);
            cylatroDialogFooter1.Name = "cylatroDialogFooter1";
            cylatroDialogFooter1.Size = new Size(804, 42);
            cylatroDialogFooter1.TabIndex = 0;
            cylatroDialogFooter1.Text = "cylatroDialogFooter1";
            // 
            // dialogHeader1
            // 
            dialogHeader1.Dock = DockStyle.Top;
            dialogHeader1.HeaderDescription = "-Description-";
            dialogHeader1.HeaderTitle = "-Title-";
            dialogHeader1.HotlinkTitle = "Dokumentation";
            dialogHeader1.HotlinkUrl = null;
            dialogHeader1.IconImage = Properties.Resources.jtlicon;
            dialogHeader1.Location = new Point(0, 0);
            dialogHeader1.MaximumSize = new Size(4000, 50);
            dialogHeader1.Name = "dialogHeader1";
            dialogHeader1.Size = new Size(804, 50);
            dialogHeader1.TabIndex = 5;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Controls.Add(steuervalidierungControl, 0, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Size = new Size(804, 339);
            tableLayoutPanel1.TabIndex = 6;
            // 
            // steuervalidierungControl
            // 
            steuervalidierungControl.Dock = DockStyle.Fill;
            steuervalidierungControl.Location = new Point(3, 3);
            steuervalidierungControl.Name = "steuervalidierungControl";
            steuervalidierungControl.Size = new Size(798, 333);
            steuervalidierungControl.TabIndex = 2;
            // 
            // SteuervalidierungForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(804, 381);
            Controls.Add(tableLayoutPanel1);
            Controls.Add(dialogHeader1);
            Controls.Add(cylatroDialogFooter1);
            MinimumSize = new Size(820, 420);
            Name = "SteuervalidierungForm";
            tableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
