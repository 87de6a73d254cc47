/*
 * A filter bar for a list of customer feedback entries: three drop-downs and three search boxes
 * are kept in step with an EbayKundenfeedbackFilter through a RestrictiveObjectBinder, and a clear
 * button resets that filter. The constructor has a fixed order: InitializeComponent creates the
 * controls, InitializeBinding wraps them in binders, and InitializeBuchungListeFilter registers
 * each filter property against a private control property. Assigning DataSource fills the combo
 * item lists from the filter before the binder receives it.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using JetBrains.Annotations;
using talteNor.Binding;
using melveFen.Forms.Binder;
using privaNix;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayGeneral;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayKundenfeedbackListe;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository.Enums;
using System.ComponentModel;

namespace melveFen.Forms.Marktplatzverwaltung.EbayKundenfeedbackListe.Forms
{
    public class EbayKundenfeedbackListeFilterControl : cylatroUserControl
    {
        /// <summary>
        /// Wraps the rating combo, so the KundenfeedbackBewertung property reads and writes an enum
        /// value through it rather than through SelectedItem.
        /// </summary>
        private ComboBoxEnumBinder<KundenfeedbackBewertung> _KundenfeedbackBewertungCombo;

        /// <summary>
        /// Created with errorProvider1, which InitializeComponent must have built first.
        /// </summary>
        private RestrictiveObjectBinder<EbayKundenfeedbackListeFilterControl, EbayKundenfeedbackFilter> _EbayKundenfeedbackFilterBinder;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Button btnClear;
        private ComboBox comboEbayMarktplatz;
        private ComboBox comboEbayUser;
        private ComboBox comboKundenfeedbackBewertung;
        private SearchTextBox txtArtikelnummer;
        private SearchTextBox txtAngebotstitel;
        private SearchTextBox txtAngebotsnummer;
        private ErrorProvider errorProvider1;

        public EbayKundenfeedbackListeFilterControl()
        {
            InitializeComponent();
            InitializeBinding();
            InitializeBuchungListeFilter();
        }

        /// <summary>
        /// Reading returns the binder's current filter, which is null until a filter is assigned.
        /// </summary>
        public EbayKundenfeedbackFilter DataSource
        {
            get => this._EbayKundenfeedbackFilterBinder.DataSource;

            set
            {
                // The item lists come from the filter itself and are set before the binder gets
                // the filter, so the combos already hold their items. A null value sets all three
                // lists to null.
                EbayMarktplaetze = value?.EbayMarktplaetze;
                EbayUsers = value?.EbayUsers;
                KundenfeedbackBewertungList = value?.KundenfeedbackBewertungList;
                this._EbayKundenfeedbackFilterBinder.DataSource = value;
            }
        }

        private IEnumerable EbayMarktplaetze
        {
            get => (IEnumerable)this.comboEbayMarktplatz.DataSource;
            set => this.comboEbayMarktplatz.DataSource = value;
        }

        private IEnumerable EbayUsers
        {
            get => (IEnumerable)this.comboEbayUser.DataSource;
            set => this.comboEbayUser.DataSource = value;
        }

        private IEnumerable KundenfeedbackBewertungList
        {
            get => (IEnumerable)this.comboKundenfeedbackBewertung.DataSource;

            set => this.comboKundenfeedbackBewertung.DataSource = value;
        }

        /// <summary>
        /// Returns null while nothing is selected.
        /// </summary>
        private object EbayMarktplatz
        {
            get => this.comboEbayMarktplatz.SelectedItem;
            set => this.comboEbayMarktplatz.SelectedItem = value;

        }

        private object EbayUser
        {
            get => this.comboEbayUser.SelectedItem;
            set => this.comboEbayUser.SelectedItem = value;
        }

        private KundenfeedbackBewertung KundenfeedbackBewertung
        {
            get => this._KundenfeedbackBewertungCombo.Value;
            set => this._KundenfeedbackBewertungCombo.Value = value;
        }

        [CanBeNull]
        private string Artikelnummer
        {
            get => this.txtArtikelnummer.Text;
            set => this.txtArtikelnummer.Text = value;
        }

        [CanBeNull]
        private string Angebotstitel
        {
            get => this.txtAngebotstitel.Text;
            set => this.txtAngebotstitel.Text = value;
        }

        [CanBeNull]
        private string Angebotsnummer
        {
            get => this.txtAngebotsnummer.Text;
            set => this.txtAngebotsnummer.Text = value;
        }

        /// <summary>
        /// Needs the controls and errorProvider1 from InitializeComponent, so it must run after it.
        /// </summary>
        private void InitializeBinding()
        {
            this._EbayKundenfeedbackFilterBinder =
                new RestrictiveObjectBinder<EbayKundenfeedbackListeFilterControl, EbayKundenfeedbackFilter>(this,
                    this.errorProvider1);

            this._KundenfeedbackBewertungCombo = new ComboBoxEnumBinder<KundenfeedbackBewertung>(this.comboKundenfeedbackBewertung);
        }

        /// <summary>
        /// Each call pairs a filter property with the matching private property of this control;
        /// the marketplace and user combos use the filter's ...ForBinding properties.
        /// </summary>
        private void InitializeBuchungListeFilter()
        {
            this._EbayKundenfeedbackFilterBinder.Bind(f => f.EbayMarktplatzForBinding, c => c.EbayMarktplatz,
                this.comboEbayMarktplatz);
            this._EbayKundenfeedbackFilterBinder.Bind(f => f.EbayUserForBinding, c => c.EbayUser, this.comboEbayUser);
            this._EbayKundenfeedbackFilterBinder.Bind(f => f.Artikelnummer, c => c.Artikelnummer, this.txtArtikelnummer);
            this._EbayKundenfeedbackFilterBinder.Bind(f => f.Angebotstitel, c => c.Angebotstitel, this.txtAngebotstitel);
            this._EbayKundenfeedbackFilterBinder.Bind(f => f.KundenfeedbackBewertung, c => c.KundenfeedbackBewertung,
                this.comboKundenfeedbackBewertung);
            this._EbayKundenfeedbackFilterBinder.Bind(f => f.Angebotsnummer, c => c.Angebotsnummer, this.txtAngebotsnummer);
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // DataSource stays null until a filter is assigned, so a click before that does
            // nothing. Clear acts only on the filter object, so the controls change only through
            // the binder.
            if (this.DataSource != null)
            {
                this.DataSource.Clear();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns errorProvider1, so disposing it also releases that provider.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Row 0 holds the marketplace, user and rating combos in columns 0 to 2 with the clear
        /// button in column 3. Row 1 holds title, article number and offer number in columns 0 to
        /// 2, and column 4 takes the remaining width.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EbayKundenfeedbackListeFilterControl));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.btnClear = new Button();
            this.comboEbayMarktplatz = new ComboBox();
            this.comboEbayUser = new ComboBox();
            this.comboKundenfeedbackBewertung = new ComboBox();
            this.txtArtikelnummer = new SearchTextBox();
            this.txtAngebotstitel = new SearchTextBox();
            this.txtAngebotsnummer = new SearchTextBox();
            this.errorProvider1 = new ErrorProvider(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)this.errorProvider1).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.btnClear, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboEbayMarktplatz, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboEbayUser, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboKundenfeedbackBewertung, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtArtikelnummer, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtAngebotstitel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtAngebotsnummer, 2, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Margin = new Padding(4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(992, 71);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // btnClear
            // 
            this.btnClear.BackColor = SystemColors.Control;
            this.btnClear.Image = (Image)resources.GetObject("btnClear.Image");
            this.btnClear.Location = new Point(745, 4);
            this.btnClear.Margin = new Padding(4);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(27, 26);
            this.btnClear.TabIndex = 3;
            this.btnClear.TextAlign = ContentAlignment.MiddleRight;
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            // 
            // comboEbayMarktplatz
            // 
            this.comboEbayMarktplatz.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboEbayMarktplatz.FormattingEnabled = true;
            this.comboEbayMarktplatz.Location = new Point(4, 4);
            this.comboEbayMarktplatz.Margin = new Padding(4);
            this.comboEbayMarktplatz.Name = "comboEbayMarktplatz";
            this.comboEbayMarktplatz.Size = new Size(239, 24);
            this.comboEbayMarktplatz.TabIndex = 0;
            // 
            // comboEbayUser
            // 
            this.comboEbayUser.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboEbayUser.FormattingEnabled = true;
            this.comboEbayUser.Location = new Point(251, 4);
            this.comboEbayUser.Margin = new Padding(4);
            this.comboEbayUser.Name = "comboEbayUser";
            this.comboEbayUser.Size = new Size(239, 24);
            this.comboEbayUser.TabIndex = 1;
            // 
            // comboKundenfeedbackBewertung
            // 
            this.comboKundenfeedbackBewertung.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboKundenfeedbackBewertung.FormattingEnabled = true;
            this.comboKundenfeedbackBewertung.Location = new Point(498, 4);
            this.comboKundenfeedbackBewertung.Margin = new Padding(4);
            this.comboKundenfeedbackBewertung.Name = "comboKundenfeedbackBewertung";
            this.comboKundenfeedbackBewertung.Size = new Size(239, 24);
            this.comboKundenfeedbackBewertung.TabIndex = 2;
            // 
            // txtArtikelnummer
            // 
            this.txtArtikelnummer.CueText = "";
            this.txtArtikelnummer.Location = new Point(251, 38);
            this.txtArtikelnummer.Margin = new Padding(4);
            this.txtArtikelnummer.Name = "txtArtikelnummer";
            this.txtArtikelnummer.Size = new Size(239, 22);
            this.txtArtikelnummer.TabIndex = 5;
            // 
            // txtAngebotstitel
            // 
            this.txtAngebotstitel.CueText = "";
            this.txtAngebotstitel.Location = new Point(4, 38);
            this.txtAngebotstitel.Margin = new Padding(4);
            this.txtAngebotstitel.Name = "txtAngebotstitel";
            this.txtAngebotstitel.Size = new Size(239, 22);
            this.txtAngebotstitel.TabIndex = 4;
            // 
            // txtAngebotsnummer
            // 
            this.txtAngebotsnummer.CueText = "";
            this.txtAngebotsnummer.Location = new Point(498, 38);
            this.txtAngebotsnummer.Margin = new Padding(4);
            this.txtAngebotsnummer.Name = "txtAngebotsnummer";
            this.txtAngebotsnummer.Size = new Size(239, 22);
            this.txtAngebotsnummer.TabIndex = 6;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // EbayKundenfeedbackListeFilterControl
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new Padding(4);
            this.Name = "EbayKundenfeedbackListeFilterControl";
            this.Size = new Size(992, 71);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)this.errorProvider1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
