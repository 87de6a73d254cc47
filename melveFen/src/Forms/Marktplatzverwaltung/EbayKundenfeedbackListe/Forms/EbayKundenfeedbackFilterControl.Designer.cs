namespace melveFen.Forms.Marktplatzverwaltung.EbayKundenfeedbackListe.Forms
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using global::melveFen.Properties;
    using global::talteNor.Binding;
    using global::privaNix;
    using global::CYLATRO.Wawi.Contracts;
    using global::prireTec.BusinessLayer.Marktplatzverwaltung.EbayKundenfeedbackListe;
    using global::prireTec.DbaLayer.Marktplatzverwaltung.Repository.Enums;

    [ToolboxItem(false)]
    public class EbayKundenfeedbackFilterControl : cylatroUserControl, ILocalizable
    {
        private IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private Button buttonClear;
        private Button buttonRefresh;
        private ComboBox comboBoxMarktplaetze;
        private ComboBox comboBoxEbayUsers;
        private ComboBox comboBoxKundenBewertung;
        private SearchTextBox searchTextBoxArtikelnummer;
        private SearchTextBox searchTextBoxAngebotstitel;
        private SearchTextBox searchTextBoxAngebotsnummer;
        private ErrorProvider errorProvider;

        public EbayKundenfeedbackFilterControl()
        {
            InitializeComponent();
            InitializeBinders();
            InitializeBindings();
            InitializeLocalizations();
        }

        #region Properties

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EbayKundenfeedbackFilter DataSource
        {
            get => _ObjectBinder.DataSource;
            set
            {
                EbayMarktplaetze = value?.EbayMarktplaetze;
                EbayUsers = value?.EbayUsers;
                KundenfeedbackBewertungList = value?.KundenfeedbackBewertungList;
                _ObjectBinder.DataSource = value;
            }
        }

        #endregion

        #region Binder

        private ComboBoxEnumBinder<KundenfeedbackBewertung> _comboBoxEnumBinderKundenfeedbackBewertung;

        #endregion

        #region WPF-Bindings

        private ObjectBinder<EbayKundenfeedbackFilterControl, EbayKundenfeedbackFilter> _ObjectBinder;

        private System.Collections.IEnumerable EbayMarktplaetze
        {
            get => (System.Collections.IEnumerable)comboBoxMarktplaetze.DataSource;
            set => comboBoxMarktplaetze.DataSource = value;
        }

        private System.Collections.IEnumerable EbayUsers
        {
            get => (System.Collections.IEnumerable)comboBoxEbayUsers.DataSource;
            set => comboBoxEbayUsers.DataSource = value;
        }

        private System.Collections.IEnumerable KundenfeedbackBewertungList
        {
            get => (System.Collections.IEnumerable)comboBoxKundenBewertung.DataSource;
            set => comboBoxKundenBewertung.DataSource = value;
        }

        private object EbayMarktplatz
        {
            get => comboBoxMarktplaetze.SelectedItem;
            set => comboBoxMarktplaetze.SelectedItem = value;
        }

        private object EbayUser
        {
            get => comboBoxEbayUsers.SelectedItem;
            set => comboBoxEbayUsers.SelectedItem = value;
        }

        private KundenfeedbackBewertung KundenfeedbackBewertung
        {
            get => _comboBoxEnumBinderKundenfeedbackBewertung.Value;
            set => _comboBoxEnumBinderKundenfeedbackBewertung.Value = value;
        }

        private string Artikelnummer
        {
            get => searchTextBoxArtikelnummer.Text;
            set => searchTextBoxArtikelnummer.Text = value;
        }

        private string Angebotstitel
        {
            get => searchTextBoxAngebotstitel.Text;
            set => searchTextBoxAngebotstitel.Text = value;
        }

        private string Angebotsnummer
        {
            get => searchTextBoxAngebotsnummer.Text;
            set => searchTextBoxAngebotsnummer.Text = value;
        }

        private void InitializeBindings()
        {
            _ObjectBinder.Bind(filter => filter.EbayMarktplatzForBinding,
                control => control.EbayMarktplatz,
                comboBoxMarktplaetze);
            _ObjectBinder.Bind(filter => filter.EbayUserForBinding,
                control => control.EbayUser,
                comboBoxEbayUsers);
            _ObjectBinder.Bind(filter => filter.Artikelnummer,
                control => control.Artikelnummer,
                searchTextBoxArtikelnummer);
            _ObjectBinder.Bind(filter => filter.Angebotstitel,
                control => control.Angebotstitel,
                searchTextBoxAngebotstitel);
            _ObjectBinder.Bind(filter => filter.KundenfeedbackBewertung,
                control => control.KundenfeedbackBewertung,
                comboBoxKundenBewertung);
            _ObjectBinder.Bind(filter => filter.Angebotsnummer,
                control => control.Angebotsnummer,
                searchTextBoxAngebotsnummer);
        }

        private void InitializeBinders()
        {
            _ObjectBinder = new ObjectBinder<EbayKundenfeedbackFilterControl, EbayKundenfeedbackFilter>(this, errorProvider);
            _comboBoxEnumBinderKundenfeedbackBewertung = new ComboBoxEnumBinder<KundenfeedbackBewertung>(comboBoxKundenBewertung);
        }

        #endregion

        #region EventHandler

        private void buttonClear_Click(object sender, System.EventArgs e)
        {
            DataSource?.ClearFilter();
            searchTextBoxAngebotsnummer.ClearSearchCache();
            searchTextBoxAngebotstitel.ClearSearchCache();
            searchTextBoxArtikelnummer.ClearSearchCache();
        }

        private void buttonRefresh_Click(object sender, System.EventArgs e)
        {
            DataSource.Refresh();
        }

        private void stbGeneric_Search(object sender, SearchEventArgs e)
        {
            DataSource.Refresh();
        }

        #endregion

        #region Localization

        public void InitializeLocalizations()
        {
            searchTextBoxArtikelnummer.CueText = global::melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzEbayResources.EbayZuAktualisierendeAngeboteViewmodel_ListViewColumn_Artikelnummer;
            searchTextBoxAngebotstitel.CueText = global::melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzEbayResources.EbayZuAktualisierendeAngebotsListeFilterControl_SearchTextBox_Angebotstitel;
            searchTextBoxAngebotsnummer.CueText = global::melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzEbayResources.EbayZuAktualisierendeAngebotsListeFilterControl_SearchTextBox_Angebotsnummer;
        }

        #endregion

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EbayKundenfeedbackFilterControl));
            tableLayoutPanel1 = new TableLayoutPanel();
            buttonRefresh = new System.Windows.Forms.Button();
            buttonClear = new System.Windows.Forms.Button();
            comboBoxMarktplaetze = new ComboBox();
            comboBoxEbayUsers = new ComboBox();
            comboBoxKundenBewertung = new ComboBox();
            searchTextBoxArtikelnummer = new SearchTextBox();
            searchTextBoxAngebotstitel = new SearchTextBox();
            searchTextBoxAngebotsnummer = new SearchTextBox();
            errorProvider = new ErrorProvider(components);
            tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)errorProvider).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.ColumnCount = 5;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(buttonRefresh, 3, 0);
            tableLayoutPanel1.Controls.Add(buttonClear, 4, 0);
            tableLayoutPanel1.Controls.Add(comboBoxMarktplaetze, 0, 0);
            tableLayoutPanel1.Controls.Add(comboBoxEbayUsers, 1, 0);
            tableLayoutPanel1.Controls.Add(comboBoxKundenBewertung, 2, 0);
            tableLayoutPanel1.Controls.Add(searchTextBoxArtikelnummer, 1, 1);
            tableLayoutPanel1.Controls.Add(searchTextBoxAngebotstitel, 0, 1);
            tableLayoutPanel1.Controls.Add(searchTextBoxAngebotsnummer, 2, 1);
            tableLayoutPanel1.Dock = DockStyle.Top;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new System.Drawing.Size(744, 58);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // buttonRefresh
            // 
            buttonRefresh.BackColor = System.Drawing.SystemColors.Control;
            buttonRefresh.Image = Resources.refresh;
            buttonRefresh.Location = new System.Drawing.Point(561, 3);
            buttonRefresh.Name = "buttonRefresh";
            buttonRefresh.Size = new System.Drawing.Size(20, 21);
            buttonRefresh.TabIndex = 3;
            buttonRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            buttonRefresh.UseVisualStyleBackColor = true;
            buttonRefresh.Click += buttonRefresh_Click;
            // 
            // buttonClear
            // 
            buttonClear.BackColor = System.Drawing.SystemColors.Control;
            buttonClear.Image = (System.Drawing.Image)resources.GetObject("buttonClear.Image");
            buttonClear.Location = new System.Drawing.Point(587, 3);
            buttonClear.Name = "buttonClear";
            buttonClear.Size = new System.Drawing.Size(20, 21);
            buttonClear.TabIndex = 3;
            buttonClear.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            buttonClear.UseVisualStyleBackColor = true;
            buttonClear.Click += buttonClear_Click;
            // 
            // comboBoxMarktplaetze
            // 
            comboBoxMarktplaetze.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxMarktplaetze.FormattingEnabled = true;
            comboBoxMarktplaetze.Location = new System.Drawing.Point(3, 3);
            comboBoxMarktplaetze.Name = "comboBoxMarktplaetze";
            comboBoxMarktplaetze.Size = new System.Drawing.Size(180, 21);
            comboBoxMarktplaetze.TabIndex = 0;
            // 
            // comboBoxEbayUsers
            // 
            comboBoxEbayUsers.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxEbayUsers.FormattingEnabled = true;
            comboBoxEbayUsers.Location = new System.Drawing.Point(189, 3);
            comboBoxEbayUsers.Name = "comboBoxEbayUsers";
            comboBoxEbayUsers.Size = new System.Drawing.Size(180, 21);
            comboBoxEbayUsers.TabIndex = 1;
            // 
            // comboBoxKundenBewertung
            // 
            comboBoxKundenBewertung.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxKundenBewertung.FormattingEnabled = true;
            comboBoxKundenBewertung.Location = new System.Drawing.Point(375, 3);
            comboBoxKundenBewertung.Name = "comboBoxKundenBewertung";
            comboBoxKundenBewertung.Size = new System.Drawing.Size(180, 21);
            comboBoxKundenBewertung.TabIndex = 2;
            // 
            // searchTextBoxArtikelnummer
            // 
            searchTextBoxArtikelnummer.CueText = "Artikelnummer";
            searchTextBoxArtikelnummer.Location = new System.Drawing.Point(189, 30);
            searchTextBoxArtikelnummer.Name = "searchTextBoxArtikelnummer";
            searchTextBoxArtikelnummer.Size = new System.Drawing.Size(180, 20);
            searchTextBoxArtikelnummer.TabIndex = 5;
            searchTextBoxArtikelnummer.Search += stbGeneric_Search;
            // 
            // searchTextBoxAngebotstitel
            // 
            searchTextBoxAngebotstitel.CueText = "Angebotstitel";
            searchTextBoxAngebotstitel.Location = new System.Drawing.Point(3, 30);
            searchTextBoxAngebotstitel.Name = "searchTextBoxAngebotstitel";
            searchTextBoxAngebotstitel.Size = new System.Drawing.Size(180, 20);
            searchTextBoxAngebotstitel.TabIndex = 4;
            searchTextBoxAngebotstitel.Search += stbGeneric_Search;
            // 
            // searchTextBoxAngebotsnummer
            // 
            searchTextBoxAngebotsnummer.CueText = "Angebotsnummer";
            searchTextBoxAngebotsnummer.Location = new System.Drawing.Point(375, 30);
            searchTextBoxAngebotsnummer.Name = "searchTextBoxAngebotsnummer";
            searchTextBoxAngebotsnummer.Size = new System.Drawing.Size(180, 20);
            searchTextBoxAngebotsnummer.TabIndex = 6;
            searchTextBoxAngebotsnummer.Search += stbGeneric_Search;
            // 
            // errorProvider
            // 
            errorProvider.ContainerControl = this;
            // 
            // EbayKundenfeedbackListeFilterControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            Controls.Add(tableLayoutPanel1);
            Name = "EbayKundenfeedbackListeFilterControl";
            Size = new System.Drawing.Size(744, 58);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)errorProvider).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
