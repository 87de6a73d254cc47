/*
 * A filter bar for a document upload list. It binds its combo boxes, search box and period picker
 * to a VcsLiteBeleguploadFilter through an ObjectBinder. The private properties below are the
 * control-side ends of those bindings. The refresh button and the search box's Search event both
 * call the filter's Refresh, and the clear button resets the filter and the search box cache.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using talteNor.Binding;
using privaNix;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using prireTec.BusinessLayer;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBelegupload;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonGeneral;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonBelegupload.Forms
{
    [ToolboxItem(false)]
    public class VcsLiteBeleguploadFilterControl : cylatroUserControl, ILocalizable
    {
        private ComboBoxEnumBinder<AmazonBeleguploadUiStatus> _comboBoxEnumBinderBeleguploadStatus;
        private ObjectBinder<VcsLiteBeleguploadFilterControl, VcsLiteBeleguploadFilter> _objectBinder;

        private IContainer components;
        private ComboBox cbBelegtyp;
        private Button btnRefresh;
        private Button btnClear;
        private ComboBox cbUploadStatus;
        private SearchTextBox stbSuchbox;
        private TableLayoutPanel tableLayoutPanel1;
        private ComboBox cbAmazonUser;
        private AmazonZeitraumPicker amazonZeitraumPicker;
        private ErrorProvider errorProvider;

        /// <summary>
        /// The order matters: the binders wrap controls that InitializeComponent creates, and
        /// InitializeBindings uses _objectBinder. Any other order would hit null fields.
        /// </summary>
        public VcsLiteBeleguploadFilterControl()
        {
            InitializeComponent();
            InitializeBinders();
            InitializeBindings();
            InitializeLocalizations();

            btnRefresh.Click += RefreshClick;
            btnClear.Click += ClearClick;
            stbSuchbox.Search += SearchBoxSearch;
        }

        private void SearchBoxSearch(object sender, SearchEventArgs e)
        {
            DataSource.Refresh();
        }

        private void RefreshClick(object sender, EventArgs e)
        {
            DataSource.Refresh();
        }

        /// <summary>
        /// The null-conditional call makes this a no-op on the filter while no DataSource is set,
        /// but the search cache is still cleared.
        /// </summary>
        private void ClearClick(object sender, EventArgs e)
        {
            DataSource?.ClearFilter();
            stbSuchbox.ClearSearchCache();
        }

        private void InitializeBindings()
        {
            _objectBinder.Bind(
                filter => filter.AmazonUserForBinding,
                control => control.AmazonUser,
                cbAmazonUser);

            _objectBinder.Bind(
                filter => filter.BeleguploadUiStatus,
                control => control.BeleguploadUiStatus,
                cbUploadStatus);

            _objectBinder.Bind(
                filter => filter.SearchText,
                control => control.SearchText,
                stbSuchbox);

            _objectBinder.Bind(
                filter => filter.AmazonZeitraum,
                control => control.AmazonZeitraum,
                amazonZeitraumPicker);

            // Unlike the bindings above, this overload fills cbBelegtyp from AlleBelegtypen, shows
            // each entry's Name and binds the selection to Belegtyp.
            _objectBinder.Bind(
                filter => filter.Belegtyp,
                cbBelegtyp,
                filter => filter.AlleBelegtypen,
                nameof(FilterValue<int>.Name));
        }

        /// <summary>
        /// The errorProvider given to the ObjectBinder is where binding errors show. The enum
        /// binder lets BeleguploadUiStatus read and write cbUploadStatus as an enum value.
        /// </summary>
        private void InitializeBinders()
        {
            _objectBinder = new ObjectBinder<VcsLiteBeleguploadFilterControl, VcsLiteBeleguploadFilter>(this, errorProvider);

            _comboBoxEnumBinderBeleguploadStatus = new ComboBoxEnumBinder<AmazonBeleguploadUiStatus>(cbUploadStatus);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public VcsLiteBeleguploadFilter DataSource
        {
            get => _objectBinder.DataSource;
            // The item lists are filled before the binder gets the filter, so a selection the
            // binder applies can match an existing item. A null value also empties both lists.
            set
            {
                AmazonUsers = value?.AmazonUsers;
                BeleguploadStatusList = value?.BeleguploadStatusList;
                _objectBinder.DataSource = value;
            }
        }

        /// <summary>
        /// This and the next properties are read and written only through the bindings in
        /// InitializeBindings.
        /// </summary>
        private IEnumerable AmazonUsers { get => (IEnumerable)cbAmazonUser.DataSource; set => cbAmazonUser.DataSource = value; }

        private IEnumerable BeleguploadStatusList { get => (IEnumerable)cbUploadStatus.DataSource; set => cbUploadStatus.DataSource = value; }

        private object AmazonUser { get => cbAmazonUser.SelectedItem; set => cbAmazonUser.SelectedItem = value; }

        private AmazonBeleguploadUiStatus BeleguploadUiStatus { get => _comboBoxEnumBinderBeleguploadStatus.Value; set => _comboBoxEnumBinderBeleguploadStatus.Value = value; }

        private string SearchText { get => stbSuchbox.Text; set => stbSuchbox.Text = value; }

        private AmazonZeitraum AmazonZeitraum { get => amazonZeitraumPicker.Value; set => amazonZeitraumPicker.Value = value; }

        /// <summary>
        /// Replaces the cue text set in InitializeComponent with the localized resource string.
        /// </summary>
        public void InitializeLocalizations()
        {
            stbSuchbox.CueText = MarktplatzAmazonResources.AmazonVcsLiteBelegupload_SearchTextBox_AmazonBestellnummer_Belegnummer;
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
        /// Builds an 8-column grid in which column 6 takes the spare width. The search box sits in
        /// row 1 across three columns, and the period picker spans all three rows in the last
        /// column.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(VcsLiteBeleguploadFilterControl));
            tableLayoutPanel1 = new TableLayoutPanel();
            btnClear = new Button();
            cbAmazonUser = new ComboBox();
            btnRefresh = new Button();
            cbUploadStatus = new ComboBox();
            stbSuchbox = new SearchTextBox();
            amazonZeitraumPicker = new AmazonZeitraumPicker();
            cbBelegtyp = new ComboBox();
            errorProvider = new ErrorProvider(components);
            tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)errorProvider).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.ColumnCount = 8;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.Controls.Add(btnClear, 5, 0);
            tableLayoutPanel1.Controls.Add(cbAmazonUser, 0, 0);
            tableLayoutPanel1.Controls.Add(btnRefresh, 4, 0);
            tableLayoutPanel1.Controls.Add(cbUploadStatus, 1, 0);
            tableLayoutPanel1.Controls.Add(stbSuchbox, 0, 1);
            tableLayoutPanel1.Controls.Add(amazonZeitraumPicker, 7, 0);
            tableLayoutPanel1.Controls.Add(cbBelegtyp, 2, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new Size(813, 60);
            tableLayoutPanel1.TabIndex = 2;
            // 
            // btnClear
            // 
            btnClear.BackColor = SystemColors.Control;
            btnClear.Image = (Image)resources.GetObject("btnClear.Image");
            btnClear.Location = new Point(647, 3);
            btnClear.Name = "btnClear";
            btnClear.Size = new Size(20, 21);
            btnClear.TabIndex = 6;
            btnClear.TextAlign = ContentAlignment.MiddleRight;
            btnClear.UseVisualStyleBackColor = true;
            // 
            // cbAmazonUser
            // 
            cbAmazonUser.Dock = DockStyle.Fill;
            cbAmazonUser.DropDownStyle = ComboBoxStyle.DropDownList;
            cbAmazonUser.FormattingEnabled = true;
            cbAmazonUser.Location = new Point(3, 3);
            cbAmazonUser.Name = "cbAmazonUser";
            cbAmazonUser.Size = new Size(200, 21);
            cbAmazonUser.TabIndex = 1;
            // 
            // btnRefresh
            // 
            btnRefresh.BackColor = SystemColors.Control;
            btnRefresh.Image = Properties.Resources.refresh;
            btnRefresh.Location = new Point(621, 3);
            btnRefresh.Name = "btnRefresh";
            btnRefresh.Size = new Size(20, 21);
            btnRefresh.TabIndex = 3;
            btnRefresh.TextAlign = ContentAlignment.MiddleRight;
            btnRefresh.UseVisualStyleBackColor = true;
            // 
            // cbUploadStatus
            // 
            cbUploadStatus.Dock = DockStyle.Fill;
            cbUploadStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            cbUploadStatus.DropDownWidth = 200;
            cbUploadStatus.FormattingEnabled = true;
            cbUploadStatus.Location = new Point(209, 3);
            cbUploadStatus.Name = "cbUploadStatus";
            cbUploadStatus.Size = new Size(250, 21);
            cbUploadStatus.TabIndex = 2;
            // 
            // stbSuchbox
            // 
            tableLayoutPanel1.SetColumnSpan(stbSuchbox, 3);
            stbSuchbox.CueText = "Amazon Bestellnr, Rechnungsnummer";
            stbSuchbox.Dock = DockStyle.Fill;
            stbSuchbox.Location = new Point(3, 30);
            stbSuchbox.Name = "stbSuchbox";
            stbSuchbox.Size = new Size(612, 20);
            stbSuchbox.TabIndex = 5;
            // 
            // amazonZeitraumPicker
            // 
            amazonZeitraumPicker.Dock = DockStyle.Fill;
            amazonZeitraumPicker.Location = new Point(689, 4);
            amazonZeitraumPicker.Margin = new Padding(4);
            amazonZeitraumPicker.Modus = default(AmazonZeitraum.ZeitraumModus);
            amazonZeitraumPicker.Name = "amazonZeitraumPicker";
            tableLayoutPanel1.SetRowSpan(amazonZeitraumPicker, 3);
            amazonZeitraumPicker.Size = new Size(120, 52);
            amazonZeitraumPicker.TabIndex = 3;
            // 
            // cbBelegtyp
            // 
            cbBelegtyp.Dock = DockStyle.Fill;
            cbBelegtyp.DropDownStyle = ComboBoxStyle.DropDownList;
            cbBelegtyp.FormattingEnabled = true;
            cbBelegtyp.Location = new Point(465, 3);
            cbBelegtyp.Name = "cbBelegtyp";
            cbBelegtyp.Size = new Size(150, 21);
            cbBelegtyp.TabIndex = 7;
            // 
            // errorProvider
            // 
            errorProvider.ContainerControl = this;
            // 
            // VcsLiteBeleguploadFilterControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            MinimumSize = new Size(590, 60);
            Name = "VcsLiteBeleguploadFilterControl";
            Size = new Size(813, 60);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)errorProvider).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
