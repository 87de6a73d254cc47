/*
 * Shows and edits the language-specific settings of one ixdaZa in a WinForms panel. Setting
 * oZahlungsart loads its Alle list, and the language combo picks which entry of that list a
 * SimpleObjectBinder connects to the checkboxes, text boxes and template editors. Changing the
 * language rebinds to that language's entry, creating it first if the list has none. The eBay
 * payment option combo holds a "[keine]" placeholder first, which maps to an empty string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using privaNix;
using melveFen.Forms.Binder;
using melveFen.Forms.Templates.TemplateEditor;
using prireTec;
using prireTec.Collections;
using prireTec.Templates;
using prireTec.Templates.Renderer;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Modules {
    /// <summary>
    /// Stellt das Panel zur Anzeige der Zahlungsartsprache-Details zu einer bestimmten <see cref="ixdaZa"/> dar.
    /// Das Panel kann auch Mehrsprachige <see cref="ixdaZa"/> darstellen.
    /// </summary>
    public class ZahlungsartDetailsPanel : cylatroUserControl {
        private IContainer components;
        private CheckBox chkLastschrifteneinzugsfaehig;
        private CheckBox chkAuslieferungVorZahlungMoeglich;
        private Label lblKonto;
        private TextBox txtKonto;
        private Label lblPaymentOption;
        private GroupBox grpSprache;
        private Label lblSprache;
        private TableLayoutPanel tlpDruckTexte;
        private Label lblPrtStringVor;
        private Label lblPrtString;
        private Label lblName;
        private TextBox txtName;
        private ErrorProvider errorProvider;
        private ComboBox cboSprache;
        private ComboBox cboPaymentOption;
        private TemplateEditorControl tecPrtStringVor;
        private TemplateEditorControl tecPrtString;

        /// <summary>
        /// Read only inside initZahlungsart, so changing it takes effect on the next assignment of
        /// oZahlungsart.
        /// </summary>
        public bool bDisableForEmptyObject = true;
        private ixdaZa _oZahlungsart;
        /// <summary>
        /// Readonly binder whose DataSource is replaced whenever the payment method or the selected
        /// language changes.
        /// </summary>
        private readonly SimpleObjectBinder<ixdaZa.ZahlungsartSpracheKonsistent> _oBinder;
        /// <summary>
        /// Replaced by _oZahlungsart.Alle in initZahlungsart, so entries added here go straight
        /// into that payment method's list.
        /// </summary>
        private brireRix<ixdaZa.ZahlungsartSpracheKonsistent> _oZahlungSpracheKonsistentBindingList = new brireRix<ixdaZa.ZahlungsartSpracheKonsistent>();
        /// <summary>
        /// Index 0 is always the "[keine]" placeholder, which the cPaymentOption getter and setter
        /// rely on.
        /// </summary>
        private readonly brireRix<cylatroEbay_de_zahlungsmethoden> _oEbayPayPaymentOptions;

        /// <summary>
        /// Gibt die im Control dargestellte <see cref="ixdaZa"/> zurück oder setzt sie. Falls das Control
        /// noch nicht mit einer <see cref="ixdaZa"/> via <see cref="oZahlungsart"/> 
        /// befüllt wurde, so wird <c>null</c> zurück gegeben.
        /// </summary>
        public ixdaZa oZahlungsart {
            get { return _oZahlungsart; }
            set {
                _oZahlungsart = value;
                initZahlungsart();
            }
        }


        /// <summary>
        /// Reading this property can add to the list: with a payment method set, a missing entry
        /// for the selected language is created, so switching languages adds entries even if
        /// nothing is edited.
        /// </summary>
        private ixdaZa.ZahlungsartSpracheKonsistent oZahlungsartSpracheKonsistent {
            get {
                var oSprache = (cylatroSpracheused)cboSprache.SelectedItem;

                //Über alle Spracheeinstellungen der Zahlungsart iterieren
                //und Spracheeinstellung finden, indem Sprache der aktuell
                //ausgewählten Sprache aus cboSprache entspricht
                var oZahlungsArtSpracheExist = _oZahlungSpracheKonsistentBindingList.SingleOrDefault(
                    oZahlungsartSpracheKonsistentTemp =>
                    oZahlungsartSpracheKonsistentTemp.kSprache == oSprache.kSprache);

                

                //Falls die Zahlungsart nicht vorhanden ist, liefere NULL
                if (oZahlungsArtSpracheExist == null && oZahlungsart != null) {
                    //Falls keine Spracheeinstellung vorhanden ist,
                    //diese Spracheeinstellung erst erstellen und
                    //der Collection der Zahlungsart hinzufügen
                    oZahlungsArtSpracheExist = new ixdaZa.ZahlungsartSpracheKonsistent(oZahlungsart, null, oSprache.IstStandard, true);
                    oZahlungsArtSpracheExist.kSprache = oSprache.kSprache;
                    _oZahlungSpracheKonsistentBindingList.Add(oZahlungsArtSpracheExist);
                }

                return oZahlungsArtSpracheExist;
            }
        }

        private string cPaymentOption {
            get {
                var oSelectedItem = cboPaymentOption.SelectedItem;
                // Maps both "no selection" and the placeholder to an empty string.
                return oSelectedItem != null && oSelectedItem != _oEbayPayPaymentOptions[0] ? ((cylatroEbay_de_zahlungsmethoden)oSelectedItem).PaymentOption : "";
            }
            set {
                // Any value not found among the options, for example "", falls back to the
                // placeholder; if several options share a PaymentOption, the first in list order
                // wins.
                cboPaymentOption.SelectedItem = _oEbayPayPaymentOptions.FirstOrDefault(oEbayZahlungsmethode => oEbayZahlungsmethode.PaymentOption == value) ?? _oEbayPayPaymentOptions[0];
            }
        }

        private bool IstLastschrifteneinzugsfaehig {
            get { return chkLastschrifteneinzugsfaehig.Checked; }
            set { chkLastschrifteneinzugsfaehig.Checked = value; }
        }

        private bool IstAuslieferungVorZahlungMoeglich {
            get { return chkAuslieferungVorZahlungMoeglich.Checked; }
            set { chkAuslieferungVorZahlungMoeglich.Checked = value; }
        }

        private string cKonto {
            get { return txtKonto.Text; }
            set { txtKonto.Text = value; }
        }

        private string cName {
            get { return txtName.Text; }
            set { txtName.Text = value; }
        }

        private string cPrtStringVor {
            get { return tecPrtStringVor.Datasource; }
            set { tecPrtStringVor.Datasource = value; }
        }

        private string cPrtString {
            get { return tecPrtString.Datasource; }
            set { tecPrtString.Datasource = value; }
        }

        /// <summary>
        /// Erstellt eine neue Instanz dieses Zahlungsartdetailpanels.
        /// </summary>
        public ZahlungsartDetailsPanel() {
            InitializeComponent();

            _oBinder = new SimpleObjectBinder<ixdaZa.ZahlungsartSpracheKonsistent>(this, errorProvider);
            // Each Bind pairs a property of the current language entry with a panel property and
            // the control that edits it; errors are shown through errorProvider.
            _oBinder.Bind(() => oZahlungsartSpracheKonsistent.cPaymentOption, () => cPaymentOption, cboPaymentOption);
            _oBinder.Bind(() => oZahlungsartSpracheKonsistent.IstLastschrifteneinzugsfaehig, () => IstLastschrifteneinzugsfaehig, chkLastschrifteneinzugsfaehig);
            _oBinder.Bind(() => oZahlungsartSpracheKonsistent.IstAuslieferungVorZahlungMoeglich, () => IstAuslieferungVorZahlungMoeglich, chkAuslieferungVorZahlungMoeglich);
            _oBinder.Bind(() => oZahlungsartSpracheKonsistent.cKonto, () => cKonto, txtKonto);
            _oBinder.Bind(() => oZahlungsartSpracheKonsistent.cName, () => cName, txtName);
            _oBinder.Bind(() => oZahlungsartSpracheKonsistent.cPrtStringVor, () => cPrtStringVor, tecPrtStringVor);
            _oBinder.Bind(() => oZahlungsartSpracheKonsistent.cPrtString, () => cPrtString, tecPrtString);

            _oEbayPayPaymentOptions = new brireRix<cylatroEbay_de_zahlungsmethoden> { new cylatroEbay_de_zahlungsmethoden { DisplayText = "[keine]" } };

            // In the designer no database lookups are done, so both combos only get the
            // placeholder or an empty list.
            if (!DesignMode) {
                var oLog = cylatroEbay_de_zahlungsmethodenList.FindAll().ToList();
                // Sorting happens before appending so the placeholder stays at index 0 and only
                // the real options are alphabetical.
                oLog.Sort((c, e) => String.Compare(c.DisplayText, e.DisplayText, StringComparison.CurrentCultureIgnoreCase));

                foreach (var oEbayZahlungsmethoden in oLog) {
                    _oEbayPayPaymentOptions.Add(oEbayZahlungsmethoden);
                }
            }

            cboPaymentOption.DataSource = _oEbayPayPaymentOptions;
            cboPaymentOption.DisplayMember = "DisplayText";

            var oLangs = DesignMode ? new List<cylatroSpracheused>() : cylatroSpracheusedList.FindAll().ToList();
            // Standard languages come first, then the others; each group is ordered by cNameDeu
            // ignoring case. With "Englisch" (standard), "Deutsch" and "Französisch", the order
            // becomes Englisch, Deutsch, Französisch.
            oLangs.Sort(
                (c, e) => {
                    if (c.IstStandard && e.IstStandard) {
                        return String.Compare(c.cNameDeu, e.cNameDeu, StringComparison.CurrentCultureIgnoreCase);
                    }

                    if (c.IstStandard) return -1;
                    return e.IstStandard ? 1 : String.Compare(c.cNameDeu, e.cNameDeu, StringComparison.CurrentCultureIgnoreCase);
                }
                );
            cboSprache.DataSource = oLangs;
            cboSprache.DisplayMember = "cNameDeu";
            // Rebinds to the entry for the newly selected language, creating it through the getter
            // if needed.
            cboSprache.SelectedIndexChanged += (c, e) => _oBinder.DataSource = oZahlungsartSpracheKonsistent;

            // Runs once with no payment method so the binder gets a source and the panel starts
            // disabled when bDisableForEmptyObject is true.
            initZahlungsart(); 
        }

        /// <summary>
        /// The same render data is passed to both template editors so their previews use identical
        /// data.
        /// </summary>
        internal IRenderData VorschauData {
            get { return tecPrtString.RenderData; }
            set {
                tecPrtString.RenderData = value;
                tecPrtStringVor.RenderData = value;
            }
        }

        private void initZahlungsart() {
            // Without a payment method, or in the designer, an empty list is used, and the getter
            // then returns null instead of creating an entry.
            _oZahlungSpracheKonsistentBindingList = !DesignMode && _oZahlungsart != null ? _oZahlungsart.Alle : new brireRix<ixdaZa.ZahlungsartSpracheKonsistent>();

            // Must follow the list swap, or the binder would keep pointing at an entry of the
            // previous payment method.
            _oBinder.DataSource = oZahlungsartSpracheKonsistent;

            if (bDisableForEmptyObject)
                Enabled = _oZahlungsart != null;
        }

        protected override void Dispose(bool disposing) {
            // components owns the ErrorProvider, so disposing it releases the provider as well.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: payment option, checkboxes and account field sit above a language group
        /// box whose table stacks two label and editor pairs, with the two editors sharing the
        /// height at 50 percent each.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();
            chkLastschrifteneinzugsfaehig = new CheckBox();
            chkAuslieferungVorZahlungMoeglich = new CheckBox();
            lblKonto = new Label();
            txtKonto = new TextBox();
            lblPaymentOption = new Label();
            grpSprache = new GroupBox();
            cboSprache = new ComboBox();
            lblName = new Label();
            txtName = new TextBox();
            tlpDruckTexte = new TableLayoutPanel();
            lblPrtStringVor = new Label();
            lblPrtString = new Label();
            tecPrtStringVor = new TemplateEditorControl();
            tecPrtString = new TemplateEditorControl();
            lblSprache = new Label();
            errorProvider = new ErrorProvider(components);
            cboPaymentOption = new ComboBox();
            grpSprache.SuspendLayout();
            tlpDruckTexte.SuspendLayout();
            ((ISupportInitialize)errorProvider).BeginInit();
            SuspendLayout();
            // chkLastschrifteneinzugsfaehig
            chkLastschrifteneinzugsfaehig.AutoSize = true;
            chkLastschrifteneinzugsfaehig.Location = new Point(15, 30);
            chkLastschrifteneinzugsfaehig.Name = "chkLastschrifteneinzugsfaehig";
            chkLastschrifteneinzugsfaehig.Size = new Size(325, 17);
            chkLastschrifteneinzugsfaehig.TabIndex = 1;
            chkLastschrifteneinzugsfaehig.UseVisualStyleBackColor = true;
            // chkAuslieferungVorZahlungMoeglich
            chkAuslieferungVorZahlungMoeglich.AutoSize = true;
            chkAuslieferungVorZahlungMoeglich.Location = new Point(15, 53);
            chkAuslieferungVorZahlungMoeglich.Name = "chkAuslieferungVorZahlungMoeglich";
            chkAuslieferungVorZahlungMoeglich.Size = new Size(226, 17);
            chkAuslieferungVorZahlungMoeglich.TabIndex = 2;
            chkAuslieferungVorZahlungMoeglich.UseVisualStyleBackColor = true;
            // lblKonto
            lblKonto.AutoSize = true;
            lblKonto.Location = new Point(12, 79);
            lblKonto.Name = "lblKonto";
            lblKonto.Size = new Size(92, 13);
            lblKonto.TabIndex = 2;
            // txtKonto
            txtKonto.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtKonto.Location = new Point(111, 76);
            txtKonto.Name = "txtKonto";
            txtKonto.Size = new Size(443, 20);
            txtKonto.TabIndex = 3;
            // lblPaymentOption
            lblPaymentOption.AutoSize = true;
            lblPaymentOption.Location = new Point(12, 6);
            lblPaymentOption.Name = "lblPaymentOption";
            lblPaymentOption.Size = new Size(93, 13);
            lblPaymentOption.TabIndex = 5;
            // grpSprache
            grpSprache.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grpSprache.Controls.Add(cboSprache);
            grpSprache.Controls.Add(lblName);
            grpSprache.Controls.Add(txtName);
            grpSprache.Controls.Add(tlpDruckTexte);
            grpSprache.Controls.Add(lblSprache);
            grpSprache.Location = new Point(3, 102);
            grpSprache.Name = "grpSprache";
            grpSprache.Size = new Size(563, 393);
            grpSprache.TabIndex = 6;
            grpSprache.TabStop = false;
            // cboSprache
            cboSprache.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cboSprache.DropDownStyle = ComboBoxStyle.DropDownList;
            cboSprache.FormattingEnabled = true;
            cboSprache.Location = new Point(80, 17);
            cboSprache.Name = "cboSprache";
            cboSprache.Size = new Size(471, 21);
            cboSprache.TabIndex = 0;
            // lblName
            lblName.AutoSize = true;
            lblName.Location = new Point(9, 43);
            lblName.Name = "lblName";
            lblName.Size = new Size(38, 13);
            lblName.TabIndex = 4;
            // txtName
            txtName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            errorProvider.SetIconPadding(txtName, -20);
            txtName.Location = new Point(12, 63);
            txtName.Name = "txtName";
            txtName.Size = new Size(539, 20);
            txtName.TabIndex = 1;
            // tlpDruckTexte
            tlpDruckTexte.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tlpDruckTexte.ColumnCount = 1;
            tlpDruckTexte.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpDruckTexte.Controls.Add(lblPrtStringVor, 0, 0);
            tlpDruckTexte.Controls.Add(lblPrtString, 0, 2);
            tlpDruckTexte.Controls.Add(tecPrtStringVor, 0, 1);
            tlpDruckTexte.Controls.Add(tecPrtString, 0, 3);
            tlpDruckTexte.Location = new Point(6, 89);
            tlpDruckTexte.Name = "tlpDruckTexte";
            tlpDruckTexte.RowCount = 4;
            tlpDruckTexte.RowStyles.Add(new RowStyle());
            tlpDruckTexte.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tlpDruckTexte.RowStyles.Add(new RowStyle());
            tlpDruckTexte.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tlpDruckTexte.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpDruckTexte.Size = new Size(551, 298);
            tlpDruckTexte.TabIndex = 2;
            // lblPrtStringVor
            lblPrtStringVor.AutoSize = true;
            lblPrtStringVor.Location = new Point(3, 0);
            lblPrtStringVor.Name = "lblPrtStringVor";
            lblPrtStringVor.Size = new Size(195, 13);
            lblPrtStringVor.TabIndex = 0;
            // lblPrtString
            lblPrtString.AutoSize = true;
            lblPrtString.Location = new Point(3, 149);
            lblPrtString.Name = "lblPrtString";
            lblPrtString.Size = new Size(204, 13);
            lblPrtString.TabIndex = 1;
            // tecPrtStringVor
            tecPrtStringVor.Datasource = "";
            tecPrtStringVor.Dock = DockStyle.Fill;
            tecPrtStringVor.Location = new Point(3, 16);
            tecPrtStringVor.Name = "tecPrtStringVor";
            tecPrtStringVor.Size = new Size(545, 130);
            tecPrtStringVor.TabIndex = 2;
            // tecPrtString
            tecPrtString.Datasource = "";
            tecPrtString.Dock = DockStyle.Fill;
            tecPrtString.Location = new Point(3, 165);
            tecPrtString.Name = "tecPrtString";
            tecPrtString.Size = new Size(545, 130);
            tecPrtString.TabIndex = 3;
            // lblSprache
            lblSprache.AutoSize = true;
            lblSprache.Location = new Point(9, 20);
            lblSprache.Name = "lblSprache";
            lblSprache.Size = new Size(65, 13);
            lblSprache.TabIndex = 0;
            // errorProvider
            errorProvider.ContainerControl = this;
            // cboPaymentOption
            cboPaymentOption.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cboPaymentOption.DropDownStyle = ComboBoxStyle.DropDownList;
            cboPaymentOption.FormattingEnabled = true;
            cboPaymentOption.Location = new Point(111, 3);
            cboPaymentOption.Name = "cboPaymentOption";
            cboPaymentOption.Size = new Size(443, 21);
            cboPaymentOption.TabIndex = 0;
            // ZahlungsartDetailsPanel
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(cboPaymentOption);
            Controls.Add(grpSprache);
            Controls.Add(lblPaymentOption);
            Controls.Add(txtKonto);
            Controls.Add(lblKonto);
            Controls.Add(chkAuslieferungVorZahlungMoeglich);
            Controls.Add(chkLastschrifteneinzugsfaehig);
            MinimumSize = new Size(569, 498);
            Name = "ZahlungsartDetailsPanel";
            Size = new Size(569, 498);
            grpSprache.ResumeLayout(false);
            grpSprache.PerformLayout();
            tlpDruckTexte.ResumeLayout(false);
            tlpDruckTexte.PerformLayout();
            ((ISupportInitialize)errorProvider).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
