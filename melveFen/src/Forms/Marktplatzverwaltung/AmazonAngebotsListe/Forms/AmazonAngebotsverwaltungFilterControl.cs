/*
 * Provides a filter bar for Amazon offers: combo boxes for marketplace, user, filter style and
 * faulty-offer selection, plus a search box. An ObjectBinder ties these controls to an
 * AmazonAngebotsFilter through private wrapper properties. The constructor must run in order.
 * Controls come first, then binders, which need the controls and the error provider, then
 * bindings, which need the object binder, and finally localizations. Searching and the refresh
 * button call Refresh on the filter. The clear button resets the filter and the search cache.
 */
namespace melveFen.Forms.Marktplatzverwaltung.AmazonAngebotsListe.Forms
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    using talteNor.Binding;

    using privaNix;

    using melveFen.Properties;
    using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonAngebotsListe;
    using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonGeneral;

    [ToolboxItem(false)]
    public class AmazonAngebotsverwaltungFilterControl : cylatroUserControl, CYLATRO.Wawi.Contracts.ILocalizable
    {
        /// <summary>
        /// Translates between the style combo's selection and the enum value that the binder reads
        /// and writes.
        /// </summary>
        private ComboBoxEnumBinder<AmazonAngebotsFilterStyle> _comboBoxEnumBinderAmazonAngebotsFilterStyle;
        private ComboBoxEnumBinder<AmazonAngebotsFilterFehlerhafteAngebote> _cmbEnumBinderFehlerhafteAngebote;

        /// <summary>
        /// This container owns the error provider and is disposed in Dispose.
        /// </summary>
        private IContainer components;
        private ComboBox cmbFehlerhafteAngebote;
        private TableLayoutPanel tableLayoutPanel1;
        private ComboBox comboBoxAmazonMarktplatz;
        private ComboBox comboBoxAmazonUser;
        private SearchTextBox searchTextBoxIsbnEtc;
        private Button buttonClear;
        private Button buttonRefresh;
        private ComboBox comboBoxAmazonAngebotsFilterStyle;
        private ErrorProvider errorProvider;

        public AmazonAngebotsverwaltungFilterControl()
        {
            InitializeComponent();
            InitializeBinders();
            InitializeBindings();
            // This runs after InitializeComponent, so the resource cue text replaces the literal
            // text set by the designer.
            InitializeLocalizations();
        }

        /// <summary>
        /// Filter (Datenquelle)
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AmazonAngebotsFilter DataSource
        {
            get { return _objectBinder.DataSource; }
            set
            {
                // The item lists are filled before the binder receives the filter. A ComboBox
                // ignores a SelectedItem that is not in its list, so the selections pushed from
                // the filter need the items to be present first. A null value empties all four
                // lists.
                AmazonMarktplaetze = value?.AmazonMarktplaetze;
                AmazonUsers = value?.AmazonUsers;
                AmazonAngebotsFilterStyles = value?.AmazonAngebotsFilterStyles;
                AmazonAngebotsFilterFehlerhafteAngebote = value?.AmazonAngebotsFilterFehlerhafteAngebote;

                _objectBinder.DataSource = value;
            }
        }

        /// <summary>
        /// This binder is created in InitializeBinders. It is null before that call, and the
        /// DataSource getter depends on it.
        /// </summary>
        private ObjectBinder<AmazonAngebotsverwaltungFilterControl, AmazonAngebotsFilter> _objectBinder;

        private System.Collections.IEnumerable AmazonMarktplaetze
        {
            get { return (System.Collections.IEnumerable)this.comboBoxAmazonMarktplatz.DataSource; }
            set { this.comboBoxAmazonMarktplatz.DataSource = value; }
        }

        private System.Collections.IEnumerable AmazonUsers
        {
            get { return (System.Collections.IEnumerable)this.comboBoxAmazonUser.DataSource; }
            set { this.comboBoxAmazonUser.DataSource = value; }
        }

        private System.Collections.IEnumerable AmazonAngebotsFilterStyles
        {
            get { return (System.Collections.IEnumerable)this.comboBoxAmazonAngebotsFilterStyle.DataSource; }
            set { this.comboBoxAmazonAngebotsFilterStyle.DataSource = value; }
        }

        private System.Collections.IEnumerable AmazonAngebotsFilterFehlerhafteAngebote
        {
            get { return (System.Collections.IEnumerable)this.cmbFehlerhafteAngebote.DataSource; }
            set { this.cmbFehlerhafteAngebote.DataSource = value; }
        }

        /// <summary>
        /// AmazonUser and AmazonMarktplatz pass SelectedItem through unchanged. The two enum
        /// properties below go through their ComboBoxEnumBinder instead.
        /// </summary>
        private object AmazonUser
        {
            get { return this.comboBoxAmazonUser.SelectedItem; }
            set { this.comboBoxAmazonUser.SelectedItem = value; }
        }

        private object AmazonMarktplatz
        {
            get { return this.comboBoxAmazonMarktplatz.SelectedItem; }
            set { this.comboBoxAmazonMarktplatz.SelectedItem = value; }
        }

        private AmazonAngebotsFilterStyle AmazonAngebotsFilterStyle
        {
            get { return _comboBoxEnumBinderAmazonAngebotsFilterStyle.Value; }
            set { _comboBoxEnumBinderAmazonAngebotsFilterStyle.Value = value; }
        }

        private AmazonAngebotsFilterFehlerhafteAngebote FehlerhaftesAngebotSelectedItem
        {
            get { return _cmbEnumBinderFehlerhafteAngebote.Value; }
            set { _cmbEnumBinderFehlerhafteAngebote.Value = value; }
        }

        private string IsbnEtc
        {
            get { return this.searchTextBoxIsbnEtc.Text; }
            set { this.searchTextBoxIsbnEtc.Text = value; }
        }

        #region Datenbindungen

        #region Bindungen initialisieren

        private void InitializeBindings()
        {
            // Each Bind pairs a filter property with one of the private wrapper properties above.
            // The third argument is the control that holds that value.
            _objectBinder.Bind(filter => filter.IsbnEtc, control => control.IsbnEtc, this.searchTextBoxIsbnEtc);

            _objectBinder.Bind(filter => filter.AmazonMarktplatzForBinding, control => control.AmazonMarktplatz, this.comboBoxAmazonMarktplatz);
            _objectBinder.Bind(filter => filter.AmazonUserForBinding, control => control.AmazonUser, this.comboBoxAmazonUser);
            _objectBinder.Bind(filter => filter.AmazonAngebotsFilterStyle, control => control.AmazonAngebotsFilterStyle, this.comboBoxAmazonAngebotsFilterStyle);
            _objectBinder.Bind(filter => filter.FehlerhafteAngeboteSelectedItem, control => control.FehlerhaftesAngebotSelectedItem, this.cmbFehlerhafteAngebote);
        }

        private void InitializeBinders()
        {
            // The error provider created in InitializeComponent is passed in, so this must be
            // called after it.
            _objectBinder = new ObjectBinder<AmazonAngebotsverwaltungFilterControl, AmazonAngebotsFilter>(this, errorProvider);
            _comboBoxEnumBinderAmazonAngebotsFilterStyle = new ComboBoxEnumBinder<AmazonAngebotsFilterStyle>(comboBoxAmazonAngebotsFilterStyle);
            _cmbEnumBinderFehlerhafteAngebote = new ComboBoxEnumBinder<AmazonAngebotsFilterFehlerhafteAngebote>(cmbFehlerhafteAngebote);
        }

        #endregion

        private void buttonClear_Click(object sender, EventArgs e)
        {
            // If no filter is set, the filter reset is skipped, but the search box cache is still
            // cleared.
            DataSource?.ClearFilter();
            this.searchTextBoxIsbnEtc.ClearSearchCache();
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            DataSource.Refresh();
        }

        private void searchTextBoxIsbnEtc_Search(object sender, SearchEventArgs e)
        {
            // The search box event triggers the same filter Refresh as the refresh button.
            this.DataSource.Refresh();
        }

        /// <summary>
        /// Method gets called after initialization of this component, used for initializing localizations after sub-components has been loaded and initialized.
        /// </summary>
        public void InitializeLocalizations()
        {
            // This is public, so it can be called again to reapply the resource text after the
            // language changes.
            this.searchTextBoxIsbnEtc.CueText = melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzAmazonResources.SearchTextBox_ASIN_ISBN_ArtNr_EAN_Name;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // Disposing the container also disposes the error provider registered with it.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This builds a six-column table. The last column takes the remaining width at 100
        /// percent. Row 0 holds the four combo boxes in columns 0 to 3, with refresh and clear in
        /// columns 4 and 5. Row 1 holds the search box, and row 2 fills the rest. All combo boxes
        /// are DropDownList, so the user can only pick from the lists.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AmazonAngebotsverwaltungFilterControl));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.comboBoxAmazonMarktplatz = new ComboBox();
            this.comboBoxAmazonUser = new ComboBox();
            this.searchTextBoxIsbnEtc = new SearchTextBox();
            this.buttonRefresh = new Button();
            this.buttonClear = new Button();
            this.comboBoxAmazonAngebotsFilterStyle = new ComboBox();
            this.errorProvider = new ErrorProvider(this.components);
            this.cmbFehlerhafteAngebote = new ComboBox();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)this.errorProvider).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.comboBoxAmazonMarktplatz, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxAmazonUser, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.searchTextBoxIsbnEtc, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonRefresh, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonClear, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxAmazonAngebotsFilterStyle, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.cmbFehlerhafteAngebote, 3, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(876, 74);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // comboBoxAmazonMarktplatz
            // 
            this.comboBoxAmazonMarktplatz.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxAmazonMarktplatz.FormattingEnabled = true;
            this.comboBoxAmazonMarktplatz.Location = new System.Drawing.Point(3, 3);
            this.comboBoxAmazonMarktplatz.Name = "comboBoxAmazonMarktplatz";
            this.comboBoxAmazonMarktplatz.Size = new System.Drawing.Size(200, 21);
            this.comboBoxAmazonMarktplatz.TabIndex = 0;
            // 
            // comboBoxAmazonUser
            // 
            this.comboBoxAmazonUser.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxAmazonUser.FormattingEnabled = true;
            this.comboBoxAmazonUser.Location = new System.Drawing.Point(209, 3);
            this.comboBoxAmazonUser.Name = "comboBoxAmazonUser";
            this.comboBoxAmazonUser.Size = new System.Drawing.Size(200, 21);
            this.comboBoxAmazonUser.TabIndex = 1;
            // 
            // searchTextBoxIsbnEtc
            // 
            this.searchTextBoxIsbnEtc.CueText = "ASIN/ISBN/ArtNr/EAN/Name";
            this.searchTextBoxIsbnEtc.Location = new System.Drawing.Point(3, 30);
            this.searchTextBoxIsbnEtc.Name = "searchTextBoxIsbnEtc";
            this.searchTextBoxIsbnEtc.Size = new System.Drawing.Size(200, 20);
            this.searchTextBoxIsbnEtc.TabIndex = 4;
            this.searchTextBoxIsbnEtc.Search += new EventHandler<SearchEventArgs>(this.searchTextBoxIsbnEtc_Search);
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.BackColor = System.Drawing.SystemColors.Control;
            this.buttonRefresh.Image = Resources.refresh;
            this.buttonRefresh.Location = new System.Drawing.Point(827, 3);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(20, 21);
            this.buttonRefresh.TabIndex = 3;
            this.buttonRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new EventHandler(this.buttonRefresh_Click);
            // 
            // buttonClear
            // 
            this.buttonClear.BackColor = System.Drawing.SystemColors.Control;
            this.buttonClear.Image = (System.Drawing.Image)resources.GetObject("buttonClear.Image");
            this.buttonClear.Location = new System.Drawing.Point(853, 3);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(20, 21);
            this.buttonClear.TabIndex = 3;
            this.buttonClear.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new EventHandler(this.buttonClear_Click);
            // 
            // comboBoxAmazonAngebotsFilterStyle
            // 
            this.comboBoxAmazonAngebotsFilterStyle.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxAmazonAngebotsFilterStyle.FormattingEnabled = true;
            this.comboBoxAmazonAngebotsFilterStyle.Location = new System.Drawing.Point(415, 3);
            this.comboBoxAmazonAngebotsFilterStyle.Name = "comboBoxAmazonAngebotsFilterStyle";
            this.comboBoxAmazonAngebotsFilterStyle.Size = new System.Drawing.Size(200, 21);
            this.comboBoxAmazonAngebotsFilterStyle.TabIndex = 2;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // cmbFehlerhafteAngebote
            // 
            this.cmbFehlerhafteAngebote.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbFehlerhafteAngebote.FormattingEnabled = true;
            this.cmbFehlerhafteAngebote.Location = new System.Drawing.Point(621, 3);
            this.cmbFehlerhafteAngebote.Name = "cmbFehlerhafteAngebote";
            this.cmbFehlerhafteAngebote.Size = new System.Drawing.Size(200, 21);
            this.cmbFehlerhafteAngebote.TabIndex = 5;
            // 
            // AmazonAngebotsverwaltungFilterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "AmazonAngebotsverwaltungFilterControl";
            this.Size = new System.Drawing.Size(876, 74);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)this.errorProvider).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
