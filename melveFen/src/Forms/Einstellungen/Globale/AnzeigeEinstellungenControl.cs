/*
 * A WinForms user control that edits display options: an editor group with one checkbox and three
 * text boxes, and an icon group with one checkbox. The constructor builds the controls and creates
 * the binder with the control's error provider. It then binds each option to a private wrapper
 * property and its control, and finally attaches tooltips. OptionsDataSource passes the options
 * object through to the binder. The wrapper properties read and write the control state directly,
 * so the control keeps no copy of the option values.
 */
using System.Drawing;
using System.Windows.Forms;
using privaNix;

namespace melveFen.Forms.Einstellungen.Globale
{
    public class AnzeigeEinstellungenControl : cylatroUserControl
    {
        #region Fields

        /// <summary>
        /// Holds the error provider and the tooltip created in InitToolTips; Dispose releases it
        /// and with it both of those components.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanelMain;
        private GroupBox groupBoxEditor;
        private TableLayoutPanel tableLayoutPanelEditor;
        private CheckBox checkBoxHtmlEditor;
        private Label labelBaseUrl;
        private TextBox textBoxBaseUrl;
        private Label labelCssUrl;
        private TextBox textBoxCssUrl;
        private Label labelCssUrl2;
        private TextBox textBoxCssUrl2;
        private GroupBox groupBoxIcons;
        private TableLayoutPanel tableLayoutPanelIcons;
        private CheckBox checkBoxAlternativesIconset;
        /// <summary>
        /// Created with components as its container and handed to the binder; its container control
        /// is this user control.
        /// </summary>
        private ErrorProvider errorProvider;
        /// <summary>
        /// Readonly and assigned only in the constructor, so every method after the constructor
        /// sees the same binder.
        /// </summary>
        private readonly Binder.SimpleObjectBinder<Models.Globale.cylatroOptionsProxy> binder;

        #endregion Fields

        #region Constructor

        public AnzeigeEinstellungenControl()
        {
            InitializeComponent();

            // The binder takes errorProvider, so it must be created after InitializeComponent; a
            // null errorProvider would reach the binder otherwise.
            binder = new Binder.SimpleObjectBinder<Models.Globale.cylatroOptionsProxy>(this, errorProvider);

            // Bindings need the binder, so they run after it is created; InitToolTips needs the
            // checkboxes from InitializeComponent.
            InitBindings();
            InitToolTips();
        }
        #endregion Constructor

        #region Properties
        /// <summary>
        /// Die Datenquelle
        /// </summary>
        public Models.Globale.cylatroOptionsProxy OptionsDataSource
        {
            // The binder holds the data source; setting it here hands the object to the binder
            // rather than storing it in this control.
            get { return binder.DataSource; }
            set { binder.DataSource = value; }
        }

        #region Model Properties


        /// <summary>
        /// The private wrapper properties read and write the controls directly, so the binder
        /// reaches the UI only through them.
        /// </summary>
        private bool bAlternativesIconset
        {
            get { return checkBoxAlternativesIconset.Checked; }
            set { checkBoxAlternativesIconset.Checked = value; }
        }

        private bool bHtmlEditor
        {
            get { return checkBoxHtmlEditor.Checked; }
            set { checkBoxHtmlEditor.Checked = value; }
        }


        private string cBaseUrl
        {
            get { return textBoxBaseUrl.Text; }
            set { textBoxBaseUrl.Text = value; }
        }

        private string cCssUrl
        {
            get { return textBoxCssUrl.Text; }
            set { textBoxCssUrl.Text = value; }
        }

        private string cCssUrl2
        {
            get { return textBoxCssUrl2.Text; }
            set { textBoxCssUrl2.Text = value; }
        }


        #endregion Model Properties

        #endregion Properties

        #region Designer

        /// <summary>
        /// Only components is disposed here; the child controls are released by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is assigned in InitializeComponent, so the null check covers a Dispose on
            // an instance where it was never set.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on each container before its children are added and resumed in the
        /// same order afterwards, so layout runs once per container. The main table has three rows:
        /// two auto-sized rows hold the group boxes and a 100% row takes any extra height. The
        /// editor table has eight rows: seven auto-sized rows hold the checkbox, labels and text
        /// boxes, and an eighth 100% row acts as filler. An icon padding of -20 places each error
        /// icon inside the right edge of its docked control rather than beyond it.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tableLayoutPanelMain = new TableLayoutPanel();
            groupBoxEditor = new GroupBox();
            tableLayoutPanelEditor = new TableLayoutPanel();
            checkBoxHtmlEditor = new CheckBox();
            labelBaseUrl = new Label();
            textBoxBaseUrl = new TextBox();
            labelCssUrl = new Label();
            textBoxCssUrl = new TextBox();
            labelCssUrl2 = new Label();
            textBoxCssUrl2 = new TextBox();
            groupBoxIcons = new GroupBox();
            tableLayoutPanelIcons = new TableLayoutPanel();
            checkBoxAlternativesIconset = new CheckBox();
            errorProvider = new ErrorProvider(components);
            tableLayoutPanelMain.SuspendLayout();
            groupBoxEditor.SuspendLayout();
            tableLayoutPanelEditor.SuspendLayout();
            groupBoxIcons.SuspendLayout();
            tableLayoutPanelIcons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)errorProvider).BeginInit();
            SuspendLayout();
            //
            // tableLayoutPanelMain
            //
            tableLayoutPanelMain.AutoSize = true;
            tableLayoutPanelMain.ColumnCount = 1;
            tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tableLayoutPanelMain.Controls.Add(groupBoxEditor, 0, 0);
            tableLayoutPanelMain.Controls.Add(groupBoxIcons, 0, 1);
            tableLayoutPanelMain.Dock = DockStyle.Fill;
            tableLayoutPanelMain.Location = new Point(0, 0);
            tableLayoutPanelMain.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(971966);
            tableLayoutPanelMain.RowCount = 3;
            tableLayoutPanelMain.RowStyles.Add(new RowStyle());
            tableLayoutPanelMain.RowStyles.Add(new RowStyle());
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutPanelMain.Size = new Size(476, 213);
            tableLayoutPanelMain.TabIndex = 0;
            //
            // groupBoxEditor
            //
            groupBoxEditor.AutoSize = true;
            groupBoxEditor.Controls.Add(tableLayoutPanelEditor);
            groupBoxEditor.Dock = DockStyle.Fill;
            groupBoxEditor.Location = new Point(3, 3);
            groupBoxEditor.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(972016);
            groupBoxEditor.Size = new Size(470, 159);
            groupBoxEditor.TabIndex = 0;
            groupBoxEditor.TabStop = false;
            groupBoxEditor.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(972044);
            //
            // tableLayoutPanelEditor
            //
            tableLayoutPanelEditor.AutoSize = true;
            tableLayoutPanelEditor.ColumnCount = 1;
            tableLayoutPanelEditor.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanelEditor.Controls.Add(checkBoxHtmlEditor, 0, 0);
            tableLayoutPanelEditor.Controls.Add(labelBaseUrl, 0, 1);
            tableLayoutPanelEditor.Controls.Add(textBoxBaseUrl, 0, 2);
            tableLayoutPanelEditor.Controls.Add(labelCssUrl, 0, 3);
            tableLayoutPanelEditor.Controls.Add(textBoxCssUrl, 0, 4);
            tableLayoutPanelEditor.Controls.Add(labelCssUrl2, 0, 5);
            tableLayoutPanelEditor.Controls.Add(textBoxCssUrl2, 0, 6);
            tableLayoutPanelEditor.Dock = DockStyle.Fill;
            tableLayoutPanelEditor.Location = new Point(3, 16);
            tableLayoutPanelEditor.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(972070);
            tableLayoutPanelEditor.RowCount = 8;
            tableLayoutPanelEditor.RowStyles.Add(new RowStyle());
            tableLayoutPanelEditor.RowStyles.Add(new RowStyle());
            tableLayoutPanelEditor.RowStyles.Add(new RowStyle());
            tableLayoutPanelEditor.RowStyles.Add(new RowStyle());
            tableLayoutPanelEditor.RowStyles.Add(new RowStyle());
            tableLayoutPanelEditor.RowStyles.Add(new RowStyle());
            tableLayoutPanelEditor.RowStyles.Add(new RowStyle());
            tableLayoutPanelEditor.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutPanelEditor.Size = new Size(464, 140);
            tableLayoutPanelEditor.TabIndex = 0;
            //
            // checkBoxHtmlEditor
            //
            checkBoxHtmlEditor.AutoSize = true;
            checkBoxHtmlEditor.Dock = DockStyle.Fill;
            errorProvider.SetIconPadding(checkBoxHtmlEditor, -20);
            checkBoxHtmlEditor.Location = new Point(3, 3);
            checkBoxHtmlEditor.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(972100);
            checkBoxHtmlEditor.Size = new Size(458, 17);
            checkBoxHtmlEditor.TabIndex = 0;
            checkBoxHtmlEditor.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(972142);
            checkBoxHtmlEditor.UseVisualStyleBackColor = true;
            //
            // labelBaseUrl
            //
            labelBaseUrl.AutoSize = true;
            labelBaseUrl.Dock = DockStyle.Fill;
            labelBaseUrl.Location = new Point(3, 23);
            labelBaseUrl.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(972194);
            labelBaseUrl.Size = new Size(458, 13);
            labelBaseUrl.TabIndex = 1;
            labelBaseUrl.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(972222);
            //
            // textBoxBaseUrl
            //
            textBoxBaseUrl.Dock = DockStyle.Fill;
            errorProvider.SetIconPadding(textBoxBaseUrl, -20);
            textBoxBaseUrl.Location = new Point(3, 39);
            textBoxBaseUrl.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(972244);
            textBoxBaseUrl.Size = new Size(458, 20);
            textBoxBaseUrl.TabIndex = 2;
            //
            // labelCssUrl
            //
            labelCssUrl.AutoSize = true;
            labelCssUrl.Dock = DockStyle.Fill;
            labelCssUrl.Location = new Point(3, 62);
            labelCssUrl.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(972266);
            labelCssUrl.Size = new Size(458, 13);
            labelCssUrl.TabIndex = 3;
            labelCssUrl.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(972294);
            //
            // textBoxCssUrl
            //
            textBoxCssUrl.Dock = DockStyle.Fill;
            errorProvider.SetIconPadding(textBoxCssUrl, -20);
            textBoxCssUrl.Location = new Point(3, 78);
            textBoxCssUrl.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(972316);
            textBoxCssUrl.Size = new Size(458, 20);
            textBoxCssUrl.TabIndex = 4;
            //
            // labelCssUrl2
            //
            labelCssUrl2.AutoSize = true;
            labelCssUrl2.Dock = DockStyle.Fill;
            labelCssUrl2.Location = new Point(3, 101);
            labelCssUrl2.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(972338);
            labelCssUrl2.Size = new Size(458, 13);
            labelCssUrl2.TabIndex = 5;
            labelCssUrl2.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(972366);
            //
            // textBoxCssUrl2
            //
            textBoxCssUrl2.Dock = DockStyle.Fill;
            errorProvider.SetIconPadding(textBoxCssUrl2, -20);
            textBoxCssUrl2.Location = new Point(3, 117);
            textBoxCssUrl2.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(972388);
            textBoxCssUrl2.Size = new Size(458, 20);
            textBoxCssUrl2.TabIndex = 6;
            //
            // groupBoxIcons
            //
            groupBoxIcons.AutoSize = true;
            groupBoxIcons.Controls.Add(tableLayoutPanelIcons);
            groupBoxIcons.Dock = DockStyle.Fill;
            groupBoxIcons.Location = new Point(3, 168);
            groupBoxIcons.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(972410);
            groupBoxIcons.Size = new Size(470, 42);
            groupBoxIcons.TabIndex = 1;
            groupBoxIcons.TabStop = false;
            groupBoxIcons.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(972446);
            //
            // tableLayoutPanelIcons
            //
            tableLayoutPanelIcons.AutoSize = true;
            tableLayoutPanelIcons.ColumnCount = 1;
            tableLayoutPanelIcons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tableLayoutPanelIcons.Controls.Add(checkBoxAlternativesIconset, 0, 0);
            tableLayoutPanelIcons.Dock = DockStyle.Fill;
            tableLayoutPanelIcons.Location = new Point(3, 16);
            tableLayoutPanelIcons.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(972498);
            tableLayoutPanelIcons.RowCount = 2;
            tableLayoutPanelIcons.RowStyles.Add(new RowStyle());
            tableLayoutPanelIcons.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutPanelIcons.Size = new Size(464, 23);
            tableLayoutPanelIcons.TabIndex = 0;
            //
            // checkBoxAlternativesIconset
            //
            checkBoxAlternativesIconset.AutoSize = true;
            checkBoxAlternativesIconset.Dock = DockStyle.Fill;
            errorProvider.SetIconPadding(checkBoxAlternativesIconset, -20);
            checkBoxAlternativesIconset.Location = new Point(3, 3);
            checkBoxAlternativesIconset.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(972536);
            checkBoxAlternativesIconset.Size = new Size(458, 17);
            checkBoxAlternativesIconset.TabIndex = 0;
            checkBoxAlternativesIconset.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(972594);
            checkBoxAlternativesIconset.UseVisualStyleBackColor = true;
            //
            // errorProvider
            //
            errorProvider.ContainerControl = this;
            //
            // AnzeigeEinstellungenControl
            //
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            Controls.Add(tableLayoutPanelMain);
            Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(972652);
            Size = new Size(476, 213);
            tableLayoutPanelMain.ResumeLayout(false);
            tableLayoutPanelMain.PerformLayout();
            groupBoxEditor.ResumeLayout(false);
            groupBoxEditor.PerformLayout();
            tableLayoutPanelEditor.ResumeLayout(false);
            tableLayoutPanelEditor.PerformLayout();
            groupBoxIcons.ResumeLayout(false);
            groupBoxIcons.PerformLayout();
            tableLayoutPanelIcons.ResumeLayout(false);
            tableLayoutPanelIcons.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)errorProvider).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion Designer

        #region Private Methods

        #region Init

        /// <summary>
        /// The binding order follows the layout: the four editor fields first, then the icon
        /// checkbox.
        /// </summary>
        private void InitBindings()
        {
            // Each binding pairs an options property with one of the private wrapper properties
            // and the control that shows it; the wrapper names match the options names.
            binder.Bind(() => OptionsDataSource.bHtmlEditor, () => bHtmlEditor, checkBoxHtmlEditor);
            binder.Bind(() => OptionsDataSource.cBaseUrl, () => cBaseUrl, textBoxBaseUrl);
            binder.Bind(() => OptionsDataSource.cCssUrl, () => cCssUrl, textBoxCssUrl);
            binder.Bind(() => OptionsDataSource.cCssUrl2, () => cCssUrl2, textBoxCssUrl2);
            binder.Bind(() => OptionsDataSource.bAlternativesIconset, () => bAlternativesIconset, checkBoxAlternativesIconset);
        }

        private void InitToolTips()
        {
            // This ToolTip is added to components, so Dispose releases it.
            ToolTip toolTip = new ToolTip(components);

            //Tooltipps setzen
            toolTip.ShowAlways = true;

            //set up the delays for the ToolTip
            toolTip.ReshowDelay = 500;
            // Delays are in milliseconds: a tip appears after 200, stays 5000, and the next one
            // shows after 500.
            toolTip.AutoPopDelay = 5000;
            toolTip.InitialDelay = 200;

            // Only the two checkboxes get tooltips; the labels and text boxes get none.
            toolTip.SetToolTip(checkBoxAlternativesIconset, eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(972710));
            toolTip.SetToolTip(checkBoxHtmlEditor, eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(972794));
        }

       

        #endregion Init

        #endregion Private Methods
    }
}
