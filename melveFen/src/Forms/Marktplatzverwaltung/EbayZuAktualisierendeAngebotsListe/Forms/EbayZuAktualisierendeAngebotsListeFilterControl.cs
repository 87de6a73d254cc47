/*
 * A WinForms user control that edits a filter object for a list of offers. Two drop-down lists
 * choose a marketplace and a user, and three search boxes take an article number, a title and an
 * offer number. A binder connects each widget, through a private property, to a matching filter
 * property. Setting DataSource fills both lists from the filter and then hands the filter to the
 * binder. The layout serialization interface returns the control itself as handler, and its save
 * and restore methods do nothing.
 */
#region

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using privaNix;
using melveFen.Forms.Binder;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayZuAktualisierendeAngeboteListe;
using lanvaFen.Serialization.Handler;
using lanvaFen.Serialization.Registry;
using JetBrains.Annotations;

#endregion

namespace melveFen.Forms.Marktplatzverwaltung.EbayZuAktualisierendeAngebotsListe.Forms
{
    public class EbayZuAktualisierendeAngebotsListeFilterControl : cylatroUserControl,
        ILayoutSerializable, ILayoutSerializationHandler
    {
        #region Fields

        /// <summary>
        /// Created in InitializeComponentBinder with this control and errorProvider, so the binder
        /// can show problems next to the bound widgets.
        /// </summary>
        private RestrictiveObjectBinder<EbayZuAktualisierendeAngebotsListeFilterControl, EbayZuAktualisierendeAngeboteFilter> _binder;
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel;
        private Button btnClear;
        private ComboBox cbEbayMarktplatz;
        private ComboBox cbEbayUser;
        private SearchTextBox txtArtikelnummer;
        private SearchTextBox txtAngebotstitel;
        private SearchTextBox txtAngebotsnummer;
        private ErrorProvider errorProvider;

        #endregion

        #region Constructors

        public EbayZuAktualisierendeAngebotsListeFilterControl()
        {
            InitializeComponent();
            // The order matters: InitializeComponent must first create errorProvider and the
            // widgets, the binder needs errorProvider, and the bindings need the binder.
            InitializeComponentBinder();
            InitializeComponentBindings();
        }

        #endregion

        #region Properties

        public EbayZuAktualisierendeAngeboteFilter DataSource
        {
            get => _binder.DataSource;
            set
            {
                // The lists are filled before the binder receives the filter, so the filter's
                // selected values are applied to lists that already hold their items. A null
                // filter empties both lists through the null-conditional access.
                EbayMarktplaetze = value?.EbayMarktplaetze;
                EbayUsers        = value?.EbayUsers;
                _binder.DataSource = value;
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// These private properties exist so the binder's lambda expressions can point at the
        /// widgets' values.
        /// </summary>
        private System.Collections.IEnumerable EbayMarktplaetze
        {
            get => (System.Collections.IEnumerable)cbEbayMarktplatz.DataSource;
            set => cbEbayMarktplatz.DataSource = value;
        }

        private System.Collections.IEnumerable EbayUsers
        {
            get => (System.Collections.IEnumerable)cbEbayUser.DataSource;
            set => cbEbayUser.DataSource = value;
        }

        private object EbayMarktplatz
        {
            get => cbEbayMarktplatz.SelectedItem;
            set => cbEbayMarktplatz.SelectedItem = value;
        }

        private object EbayUser
        {
            get => cbEbayUser.SelectedItem;
            set => cbEbayUser.SelectedItem = value;
        }

        /// <summary>
        /// The text properties pass the box text straight through and are annotated as possibly
        /// null.
        /// </summary>
        [CanBeNull]
        private string Artikelnummer
        {
            get => txtArtikelnummer.Text;
            set => txtArtikelnummer.Text = value;
        }

        [CanBeNull]
        private string Angebotstitel
        {
            get => txtAngebotstitel.Text;
            set => txtAngebotstitel.Text = value;
        }

        [CanBeNull]
        private string Angebotsnummer
        {
            get => txtAngebotsnummer.Text;
            set => txtAngebotsnummer.Text = value;
        }

        #endregion

        #region ILayoutSerializable

        /// <summary>
        /// The control acts as its own handler. Serialize and Deserialize are empty, so no layout
        /// state is written or read.
        /// </summary>
        public ILayoutSerializationHandler GetLayoutSerializationHandler(ILayoutSerializationHandlerRegistry registry)
        {
            return this;
        }

        public void Serialize(LayoutSerializationData layoutSerializationData, string prefix)
        {
        }

        public void Deserialize(LayoutSerializationData layoutSerializationData, string prefix)
        {
        }

        #endregion

        #region Helper

        private void InitializeComponentBindings()
        {
            // Each call links a filter property, a control property and the widget that shows it.
            // The combos bind as object, the search boxes as string.
            _binder.Bind<object>(filter => filter.EbayMarktplatzForBinding, control => control.EbayMarktplatz, cbEbayMarktplatz);
            _binder.Bind<object>(filter => filter.EbayUserForBinding, control => control.EbayUser, cbEbayUser);
            _binder.Bind<string>(filter => filter.Artikelnummer, control => control.Artikelnummer, txtArtikelnummer);
            _binder.Bind<string>(filter => filter.Angebotstitel, control => control.Angebotstitel, txtAngebotstitel);
            _binder.Bind<string>(filter => filter.Angebotsnummer, control => control.Angebotsnummer, txtAngebotsnummer);
        }

        private void InitializeComponentBinder()
        {
            _binder = new RestrictiveObjectBinder<EbayZuAktualisierendeAngebotsListeFilterControl, EbayZuAktualisierendeAngeboteFilter>(this,
                errorProvider);
        }

        #endregion

        #region EventHandler

        private void btnClear_Click(object sender, System.EventArgs e)
        {
            // The click only acts when a filter is set and leaves the clearing to the filter
            // itself.
            if (DataSource != null)
                DataSource.Clear();
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            // components owns errorProvider, because it was passed to the ErrorProvider
            // constructor.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Row 0 holds the marketplace, the user and the clear button. Row 1 holds the title, the
        /// article number and the offer number. Tab indexes 0 to 5 run left to right across row 0,
        /// then across row 1.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EbayZuAktualisierendeAngebotsListeFilterControl));
            tableLayoutPanel = new TableLayoutPanel();
            cbEbayMarktplatz = new ComboBox();
            cbEbayUser = new ComboBox();
            txtArtikelnummer = new SearchTextBox();
            txtAngebotstitel = new SearchTextBox();
            txtAngebotsnummer = new SearchTextBox();
            btnClear = new Button();
            errorProvider = new ErrorProvider(components);
            tableLayoutPanel.SuspendLayout();
            ((ISupportInitialize)errorProvider).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            tableLayoutPanel.AutoSize = true;
            tableLayoutPanel.ColumnCount = 4;
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tableLayoutPanel.Controls.Add(cbEbayMarktplatz, 0, 0);
            tableLayoutPanel.Controls.Add(cbEbayUser, 1, 0);
            tableLayoutPanel.Controls.Add(txtArtikelnummer, 1, 1);
            tableLayoutPanel.Controls.Add(txtAngebotstitel, 0, 1);
            tableLayoutPanel.Controls.Add(txtAngebotsnummer, 2, 1);
            tableLayoutPanel.Controls.Add(btnClear, 2, 0);
            tableLayoutPanel.Dock = DockStyle.Fill;
            tableLayoutPanel.Location = new Point(0, 0);
            tableLayoutPanel.Name = "tableLayoutPanel";
            tableLayoutPanel.RowCount = 3;
            tableLayoutPanel.RowStyles.Add(new RowStyle());
            tableLayoutPanel.RowStyles.Add(new RowStyle());
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel.Size = new Size(558, 53);
            tableLayoutPanel.TabIndex = 0;
            // 
            // cbEbayMarktplatz
            // 
            cbEbayMarktplatz.DropDownStyle = ComboBoxStyle.DropDownList;
            cbEbayMarktplatz.FormattingEnabled = true;
            cbEbayMarktplatz.Location = new Point(3, 3);
            cbEbayMarktplatz.Name = "cbEbayMarktplatz";
            cbEbayMarktplatz.Size = new Size(180, 21);
            cbEbayMarktplatz.TabIndex = 0;
            // 
            // cbEbayUser
            // 
            cbEbayUser.DropDownStyle = ComboBoxStyle.DropDownList;
            cbEbayUser.FormattingEnabled = true;
            cbEbayUser.Location = new Point(189, 3);
            cbEbayUser.Name = "cbEbayUser";
            cbEbayUser.Size = new Size(180, 21);
            cbEbayUser.TabIndex = 1;
            // 
            // txtArtikelnummer
            // 
            txtArtikelnummer.CueText = "";
            txtArtikelnummer.Location = new Point(189, 30);
            txtArtikelnummer.Name = "txtArtikelnummer";
            txtArtikelnummer.Size = new Size(180, 20);
            txtArtikelnummer.TabIndex = 4;
            // 
            // txtAngebotstitel
            // 
            txtAngebotstitel.CueText = "";
            txtAngebotstitel.Location = new Point(3, 30);
            txtAngebotstitel.Name = "txtAngebotstitel";
            txtAngebotstitel.Size = new Size(180, 20);
            txtAngebotstitel.TabIndex = 3;
            // 
            // txtAngebotsnummer
            // 
            txtAngebotsnummer.CueText = "";
            txtAngebotsnummer.Location = new Point(375, 30);
            txtAngebotsnummer.Name = "txtAngebotsnummer";
            txtAngebotsnummer.Size = new Size(180, 20);
            txtAngebotsnummer.TabIndex = 5;
            // 
            // btnClear
            // 
            btnClear.BackColor = SystemColors.Control;
            btnClear.Image = (Image)resources.GetObject("btnClear.Image");
            btnClear.Location = new Point(375, 3);
            btnClear.Name = "btnClear";
            btnClear.Size = new Size(20, 21);
            btnClear.TabIndex = 2;
            btnClear.TextAlign = ContentAlignment.MiddleRight;
            btnClear.UseVisualStyleBackColor = true;
            btnClear.Click += btnClear_Click;
            // 
            // errorProvider
            // 
            errorProvider.ContainerControl = this;
            // 
            // EbayZuAktualisierendeAngebotsListeFilterControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            Controls.Add(tableLayoutPanel);
            Name = "EbayZuAktualisierendeAngebotsListeFilterControl";
            Size = new Size(558, 53);
            tableLayoutPanel.ResumeLayout(false);
            tableLayoutPanel.PerformLayout();
            ((ISupportInitialize)errorProvider).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
