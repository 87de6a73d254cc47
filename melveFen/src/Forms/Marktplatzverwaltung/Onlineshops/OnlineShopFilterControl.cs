/*
 * A one-row filter bar that ties a shop selection and three search texts to a ShopverwaltungFilter
 * through an ObjectBinder. The constructor builds the controls, then the binder, then the bindings
 * and cue texts. The refresh button and the Search event of each search box ask the current filter
 * to refresh. The clear button resets the filter and empties each box's search cache. While
 * DataSource is null, these handlers do nothing.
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
using prireTec.BusinessLayer.Shopverwaltung;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Marktplatzverwaltung.Onlineshops
{
    /// <summary>
    /// The filter bar of the marketplace window's shop lists (faulty orders, new customers), in no file of the first
    /// commit: the shop and the three searches of its resource texts (name and first name, user name and mail, street
    /// and city), a refresh and a clear button.
    /// </summary>
    [ToolboxItem(false)]
    public class OnlineShopFilterControl : cylatroUserControl, ILocalizable
    {
        private ObjectBinder<OnlineShopFilterControl, ShopverwaltungFilter> _objectBinder;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private ComboBox cbShop;
        private SearchTextBox stbNameVorname;
        private SearchTextBox stbBenutzernameMail;
        private SearchTextBox stbStrasseOrt;
        private Button btnRefresh;
        private Button btnClear;
        private ErrorProvider errorProvider;

        public OnlineShopFilterControl()
        {
            InitializeComponent();
            // The binder is handed the error provider, which InitializeComponent creates, so this
            // line must come after that call.
            _objectBinder = new ObjectBinder<OnlineShopFilterControl, ShopverwaltungFilter>(this, errorProvider);
            InitializeBindings();
            InitializeLocalizations();

            // The null-conditional call ignores clicks made before a filter is assigned.
            btnRefresh.Click += (sender, e) => DataSource?.Refresh();
            btnClear.Click += ClearClick;
            stbNameVorname.Search += (sender, e) => DataSource?.Refresh();
            stbBenutzernameMail.Search += (sender, e) => DataSource?.Refresh();
            stbStrasseOrt.Search += (sender, e) => DataSource?.Refresh();
        }

        private void ClearClick(object sender, EventArgs e)
        {
            DataSource?.ClearFilter();
            stbNameVorname.ClearSearchCache();
            stbBenutzernameMail.ClearSearchCache();
            stbStrasseOrt.ClearSearchCache();
        }

        private void InitializeBindings()
        {
            // Unlike the text bindings, the shop binding takes its item list from filter.Shops and
            // shows each entry by its Name property, so no control-side property is needed.
            _objectBinder.Bind(filter => filter.Shop, cbShop, filter => filter.Shops, nameof(FilterValue<int>.Name));
            _objectBinder.Bind(filter => filter.SucheNameVorname, control => control.SucheNameVorname, stbNameVorname);
            _objectBinder.Bind(filter => filter.SucheBenutzernameMail, control => control.SucheBenutzernameMail, stbBenutzernameMail);
            _objectBinder.Bind(filter => filter.SucheStrasseOrt, control => control.SucheStrasseOrt, stbStrasseOrt);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ShopverwaltungFilter DataSource
        {
            get => _objectBinder.DataSource;
            set => _objectBinder.DataSource = value;
        }

        /// <summary>
        /// These private properties are the control-side targets of the bindings and map straight
        /// to each box's Text.
        /// </summary>
        private string SucheNameVorname { get => stbNameVorname.Text; set => stbNameVorname.Text = value; }

        private string SucheBenutzernameMail { get => stbBenutzernameMail.Text; set => stbBenutzernameMail.Text = value; }

        private string SucheStrasseOrt { get => stbStrasseOrt.Text; set => stbStrasseOrt.Text = value; }

        public void InitializeLocalizations()
        {
            stbNameVorname.CueText = MarktplatzOnlineshopResources.Onlineshop_Neukunden_Suchtextbox_NameVorname;
            stbBenutzernameMail.CueText = MarktplatzOnlineshopResources.Onlineshop_Neukunden_Suchtextbox_BenutzernameMail;
            stbStrasseOrt.CueText = MarktplatzOnlineshopResources.Onlineshop_Neukunden_Suchtextbox_StrasseeOrt;
        }

        /// <summary>
        /// The error provider was created with components as its container, so disposing components
        /// releases it too.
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
        /// Six auto-sized columns hold the controls, and a seventh column at 100 percent takes the
        /// spare width, so the controls stay packed to the left.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            tableLayoutPanel1 = new TableLayoutPanel();
            cbShop = new ComboBox();
            stbNameVorname = new SearchTextBox();
            stbBenutzernameMail = new SearchTextBox();
            stbStrasseOrt = new SearchTextBox();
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
            tableLayoutPanel1.ColumnCount = 7;
            for (var spalte = 0; spalte < 6; spalte++)
            {
                tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            }
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(cbShop, 0, 0);
            tableLayoutPanel1.Controls.Add(stbNameVorname, 1, 0);
            tableLayoutPanel1.Controls.Add(stbBenutzernameMail, 2, 0);
            tableLayoutPanel1.Controls.Add(stbStrasseOrt, 3, 0);
            tableLayoutPanel1.Controls.Add(btnRefresh, 4, 0);
            tableLayoutPanel1.Controls.Add(btnClear, 5, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new Size(927, 30);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // cbShop
            // 
            cbShop.DropDownStyle = ComboBoxStyle.DropDownList;
            cbShop.FormattingEnabled = true;
            cbShop.Name = "cbShop";
            cbShop.Size = new Size(200, 21);
            cbShop.TabIndex = 1;
            // 
            // stbNameVorname
            // 
            stbNameVorname.Name = "stbNameVorname";
            stbNameVorname.Size = new Size(180, 20);
            stbNameVorname.TabIndex = 2;
            // 
            // stbBenutzernameMail
            // 
            stbBenutzernameMail.Name = "stbBenutzernameMail";
            stbBenutzernameMail.Size = new Size(180, 20);
            stbBenutzernameMail.TabIndex = 3;
            // 
            // stbStrasseOrt
            // 
            stbStrasseOrt.Name = "stbStrasseOrt";
            stbStrasseOrt.Size = new Size(180, 20);
            stbStrasseOrt.TabIndex = 4;
            // 
            // btnRefresh
            // 
            btnRefresh.Image = Properties.Resources.refresh;
            btnRefresh.Name = "btnRefresh";
            btnRefresh.Size = new Size(20, 21);
            btnRefresh.TabIndex = 5;
            btnRefresh.UseVisualStyleBackColor = true;
            // 
            // btnClear
            // 
            btnClear.Name = "btnClear";
            btnClear.Size = new Size(20, 21);
            btnClear.TabIndex = 6;
            btnClear.Text = "X";
            btnClear.UseVisualStyleBackColor = true;
            // 
            // errorProvider
            // 
            errorProvider.ContainerControl = this;
            // 
            // OnlineShopFilterControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            MinimumSize = new Size(640, 30);
            Name = "OnlineShopFilterControl";
            Size = new Size(927, 30);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)errorProvider).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
