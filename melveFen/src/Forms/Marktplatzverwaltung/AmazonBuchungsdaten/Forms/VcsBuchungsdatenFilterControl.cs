/*
 * Filter bar for the VCS bookings list, offering an account combo box, a search box, refresh and
 * clear. An ObjectBinder ties the combo box and search box to a VcsBuchungsdatenFilter through the
 * private properties below. The constructor builds the controls first, then the binder and its
 * bindings. Refresh, search and clear act on the filter only once DataSource has been assigned.
 * Subclasses can replace the cue text through InitializeLocalizations and reach the search box
 * through Suchbox.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using talteNor.Binding;
using privaNix;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBuchungsdaten;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonBuchungsdaten.Forms
{
    /// <summary>
    /// The VCS bookings list's filter bar: the Amazon account and the search for an Amazon order number or document
    /// number (the search box its resource texts name), with refresh and clear, bound to the list's filter.
    /// </summary>
    [ToolboxItem(false)]
    public class VcsBuchungsdatenFilterControl : cylatroUserControl, ILocalizable
    {
        private ObjectBinder<VcsBuchungsdatenFilterControl, VcsBuchungsdatenFilter> _objectBinder;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private ComboBox cbAmazonUser;
        private SearchTextBox stbSuchbox;
        private Button btnRefresh;
        private Button btnClear;
        private ErrorProvider errorProvider;

        public VcsBuchungsdatenFilterControl()
        {
            // InitializeComponent must run first because the binder takes errorProvider and the
            // bindings take the controls it creates.
            InitializeComponent();
            _objectBinder = new ObjectBinder<VcsBuchungsdatenFilterControl, VcsBuchungsdatenFilter>(this, errorProvider);
            // Each binding pairs a filter property with a private property of this control and
            // names the control whose changes write the value back to the filter.
            _objectBinder.Bind(filter => filter.AmazonUserForBinding, control => control.AmazonUser, cbAmazonUser);
            _objectBinder.Bind(filter => filter.SearchText, control => control.SearchText, stbSuchbox);
            InitializeLocalizations();

            btnRefresh.Click += (sender, e) => DataSource?.Refresh();
            // Clear also empties the search box's own cache of earlier searches, which the
            // filter's ClearFilter does not touch.
            btnClear.Click += (sender, e) =>
            {
                DataSource?.ClearFilter();
                stbSuchbox.ClearSearchCache();
            };
            stbSuchbox.Search += (sender, e) => DataSource?.Refresh();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public VcsBuchungsdatenFilter DataSource
        {
            get => _objectBinder.DataSource;
            set
            {
                // The accounts are listed before the binder gets the filter, so the bound account finds its entry.
                AmazonUsers = value?.AmazonUsers;
                _objectBinder.DataSource = value;
            }
        }

        private IEnumerable AmazonUsers { get => (IEnumerable)cbAmazonUser.DataSource; set => cbAmazonUser.DataSource = value; }

        private object AmazonUser { get => cbAmazonUser.SelectedItem; set => cbAmazonUser.SelectedItem = value; }

        private string SearchText { get => stbSuchbox.Text; set => stbSuchbox.Text = value; }

        /// <summary>
        /// This is virtual and called from the constructor, so an override runs before the body of
        /// a derived class's constructor.
        /// </summary>
        public virtual void InitializeLocalizations()
        {
            stbSuchbox.CueText = MarktplatzAmazonResources.AmazonVcsBuchungsdaten_SearchTextBox_Bestellnummer_Belegnummer;
        }

        /// <summary>The search box, for the VCS Lite list's cue text.</summary>
        protected SearchTextBox Suchbox => stbSuchbox;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // errorProvider is created with components as its container, so it is disposed
                // here.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only the search box's column takes 100 percent, so it fills whatever width the
        /// auto-sized combo box and button columns leave.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(VcsBuchungsdatenFilterControl));
            tableLayoutPanel1 = new TableLayoutPanel();
            cbAmazonUser = new ComboBox();
            stbSuchbox = new SearchTextBox();
            btnRefresh = new Button();
            btnClear = new Button();
            errorProvider = new ErrorProvider(components);
            tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)errorProvider).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.ColumnCount = 4;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.Controls.Add(cbAmazonUser, 0, 0);
            tableLayoutPanel1.Controls.Add(stbSuchbox, 1, 0);
            tableLayoutPanel1.Controls.Add(btnRefresh, 2, 0);
            tableLayoutPanel1.Controls.Add(btnClear, 3, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.TabIndex = 0;
            // 
            // cbAmazonUser
            // 
            cbAmazonUser.DropDownStyle = ComboBoxStyle.DropDownList;
            cbAmazonUser.FormattingEnabled = true;
            cbAmazonUser.Name = "cbAmazonUser";
            cbAmazonUser.Size = new Size(200, 21);
            cbAmazonUser.TabIndex = 1;
            // 
            // stbSuchbox
            // 
            stbSuchbox.Dock = DockStyle.Fill;
            stbSuchbox.Name = "stbSuchbox";
            stbSuchbox.TabIndex = 2;
            // 
            // btnRefresh
            // 
            btnRefresh.Image = Properties.Resources.refresh;
            btnRefresh.Name = "btnRefresh";
            btnRefresh.Size = new Size(20, 21);
            btnRefresh.TabIndex = 3;
            btnRefresh.UseVisualStyleBackColor = true;
            // 
            // btnClear
            // 
            btnClear.Image = (Image)resources.GetObject("btnClear.Image");
            btnClear.Name = "btnClear";
            btnClear.Size = new Size(20, 21);
            btnClear.TabIndex = 4;
            btnClear.UseVisualStyleBackColor = true;
            // 
            // errorProvider
            // 
            errorProvider.ContainerControl = this;
            // 
            // VcsBuchungsdatenFilterControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            MinimumSize = new Size(590, 30);
            Name = "VcsBuchungsdatenFilterControl";
            Size = new Size(813, 30);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)errorProvider).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
