/*
 * A WinForms dialog for entering or editing one bank connection of a supplier: holder, institute,
 * account number, BLZ, IBAN and BIC. It has two modes. Built from a cylatroKontodaten object, it
 * copies the text boxes back into that object on OK and touches no database. Built from supplier
 * key strings, it writes a dbKontodaten row on OK. That row is either the one loaded by
 * kKontoDaten and carried in btnOK.Tag, or a new row keyed by spGetAndUpdatePK. The IBAN and BIC
 * boxes are normalized by their Validating handlers and once more when the form is shown, with
 * parse errors reported through errorProvider1.
 */
using System;
using System.Windows.Forms;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTecOLD;
using CYLATRO.Wawi.Contracts;
using melveFen.Forms.Zahlungsabgleich.Modules;

namespace melveFen.Forms.Beschaffung.Lieferantenverwaltung
{
    public class LieferantBankverbindungAdd : privaNix.cylatroDialog, ILocalizable
    {
        /// <summary>
        /// Supplier key as text, set only by the key-based constructors; btnOK_Click writes it into
        /// kLieferant when it inserts a new row.
        /// </summary>
        private string kLieferant;
        /// <summary>
        /// When non-null the dialog edits this object in memory, and btnOK_Click returns before any
        /// database step; the key-based constructors leave it null.
        /// </summary>
        private readonly cylatroKontodaten oKontodaten;

        private System.ComponentModel.IContainer components;
        private Label label1;
        private TextBox tbInhaber;
        private GroupBox groupBox1;
        private TextBox tbBIC;
        private TextBox tbIBAN;
        private TextBox tbBLZ;
        private TextBox tbKontoNummer;
        private TextBox tbInstitut;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label2;
        private Button btnOK;
        private Button cylatroButtonExt2;
        private melveFen.WPF.DialogHeader.DialogHeader dialogHeader1;
        private ErrorProvider errorProvider1;

        /// <summary>
        /// Gives the same instance that was passed in, so after DialogResult.OK the caller reads
        /// the edited values here.
        /// </summary>
        public cylatroKontodaten KontoDaten
        {
            get
            {
                return oKontodaten;
            }
        }

        public LieferantBankverbindungAdd(cylatroKontodaten oKontodaten)
        {
            InitializeComponent();
            this.oKontodaten = oKontodaten;

            tbInhaber.Text = oKontodaten.cInhaber;
            tbInstitut.Text = oKontodaten.cBankName;
            tbKontoNummer.Text = oKontodaten.cKontoNr;
            tbBLZ.Text = oKontodaten.cBLZ;
            // The IBAN is shown in display format; btnOK_Click turns the box text back with
            // ParseIbanWithoutValidation.
            tbIBAN.Text = oKontodaten.cIBAN.DisplayFormatIBAN();
            tbBIC.Text = oKontodaten.cBIC;
        }

        public LieferantBankverbindungAdd(cylatroKontodaten oKontodaten, string cLieferantName)
        {
            InitializeComponent();
            this.oKontodaten = oKontodaten;

            tbInhaber.Text = oKontodaten.cInhaber;
            tbInstitut.Text = oKontodaten.cBankName;
            tbKontoNummer.Text = oKontodaten.cKontoNr;
            tbBLZ.Text = oKontodaten.cBLZ;
            tbIBAN.Text = oKontodaten.cIBAN.DisplayFormatIBAN();
            tbBIC.Text = oKontodaten.cBIC;

            InitializeLocalizations();
        }

        /// <summary>
        /// New-entry mode: the boxes start empty and btnOK.Tag stays null, so OK inserts a fresh
        /// row; int.Parse throws if kLieferant is not numeric.
        /// </summary>
        public LieferantBankverbindungAdd(string kLieferant)
        {
            this.kLieferant = kLieferant;

            InitializeComponent();
            new cylatroLieferant().fillFromDB(int.Parse(kLieferant));

            InitializeLocalizations();
        }

        /// <summary>
        /// Edit mode: the row is loaded by kKontoDaten and stored in btnOK.Tag, which makes
        /// btnOK_Click update this row instead of inserting one.
        /// </summary>
        public LieferantBankverbindungAdd(string kLieferant, string kKontoDaten)
        {
            this.kLieferant = kLieferant;

            InitializeComponent();
            new cylatroLieferant().fillFromDB(int.Parse(kLieferant));
            dbKontodaten oKonto = new dbKontodaten();
            oKonto.set("kKontoDaten", kKontoDaten);
            oKonto.select("kKontoDaten", kKontoDaten);

            tbInhaber.Text = oKonto.get("cInhaber");
            tbInstitut.Text = oKonto.get("cBankName");
            tbKontoNummer.Text = oKonto.get("cKontoNr");
            tbBLZ.Text = oKonto.get("cBLZ");
            tbIBAN.Text = oKonto.get("cIBAN").DisplayFormatIBAN();
            tbBIC.Text = oKonto.get("cBIC");
            btnOK.Tag = oKonto;

            InitializeLocalizations();
        }

        private void btnAbort_Click(object sender, EventArgs e)
        {
            // Abort rather than Cancel, so only OK from btnOK_Click signals that values were taken
            // over.
            DialogResult = System.Windows.Forms.DialogResult.Abort;
            Close();
        }

        /// <summary>
        /// Picks its path in a fixed order: first the in-memory object, then the row in btnOK.Tag,
        /// and only if both are absent a newly inserted row.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (oKontodaten != null)
            {
                oKontodaten.cInhaber = tbInhaber.Text;
                oKontodaten.cBankName = tbInstitut.Text;
                oKontodaten.cKontoNr = tbKontoNummer.Text;
                oKontodaten.cBLZ = tbBLZ.Text;
                // An error icon set by tbIBAN_Validating does not block OK; this call converts the
                // text without validation before storing it.
                oKontodaten.cIBAN = tbIBAN.Text.ParseIbanWithoutValidation();
                oKontodaten.cBIC = tbBIC.Text;

                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
                return;
            }

            dbKontodaten oKonto;

            if (btnOK.Tag != null)
            {
                oKonto = (dbKontodaten)btnOK.Tag;
            }
            else
            {
                oKonto = new dbKontodaten();
                // The procedure hands out the next key for tkontodaten; an empty result falls back
                // to key 1.
                string scalar = DB.getScalar("EXEC spGetAndUpdatePK 'tkontodaten'");

                if (string.IsNullOrEmpty(scalar))
                {
                    scalar = "1";
                }

                // The new row is inserted with only its key and kLieferant; the field values are
                // written afterwards by the shared update below.
                int primaryKey = int.Parse(scalar);
                oKonto.set("kKontoDaten", primaryKey);
                oKonto.select("kKontoDaten", primaryKey);
                oKonto.set("kLieferant", kLieferant);
                oKonto.insert();
            }

            oKonto.set("cInhaber", tbInhaber.Text);
            oKonto.set("cBankName", tbInstitut.Text);
            oKonto.set("cKontoNr", tbKontoNummer.Text);
            oKonto.set("cBLZ", tbBLZ.Text);
            oKonto.set("cIBAN", tbIBAN.Text.ParseIbanWithoutValidation());
            oKonto.set("cBIC", tbBIC.Text);

            // Runs after every field has been set, so it sees the final values before update
            // writes them.
            oKonto.nulleLeereFelder();
            oKonto.update();

            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Called after InitializeComponent, replacing the designer's default German texts with
        /// resource strings.
        /// </summary>
        public void InitializeLocalizations()
        {
            label1.Text = Resources.LieferantenverwaltungResources.LieferantBankverbindungAdd_Label_Kontoinhaber;
            groupBox1.Text = Resources.LieferantenverwaltungResources.LieferantBankverbindungAdd_GroupBox_Bankverbindung;
            label6.Text = Resources.LieferantenverwaltungResources.LieferantBankverbindungAdd_Label_BIC;
            label5.Text = Resources.LieferantenverwaltungResources.LieferantBankverbindungAdd_Label_IBAN;
            label4.Text = Resources.LieferantenverwaltungResources.LieferantBankverbindungAdd_Label_BLZ;
            label3.Text = Resources.LieferantenverwaltungResources.LieferantBankverbindungAdd_Label_KontoNr;
            label2.Text = Resources.LieferantenverwaltungResources.LieferantBankverbindungAdd_Label_Institut;
            btnOK.Text = Resources.LieferantenverwaltungResources.LieferantBankverbindungAdd_Button_Hinzufuegen;
            cylatroButtonExt2.Text = Resources.LieferantenverwaltungResources.LieferantBankverbindungAdd_Button_Schliessen;
            dialogHeader1.HeaderDescription = Resources.LieferantenverwaltungResources.LieferantBankverbindungAdd_Header_Description;
            dialogHeader1.HeaderTitle = Resources.LieferantenverwaltungResources.LieferantBankverbindungAdd_Header_Title;
            dialogHeader1.HotlinkTitle = Resources.LieferantenverwaltungResources.LieferantBankverbindungAdd_Header_Hotlink;
            Text = Resources.LieferantenverwaltungResources.LieferantBankverbindungAdd_Form_Text;
        }

        #region IBAN / BIC Validierung
        /// <summary>
        /// Empty or whitespace input clears the box and its error. Otherwise ParseIBAN normalizes
        /// the text into display format, and a parse exception becomes the error text. e.Cancel is
        /// never set, so focus can always leave the box.
        /// </summary>
        private void tbIBAN_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Negative padding draws the error icon inside the right edge of the text box.
            errorProvider1.SetIconPadding(tbIBAN, -20);

            if (string.IsNullOrWhiteSpace(tbIBAN.Text))
            {
                tbIBAN.Text = null;
                errorProvider1.SetError(tbIBAN, string.Empty);
                return;
            }

            try
            {
                tbIBAN.Text = tbIBAN.Text.ParseIBAN(SepaParty.Unknown).IBAN.DisplayFormatIBAN();
                errorProvider1.SetError(tbIBAN, string.Empty);
            }
            catch (Exception ex)
            {
                errorProvider1.SetError(tbIBAN, ex.Message);
            }
        }

        /// <summary>
        /// Same pattern as the IBAN handler, but the box keeps the BIC returned by ParseBIC without
        /// further formatting.
        /// </summary>
        private void tbBIC_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            errorProvider1.SetIconPadding(tbBIC, -20);

            if (string.IsNullOrWhiteSpace(tbBIC.Text))
            {
                tbBIC.Text = null;
                errorProvider1.SetError(tbBIC, string.Empty);
                return;
            }

            try
            {
                tbBIC.Text = tbBIC.Text.ParseBIC(SepaParty.Unknown).BIC;
                errorProvider1.SetError(tbBIC, string.Empty);
            }
            catch (Exception ex)
            {
                errorProvider1.SetError(tbBIC, ex.Message);
            }
        }

        /// <summary>
        /// Runs both validators once on show, so prefilled values are normalized and invalid ones
        /// are marked before the user edits anything; the fresh CancelEventArgs are discarded.
        /// </summary>
        private void LieferantBankverbindungAdd_Shown(object sender, EventArgs e)
        {
            tbIBAN_Validating(this, new System.ComponentModel.CancelEventArgs());
            tbBIC_Validating(this, new System.ComponentModel.CancelEventArgs());
        }
        #endregion

        /// <summary>
        /// components owns errorProvider1, so disposing it releases the provider together with the
        /// form.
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
        /// Equal MinimumSize and MaximumSize fix the dialog at 412×333. btnOK and the close button
        /// are wired to their click handlers here, and the Shown event is hooked here as well.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            label1 = new Label();
            tbInhaber = new TextBox();
            groupBox1 = new GroupBox();
            tbBIC = new TextBox();
            tbIBAN = new TextBox();
            tbBLZ = new TextBox();
            tbKontoNummer = new TextBox();
            tbInstitut = new TextBox();
            label6 = new Label();
            label5 = new Label();
            label4 = new Label();
            label3 = new Label();
            label2 = new Label();
            btnOK = new Button();
            cylatroButtonExt2 = new Button();
            dialogHeader1 = new melveFen.WPF.DialogHeader.DialogHeader();
            errorProvider1 = new ErrorProvider(components);
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)errorProvider1).BeginInit();
            SuspendLayout();
            //
            // label1
            //
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(0, 63);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(73, 13);
            label1.TabIndex = 0;
            label1.Text = "Kontoinhaber:";
            //
            // tbInhaber
            //
            tbInhaber.Location = new System.Drawing.Point(79, 60);
            tbInhaber.Name = "tbInhaber";
            tbInhaber.Size = new System.Drawing.Size(300, 20);
            tbInhaber.TabIndex = 0;
            //
            // groupBox1
            //
            groupBox1.Controls.Add(tbBIC);
            groupBox1.Controls.Add(tbIBAN);
            groupBox1.Controls.Add(tbBLZ);
            groupBox1.Controls.Add(tbKontoNummer);
            groupBox1.Controls.Add(tbInstitut);
            groupBox1.Controls.Add(label6);
            groupBox1.Controls.Add(label5);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(label2);
            groupBox1.Location = new System.Drawing.Point(15, 86);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(370, 175);
            groupBox1.TabIndex = 2;
            groupBox1.TabStop = false;
            groupBox1.Text = "Bankverbindung:";
            //
            // tbBIC
            //
            tbBIC.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tbBIC.Location = new System.Drawing.Point(64, 138);
            tbBIC.Name = "tbBIC";
            tbBIC.Size = new System.Drawing.Size(300, 20);
            tbBIC.TabIndex = 5;
            tbBIC.Validating += new System.ComponentModel.CancelEventHandler(tbBIC_Validating);
            //
            // tbIBAN
            //
            tbIBAN.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tbIBAN.Location = new System.Drawing.Point(64, 108);
            tbIBAN.Name = "tbIBAN";
            tbIBAN.Size = new System.Drawing.Size(300, 20);
            tbIBAN.TabIndex = 4;
            tbIBAN.Validating += new System.ComponentModel.CancelEventHandler(tbIBAN_Validating);
            //
            // tbBLZ
            //
            tbBLZ.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tbBLZ.Location = new System.Drawing.Point(64, 78);
            tbBLZ.Name = "tbBLZ";
            tbBLZ.Size = new System.Drawing.Size(300, 20);
            tbBLZ.TabIndex = 3;
            //
            // tbKontoNummer
            //
            tbKontoNummer.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tbKontoNummer.Location = new System.Drawing.Point(64, 49);
            tbKontoNummer.Name = "tbKontoNummer";
            tbKontoNummer.Size = new System.Drawing.Size(300, 20);
            tbKontoNummer.TabIndex = 2;
            //
            // tbInstitut
            //
            tbInstitut.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tbInstitut.Location = new System.Drawing.Point(64, 23);
            tbInstitut.Name = "tbInstitut";
            tbInstitut.Size = new System.Drawing.Size(300, 20);
            tbInstitut.TabIndex = 1;
            //
            // label6
            //
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(6, 141);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(27, 13);
            label6.TabIndex = 0;
            label6.Text = "BIC:";
            //
            // label5
            //
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(6, 111);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(35, 13);
            label5.TabIndex = 0;
            label5.Text = "IBAN:";
            //
            // label4
            //
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(6, 81);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(30, 13);
            label4.TabIndex = 0;
            label4.Text = "BLZ:";
            //
            // label3
            //
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(6, 52);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(55, 13);
            label3.TabIndex = 0;
            label3.Text = "Konto-Nr.:";
            //
            // label2
            //
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(6, 26);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(41, 13);
            label2.TabIndex = 0;
            label2.Text = "Institut:";
            //
            // btnOK
            //
            btnOK.BackColor = System.Drawing.SystemColors.Control;
            btnOK.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            btnOK.Location = new System.Drawing.Point(15, 267);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(90, 23);
            btnOK.TabIndex = 12;
            btnOK.Text = "&Hinzufügen";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(btnOK_Click);
            //
            // cylatroButtonExt2
            //
            cylatroButtonExt2.BackColor = System.Drawing.SystemColors.Control;
            cylatroButtonExt2.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            cylatroButtonExt2.Location = new System.Drawing.Point(295, 267);
            cylatroButtonExt2.Name = "cylatroButtonExt2";
            cylatroButtonExt2.Size = new System.Drawing.Size(90, 23);
            cylatroButtonExt2.TabIndex = 13;
            cylatroButtonExt2.Text = "Schließen";
            cylatroButtonExt2.UseVisualStyleBackColor = true;
            cylatroButtonExt2.Click += new EventHandler(btnAbort_Click);
            //
            // dialogHeader1
            //
            dialogHeader1.Dock = DockStyle.Top;
            dialogHeader1.HeaderDescription = "Hier können Sie eine Bankverbindung hinzufügen / bearbeiten.";
            dialogHeader1.HeaderTitle = "Bankverbindung hinzufügen";
            dialogHeader1.HotlinkTitle = "Dokumentation";
            dialogHeader1.HotlinkUrl = null;
            dialogHeader1.IconImage = global::melveFen.Properties.Resources.jtlicon;
            dialogHeader1.Location = new System.Drawing.Point(0, 0);
            dialogHeader1.MaximumSize = new System.Drawing.Size(4000, 50);
            dialogHeader1.Name = "dialogHeader1";
            dialogHeader1.Size = new System.Drawing.Size(396, 50);
            dialogHeader1.TabIndex = 14;
            //
            // errorProvider1
            //
            errorProvider1.ContainerControl = this;
            //
            // LieferantBankverbindungAdd
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(396, 294);
            Controls.Add(dialogHeader1);
            Controls.Add(cylatroButtonExt2);
            Controls.Add(btnOK);
            Controls.Add(groupBox1);
            Controls.Add(tbInhaber);
            Controls.Add(label1);
            MaximizeBox = false;
            MaximumSize = new System.Drawing.Size(412, 333);
            MinimumSize = new System.Drawing.Size(412, 333);
            Name = "LieferantBankverbindungAdd";
            Text = "Einkauf: Lieferanten: Bankverbindungen";
            Shown += new EventHandler(LieferantBankverbindungAdd_Shown);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)errorProvider1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
