namespace melveFen.Forms.Marktplatzverwaltung.EbayZuAktualisierendeAngebotsListe.Forms
{
    using System;
    using System.ComponentModel;
    using System.Linq.Expressions;
    using System.Windows.Forms;
    using talteNor.Binding;
    using privaNix;
    using prireTec.BusinessLayer.Marktplatzverwaltung.EbayZuAktualisierendeAngeboteListe;
    using SearchEventArgs = privaNix.SearchEventArgs;

    [System.ComponentModel.ToolboxItem(false)]
    public class EbayZuAktualisierendeAngeboteFilterControl : cylatroUserControl, CYLATRO.Wawi.Contracts.ILocalizable
    {
        private ObjectBinder<EbayZuAktualisierendeAngeboteFilterControl, EbayZuAktualisierendeAngeboteFilter> _ObjectBinder;

        private System.ComponentModel.IContainer components = null;

        // Hinweis: Die folgende Prozedur ist für den Windows Form-Designer erforderlich.
        // Sie kann mit dem Windows Form-Designer modifiziert werden.  
        // Verwenden Sie nicht den Code-Editor zur Bearbeitung.

        private TableLayoutPanel tableLayoutPanel1;
        private Button buttonClear;
        private Button buttonRefresh;
        private ComboBox comboBoxMarktplaetze;
        private ComboBox comboBoxEbayUsers;
        private SearchTextBox searchTextBoxArtikelnummer;
        private SearchTextBox searchTextBoxAngebotstitel;
        private SearchTextBox searchTextBoxAngebotsnummer;
        private ErrorProvider errorProvider;
        private FlowLayoutPanel flowLayoutPanel1;


        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public EbayZuAktualisierendeAngeboteFilterControl()
        {
            this.InitializeComponent();
            this.InitializeBinders();
            this.InitializeBindings();
            this.InitializeLocalizations();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EbayZuAktualisierendeAngeboteFilter DataSource
        {
            get => this._ObjectBinder.DataSource;
            set
            {
                this.EbayMarktplaetze = value?.EbayMarktplaetze;
                this.EbayUsers = value?.EbayUsers;
                this._ObjectBinder.DataSource = value;
            }
        }

        private System.Collections.IEnumerable EbayMarktplaetze
        {
            get => (System.Collections.IEnumerable)this.comboBoxMarktplaetze.DataSource;
            set => this.comboBoxMarktplaetze.DataSource = value;
        }

        private System.Collections.IEnumerable EbayUsers
        {
            get => (System.Collections.IEnumerable)this.comboBoxEbayUsers.DataSource;
            set => this.comboBoxEbayUsers.DataSource = value;
        }

        private object EbayMarktplatz
        {
            get => this.comboBoxMarktplaetze.SelectedItem;
            set => this.comboBoxMarktplaetze.SelectedItem = value;
        }

        private object EbayUser
        {
            get => this.comboBoxEbayUsers.SelectedItem;
            set => this.comboBoxEbayUsers.SelectedItem = value;
        }

        private string Artikelnummer
        {
            get => this.searchTextBoxArtikelnummer.Text;
            set => this.searchTextBoxArtikelnummer.Text = value;
        }

        private string Angebotstitel
        {
            get => this.searchTextBoxAngebotstitel.Text;
            set => this.searchTextBoxAngebotstitel.Text = value;
        }

        private string Angebotsnummer
        {
            get => this.searchTextBoxAngebotsnummer.Text;
            set => this.searchTextBoxAngebotsnummer.Text = value;
        }

        private void InitializeBindings()
        {
            this._ObjectBinder.Bind<object>(filter => filter.EbayMarktplatzForBinding, control => control.EbayMarktplatz, this.comboBoxMarktplaetze);
            this._ObjectBinder.Bind<object>(filter => filter.EbayUserForBinding, control => control.EbayUser, this.comboBoxEbayUsers);
            this._ObjectBinder.Bind<string>(filter => filter.Artikelnummer, control => control.Artikelnummer, this.searchTextBoxArtikelnummer);
            this._ObjectBinder.Bind<string>(filter => filter.Angebotstitel, control => control.Angebotstitel, this.searchTextBoxAngebotstitel);
            this._ObjectBinder.Bind<string>(filter => filter.Angebotsnummer, control => control.Angebotsnummer, this.searchTextBoxAngebotsnummer);
        }

        private void InitializeBinders()
        {
            this._ObjectBinder = new ObjectBinder<EbayZuAktualisierendeAngeboteFilterControl, EbayZuAktualisierendeAngeboteFilter>(this, this.errorProvider);
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            DataSource?.ClearFilter();
            searchTextBoxAngebotsnummer.ClearSearchCache();
            searchTextBoxAngebotstitel.ClearSearchCache();
            searchTextBoxArtikelnummer.ClearSearchCache();
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            DataSource?.Refresh();
        }

        private void stbGeneric_Search(object sender, SearchEventArgs e)
        {
            DataSource?.Refresh();
        }

        /// <summary> 
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lokalisierte Hinweistexte der Suchfelder setzen
        /// </summary>
        public void InitializeLocalizations()
        {
            this.searchTextBoxArtikelnummer.CueText = Resources.MarktplatzEbayResources.EbayZuAktualisierendeAngebotsListeFilterControl_SearchTextBox_ArtikelnummerHan;
            this.searchTextBoxAngebotstitel.CueText = Resources.MarktplatzEbayResources.EbayZuAktualisierendeAngebotsListeFilterControl_SearchTextBox_Angebotstitel;
            this.searchTextBoxAngebotsnummer.CueText = Resources.MarktplatzEbayResources.EbayZuAktualisierendeAngebotsListeFilterControl_SearchTextBox_Angebotsnummer;
        }

        #region Vom Komponenten-Designer generierter Code

        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(EbayZuAktualisierendeAngeboteFilterControl));
            tableLayoutPanel1 = new TableLayoutPanel();
            comboBoxMarktplaetze = new ComboBox();
            comboBoxEbayUsers = new ComboBox();
            searchTextBoxArtikelnummer = new SearchTextBox();
            searchTextBoxAngebotstitel = new SearchTextBox();
            searchTextBoxAngebotsnummer = new SearchTextBox();
            flowLayoutPanel1 = new FlowLayoutPanel();
            buttonRefresh = new Button();
            buttonClear = new Button();
            errorProvider = new ErrorProvider(components);
            tableLayoutPanel1.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)errorProvider).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.ColumnCount = 4;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.Controls.Add(comboBoxMarktplaetze, 0, 0);
            tableLayoutPanel1.Controls.Add(comboBoxEbayUsers, 1, 0);
            tableLayoutPanel1.Controls.Add(searchTextBoxArtikelnummer, 1, 1);
            tableLayoutPanel1.Controls.Add(searchTextBoxAngebotstitel, 0, 1);
            tableLayoutPanel1.Controls.Add(searchTextBoxAngebotsnummer, 2, 1);
            tableLayoutPanel1.Controls.Add(flowLayoutPanel1, 2, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new System.Drawing.Size(710, 115);
            tableLayoutPanel1.TabIndex = 0;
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
            // searchTextBoxArtikelnummer
            // 
            searchTextBoxArtikelnummer.CueText = "Artikelnummer";
            searchTextBoxArtikelnummer.Location = new System.Drawing.Point(189, 30);
            searchTextBoxArtikelnummer.Name = "searchTextBoxArtikelnummer";
            searchTextBoxArtikelnummer.Size = new System.Drawing.Size(180, 20);
            searchTextBoxArtikelnummer.TabIndex = 4;
            searchTextBoxArtikelnummer.Search += stbGeneric_Search;
            // 
            // searchTextBoxAngebotstitel
            // 
            searchTextBoxAngebotstitel.CueText = "Angebotstitel";
            searchTextBoxAngebotstitel.Location = new System.Drawing.Point(3, 30);
            searchTextBoxAngebotstitel.Name = "searchTextBoxAngebotstitel";
            searchTextBoxAngebotstitel.Size = new System.Drawing.Size(180, 20);
            searchTextBoxAngebotstitel.TabIndex = 3;
            searchTextBoxAngebotstitel.Search += stbGeneric_Search;
            // 
            // searchTextBoxAngebotsnummer
            // 
            searchTextBoxAngebotsnummer.CueText = "Angebotsnummer";
            searchTextBoxAngebotsnummer.Location = new System.Drawing.Point(375, 30);
            searchTextBoxAngebotsnummer.Name = "searchTextBoxAngebotsnummer";
            searchTextBoxAngebotsnummer.Size = new System.Drawing.Size(180, 20);
            searchTextBoxAngebotsnummer.TabIndex = 5;
            searchTextBoxAngebotsnummer.Search += stbGeneric_Search;
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.AutoSize = true;
            flowLayoutPanel1.Controls.Add(buttonRefresh);
            flowLayoutPanel1.Controls.Add(buttonClear);
            flowLayoutPanel1.Dock = DockStyle.Fill;
            flowLayoutPanel1.Location = new System.Drawing.Point(372, 0);
            flowLayoutPanel1.Margin = new Padding(0);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new System.Drawing.Size(186, 27);
            flowLayoutPanel1.TabIndex = 6;
            // 
            // buttonRefresh
            // 
            buttonRefresh.BackColor = System.Drawing.SystemColors.Control;
            buttonRefresh.Image = Properties.Resources.refresh;
            buttonRefresh.Location = new System.Drawing.Point(3, 3);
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
            buttonClear.Location = new System.Drawing.Point(29, 3);
            buttonClear.Name = "buttonClear";
            buttonClear.Size = new System.Drawing.Size(20, 21);
            buttonClear.TabIndex = 2;
            buttonClear.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            buttonClear.UseVisualStyleBackColor = true;
            buttonClear.Click += buttonClear_Click;
            // 
            // errorProvider
            // 
            errorProvider.ContainerControl = this;
            // 
            // EbayZuAktualisierendeAngeboteFilterControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            Controls.Add(tableLayoutPanel1);
            Name = "EbayZuAktualisierendeAngebotsListeFilterControl";
            Size = new System.Drawing.Size(710, 115);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            flowLayoutPanel1.ResumeLayout(false);
            ((ISupportInitialize)errorProvider).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
