/*
 * Dialog that collects a warehouse's address and contact person and saves them to the database.
 * The constructor builds the controls, keeps the warehouse and fills the country list. Each
 * TextChanged handler and the country combo box write straight into the shared warenLager object.
 * The OK button checks the starred fields and only then calls updateInDB and closes with
 * DialogResult.OK. The text boxes start empty and are not loaded from the warehouse, so a field
 * the user never edits keeps whatever value the object already had.
 */
using talteNor;
using talteNor.cylatroForm;
using privaNix;
using prireTec.classes.solsaTec;
using System;
using System.Windows.Forms;

namespace melveFen.Forms.DBTools
{
    /// <summary>
    /// Modal dialog that edits the address and contact of the given warehouse in place; the
    /// caller's object carries every change even if the form is not confirmed.
    /// </summary>
    public class DBWarenLagerMigrationAnsprechpartner : cylatroForm
    {
        private System.ComponentModel.IContainer components;
        private cylatroDialogHeader dialogHeader;
        private GroupBox grpAdresse;
        private TextBox txtStrasse;
        private TextBox txtBundesland;
        private Label lblStrasse;
        private TextBox txtPLZ;
        private TextBox txtOrt;
        private Label lblBundesland;
        private Label lblPLZ;
        private Label lblOrt;
        private Label lblLand;
        private GroupBox grpAnsprechpartner;
        private TextBox txtAbteilung;
        private Label lblEMail;
        private Label lblAbteilung;
        private TextBox txtName;
        private TextBox txtEMail;
        private TextBox txtFax;
        private Label lblVorname;
        private TextBox txtTel;
        private Label lblTel;
        private TextBox txtVorname;
        private Label lblAnrede;
        private TextBox txtAnrede;
        private Label lblFax;
        private Label lblName;
        private Button btnOK;
        private cylatroComboBoxAmazon cboLand;
        /// <summary>
        /// The single object all handlers write to; it stays owned by the caller, which sees every
        /// change after the dialog closes.
        /// </summary>
        private cylatroWarenlager warenLager;

        /// <summary>
        /// The warehouse must not be null, since every handler writes to it.
        /// </summary>
        public DBWarenLagerMigrationAnsprechpartner(cylatroWarenlager oWarenLager)
        {
            // Must run first: it creates cboLand and the text boxes and wires their handlers,
            // which the next steps rely on.
            InitializeComponent();
            // Set before cboLand.init so a SelectedIndexChanged raised while the list fills finds
            // the warehouse already assigned.
            warenLager = oWarenLager;
            // Filling the list may already raise SelectedIndexChanged, which writes a country to
            // the warehouse before the user picks one.
            cboLand.init(cylatroComboBoxAmazon.cylatroComboBoxSelect.Land); //auswahl land
        }

        /// <summary>
        /// Releases the designer container, then lets the Form base dispose the child controls.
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
        /// dialogHeader is added last, so WinForms docks it to the top first and grpAnsprechpartner
        /// fills the remaining space below it. btnOK and grpAdresse are added earlier and so sit in
        /// front of that filled group, where grpAdresse covers its right half. Equal minimum and
        /// maximum sizes keep the window from being resized, and ControlBox false removes the
        /// title-bar buttons.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DBWarenLagerMigrationAnsprechpartner));
            dialogHeader = new cylatroDialogHeader();
            grpAdresse = new GroupBox();
            cboLand = new cylatroComboBoxAmazon();
            txtStrasse = new TextBox();
            txtBundesland = new TextBox();
            lblStrasse = new Label();
            txtPLZ = new TextBox();
            txtOrt = new TextBox();
            lblBundesland = new Label();
            lblPLZ = new Label();
            lblOrt = new Label();
            lblLand = new Label();
            grpAnsprechpartner = new GroupBox();
            txtAbteilung = new TextBox();
            lblEMail = new Label();
            lblAbteilung = new Label();
            txtName = new TextBox();
            txtEMail = new TextBox();
            txtFax = new TextBox();
            lblVorname = new Label();
            txtTel = new TextBox();
            lblTel = new Label();
            txtVorname = new TextBox();
            lblAnrede = new Label();
            txtAnrede = new TextBox();
            lblFax = new Label();
            lblName = new Label();
            btnOK = new Button();
            grpAdresse.SuspendLayout();
            grpAnsprechpartner.SuspendLayout();
            SuspendLayout();
            //
            // dialogHeader
            //
            dialogHeader.BackColor = System.Drawing.Color.White;
            dialogHeader.Description = "Bitte geben Sie Adresse und Ansprechpartner des Warenlagers an.";
            dialogHeader.Dock = DockStyle.Top;
            dialogHeader.HelpImage = null;
            dialogHeader.HelpText = "";
            dialogHeader.HelpUrl = "";
            dialogHeader.Location = new System.Drawing.Point(0, 0);
            dialogHeader.Margin = new Padding(0);
            dialogHeader.Name = "dialogHeader";
            dialogHeader.Size = new System.Drawing.Size(591, 50);
            dialogHeader.TabIndex = 0;
            dialogHeader.Text = "Warenlager Ansprechpartner";
            dialogHeader.TextImage = (System.Drawing.Image)resources.GetObject("dialogHeader.TextImage");
            dialogHeader.TextResourceName = "";
            //
            // grpAdresse
            //
            grpAdresse.Controls.Add(cboLand);
            grpAdresse.Controls.Add(txtStrasse);
            grpAdresse.Controls.Add(txtBundesland);
            grpAdresse.Controls.Add(lblStrasse);
            grpAdresse.Controls.Add(txtPLZ);
            grpAdresse.Controls.Add(txtOrt);
            grpAdresse.Controls.Add(lblBundesland);
            grpAdresse.Controls.Add(lblPLZ);
            grpAdresse.Controls.Add(lblOrt);
            grpAdresse.Controls.Add(lblLand);
            grpAdresse.Location = new System.Drawing.Point(286, 56);
            grpAdresse.Name = "grpAdresse";
            grpAdresse.Size = new System.Drawing.Size(297, 210);
            grpAdresse.TabIndex = 1;
            grpAdresse.TabStop = false;
            grpAdresse.Text = "Adresse";
            //
            // cboLand
            //
            cboLand.DrawMode = DrawMode.OwnerDrawFixed;
            cboLand.DropDownStyle = ComboBoxStyle.DropDownList;
            cboLand.Filter = null;
            cboLand.FormattingEnabled = true;
            cboLand.ItemHeight = 17;
            cboLand.Location = new System.Drawing.Point(14, 157);
            cboLand.Name = "cboLand";
            cboLand.Size = new System.Drawing.Size(265, 23);
            cboLand.TabIndex = 36;
            cboLand.SelectedIndexChanged += new EventHandler(cboLand_SelectedIndexChanged);
            //
            // txtStrasse
            //
            txtStrasse.Location = new System.Drawing.Point(14, 32);
            txtStrasse.Name = "txtStrasse";
            txtStrasse.Size = new System.Drawing.Size(265, 20);
            txtStrasse.TabIndex = 1;
            txtStrasse.TextChanged += new EventHandler(txtStrasse_TextChanged);
            //
            // txtBundesland
            //
            txtBundesland.Location = new System.Drawing.Point(14, 117);
            txtBundesland.Name = "txtBundesland";
            txtBundesland.Size = new System.Drawing.Size(265, 20);
            txtBundesland.TabIndex = 4;
            txtBundesland.TextChanged += new EventHandler(txtBundesland_TextChanged);
            //
            // lblStrasse
            //
            lblStrasse.AutoSize = true;
            lblStrasse.Location = new System.Drawing.Point(12, 16);
            lblStrasse.Name = "lblStrasse";
            lblStrasse.Size = new System.Drawing.Size(41, 13);
            lblStrasse.TabIndex = 22;
            lblStrasse.Text = "Straße*";
            //
            // txtPLZ
            //
            txtPLZ.Location = new System.Drawing.Point(14, 75);
            txtPLZ.Name = "txtPLZ";
            txtPLZ.Size = new System.Drawing.Size(68, 20);
            txtPLZ.TabIndex = 2;
            txtPLZ.TextChanged += new EventHandler(txtPLZ_TextChanged);
            //
            // txtOrt
            //
            txtOrt.Location = new System.Drawing.Point(92, 75);
            txtOrt.Name = "txtOrt";
            txtOrt.Size = new System.Drawing.Size(187, 20);
            txtOrt.TabIndex = 3;
            txtOrt.TextChanged += new EventHandler(txtOrt_TextChanged);
            //
            // lblBundesland
            //
            lblBundesland.AutoSize = true;
            lblBundesland.Location = new System.Drawing.Point(12, 101);
            lblBundesland.Name = "lblBundesland";
            lblBundesland.Size = new System.Drawing.Size(66, 13);
            lblBundesland.TabIndex = 31;
            lblBundesland.Text = "Bundesland";
            //
            // lblPLZ
            //
            lblPLZ.AutoSize = true;
            lblPLZ.Location = new System.Drawing.Point(12, 59);
            lblPLZ.Name = "lblPLZ";
            lblPLZ.Size = new System.Drawing.Size(30, 13);
            lblPLZ.TabIndex = 23;
            lblPLZ.Text = "PLZ*";
            //
            // lblOrt
            //
            lblOrt.AutoSize = true;
            lblOrt.Location = new System.Drawing.Point(89, 59);
            lblOrt.Name = "lblOrt";
            lblOrt.Size = new System.Drawing.Size(24, 13);
            lblOrt.TabIndex = 24;
            lblOrt.Text = "Ort*";
            //
            // lblLand
            //
            lblLand.AutoSize = true;
            lblLand.Location = new System.Drawing.Point(11, 143);
            lblLand.Name = "lblLand";
            lblLand.Size = new System.Drawing.Size(34, 13);
            lblLand.TabIndex = 25;
            lblLand.Text = "Land";
            //
            // grpAnsprechpartner
            //
            grpAnsprechpartner.Controls.Add(txtAbteilung);
            grpAnsprechpartner.Controls.Add(lblEMail);
            grpAnsprechpartner.Controls.Add(lblAbteilung);
            grpAnsprechpartner.Controls.Add(txtName);
            grpAnsprechpartner.Controls.Add(txtEMail);
            grpAnsprechpartner.Controls.Add(txtFax);
            grpAnsprechpartner.Controls.Add(lblVorname);
            grpAnsprechpartner.Controls.Add(txtTel);
            grpAnsprechpartner.Controls.Add(lblTel);
            grpAnsprechpartner.Controls.Add(txtVorname);
            grpAnsprechpartner.Controls.Add(lblAnrede);
            grpAnsprechpartner.Controls.Add(txtAnrede);
            grpAnsprechpartner.Controls.Add(lblFax);
            grpAnsprechpartner.Controls.Add(lblName);
            grpAnsprechpartner.Dock = DockStyle.Fill;
            grpAnsprechpartner.Location = new System.Drawing.Point(0, 50);
            grpAnsprechpartner.Name = "grpAnsprechpartner";
            grpAnsprechpartner.Size = new System.Drawing.Size(591, 315);
            grpAnsprechpartner.TabIndex = 0;
            grpAnsprechpartner.TabStop = false;
            grpAnsprechpartner.Text = "Ansprechpartner";
            //
            // txtAbteilung
            //
            txtAbteilung.Location = new System.Drawing.Point(15, 278);
            txtAbteilung.Name = "txtAbteilung";
            txtAbteilung.Size = new System.Drawing.Size(236, 20);
            txtAbteilung.TabIndex = 7;
            txtAbteilung.TextChanged += new EventHandler(txtAbteilung_TextChanged);
            //
            // lblEMail
            //
            lblEMail.AutoSize = true;
            lblEMail.Location = new System.Drawing.Point(11, 223);
            lblEMail.Name = "lblEMail";
            lblEMail.Size = new System.Drawing.Size(36, 13);
            lblEMail.TabIndex = 12;
            lblEMail.Text = "E-Mail";
            //
            // lblAbteilung
            //
            lblAbteilung.AutoSize = true;
            lblAbteilung.Location = new System.Drawing.Point(12, 262);
            lblAbteilung.Name = "lblAbteilung";
            lblAbteilung.Size = new System.Drawing.Size(54, 13);
            lblAbteilung.TabIndex = 13;
            lblAbteilung.Text = "Abteilung";
            //
            // txtName
            //
            txtName.Location = new System.Drawing.Point(14, 119);
            txtName.Name = "txtName";
            txtName.Size = new System.Drawing.Size(237, 20);
            txtName.TabIndex = 3;
            txtName.TextChanged += new EventHandler(txtName_TextChanged);
            //
            // txtEMail
            //
            txtEMail.Location = new System.Drawing.Point(15, 240);
            txtEMail.Name = "txtEMail";
            txtEMail.Size = new System.Drawing.Size(236, 20);
            txtEMail.TabIndex = 6;
            txtEMail.TextChanged += new EventHandler(txtEMail_TextChanged);
            //
            // txtFax
            //
            txtFax.Location = new System.Drawing.Point(14, 201);
            txtFax.Name = "txtFax";
            txtFax.Size = new System.Drawing.Size(237, 20);
            txtFax.TabIndex = 5;
            txtFax.TextChanged += new EventHandler(txtFax_TextChanged);
            //
            // lblVorname
            //
            lblVorname.AutoSize = true;
            lblVorname.Location = new System.Drawing.Point(11, 59);
            lblVorname.Name = "lblVorname";
            lblVorname.Size = new System.Drawing.Size(52, 13);
            lblVorname.TabIndex = 8;
            lblVorname.Text = "Vorname*";
            //
            // txtTel
            //
            txtTel.Location = new System.Drawing.Point(14, 161);
            txtTel.Name = "txtTel";
            txtTel.Size = new System.Drawing.Size(237, 20);
            txtTel.TabIndex = 4;
            txtTel.TextChanged += new EventHandler(txtTel_TextChanged);
            //
            // lblTel
            //
            lblTel.AutoSize = true;
            lblTel.Location = new System.Drawing.Point(11, 143);
            lblTel.Name = "lblTel";
            lblTel.Size = new System.Drawing.Size(31, 13);
            lblTel.TabIndex = 10;
            lblTel.Text = "Tel.";
            //
            // txtVorname
            //
            txtVorname.Location = new System.Drawing.Point(14, 77);
            txtVorname.Name = "txtVorname";
            txtVorname.Size = new System.Drawing.Size(237, 20);
            txtVorname.TabIndex = 2;
            txtVorname.TextChanged += new EventHandler(txtVorname_TextChanged);
            //
            // lblAnrede
            //
            lblAnrede.AutoSize = true;
            lblAnrede.Location = new System.Drawing.Point(11, 16);
            lblAnrede.Name = "lblAnrede";
            lblAnrede.Size = new System.Drawing.Size(44, 13);
            lblAnrede.TabIndex = 7;
            lblAnrede.Text = "Anrede*";
            //
            // txtAnrede
            //
            txtAnrede.Location = new System.Drawing.Point(14, 34);
            txtAnrede.Name = "txtAnrede";
            txtAnrede.Size = new System.Drawing.Size(237, 20);
            txtAnrede.TabIndex = 1;
            txtAnrede.TextChanged += new EventHandler(txtAnrede_TextChanged);
            //
            // lblFax
            //
            lblFax.AutoSize = true;
            lblFax.Location = new System.Drawing.Point(12, 184);
            lblFax.Name = "lblFax";
            lblFax.Size = new System.Drawing.Size(27, 13);
            lblFax.TabIndex = 11;
            lblFax.Text = "Fax";
            //
            // lblName
            //
            lblName.AutoSize = true;
            lblName.Location = new System.Drawing.Point(11, 101);
            lblName.Name = "lblName";
            lblName.Size = new System.Drawing.Size(38, 13);
            lblName.TabIndex = 9;
            lblName.Text = "Name*";
            //
            // btnOK
            //
            btnOK.BackColor = System.Drawing.SystemColors.Control;
            btnOK.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            btnOK.Location = new System.Drawing.Point(493, 330);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(90, 23);
            btnOK.TabIndex = 3;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(btnOK_Click);
            //
            // DBWarenLagerMigrationAnsprechpartner
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(591, 365);
            CloseOnEscape = false;
            ControlBox = false;
            Controls.Add(btnOK);
            Controls.Add(grpAdresse);
            Controls.Add(grpAnsprechpartner);
            Controls.Add(dialogHeader);
            MaximumSize = new System.Drawing.Size(607, 403);
            MinimumSize = new System.Drawing.Size(607, 403);
            Name = "DBWarenLagerMigrationAnsprechpartner";
            Text = "Warenlager Ansprechpartner";
            grpAdresse.ResumeLayout(false);
            grpAdresse.PerformLayout();
            grpAnsprechpartner.ResumeLayout(false);
            grpAnsprechpartner.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// Each field handler copies its text to the warehouse on every keystroke, so the object
        /// always mirrors the form, including partial input.
        /// </summary>
        private void txtStrasse_TextChanged(object c, EventArgs e)
        {
            warenLager.cStrasse = txtStrasse.Text;
        }

        private void txtPLZ_TextChanged(object c, EventArgs e)
        {
            // The postal code is stored as typed, with no check on length or digits.
            warenLager.cPLZ = txtPLZ.Text;
        }

        private void txtOrt_TextChanged(object c, EventArgs e)
        {
            warenLager.cOrt = txtOrt.Text;
        }

        private void txtBundesland_TextChanged(object c, EventArgs e)
        {
            warenLager.cBundesland = txtBundesland.Text;
        }

        private void cboLand_SelectedIndexChanged(object c, EventArgs e)
        {
            // The country stored is the display text of the chosen item. Without a selection
            // SelectedItem is null and this cast leads to a NullReferenceException.
            warenLager.cLand = ((cylatroComboBoxItemAmazon)cboLand.SelectedItem).Text;
        }

        private void txtAnrede_TextChanged(object c, EventArgs e)
        {
            warenLager.cAnsprechpartnerAnrede = txtAnrede.Text;
        }

        private void txtVorname_TextChanged(object c, EventArgs e)
        {
            warenLager.cAnsprechpartnerVorname = txtVorname.Text;
        }

        private void txtName_TextChanged(object c, EventArgs e)
        {
            warenLager.cAnsprechpartnerName = txtName.Text;
        }

        private void txtTel_TextChanged(object c, EventArgs e)
        {
            warenLager.cAnsprechpartnerTel = txtTel.Text;
        }

        private void txtFax_TextChanged(object c, EventArgs e)
        {
            warenLager.cAnsprechpartnerFax = txtFax.Text;
        }

        private void txtEMail_TextChanged(object c, EventArgs e)
        {
            // The address is copied without any format check; an invalid e-mail reaches the
            // database unchanged.
            warenLager.cAnsprechpartnerEMail = txtEMail.Text;
        }

        private void txtAbteilung_TextChanged(object c, EventArgs e)
        {
            warenLager.cAnsprechpartnerAbteilung = txtAbteilung.Text;
        }

        private void btnOK_Click(object c, EventArgs e)
        {
            // Only the six fields whose labels end in "*" are required; Bundesland, Land, Tel.,
            // Fax, E-Mail and Abteilung may stay empty. A field holding only spaces passes this
            // check.
            if (string.IsNullOrEmpty(txtAnrede.Text) ||
                string.IsNullOrEmpty(txtVorname.Text) ||
                string.IsNullOrEmpty(txtName.Text) ||
                string.IsNullOrEmpty(txtStrasse.Text) ||
                string.IsNullOrEmpty(txtOrt.Text) ||
                string.IsNullOrEmpty(txtPLZ.Text))
            {
                // On missing input the dialog stays open and nothing is written to the database,
                // although the edits already sit on the warehouse object.
                cylatroMessageBox.Show("Bitte füllen Sie die gekennzeichneten Pflichtfelder aus.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                // Returning here skips updateInDB, DialogResult and Close, so the user can correct
                // the input and press OK again.
                return;
            }
            // The warehouse is written only here; all edits before this point change the in-memory
            // object alone.
            warenLager.updateInDB();
            // A caller using ShowDialog gets OK only after updateInDB has returned. If it throws,
            // this line is not reached and the exception propagates out of the click handler.
            DialogResult = DialogResult.OK;
            // Closes the form explicitly after DialogResult has been set.
            Close();
        }
    }
}
