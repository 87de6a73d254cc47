/*
 * Edits the stored settings record for the signature portal: customer number, mail key, API key, a
 * provision flag and a PDF folder. The constructor loads that record into the fields, or shows an
 * info dialog when none exists. Saving checks that all four text fields are non-empty, then
 * empties the table and inserts one new row built from the form. The balance button saves first,
 * then queries a web service with the same values and shows the result in a label.
 */
using privaNix;
using melveFen.Classes;
using melveFen.Classes.Ausgabe.Mailen.Signatur.Signaturportal;
using melveFen.Forms.SignaturPortal;
using prireTec;
using prireTec.classes;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace melveFen.Forms.SignaturPortal
{
    public class SignaturPortal : Form
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private IContainer components;

        private Label label1;

        private TextBox txtKd;

        private Label label2;

        private TextBox txtMailKey;

        private Label label4;

        private TextBox txtApiKey;

        private LinkLabel linkMailKey;

        private CheckBox chkProvision;

        private Label label5;

        private TextBox txtFolder;

        private Button btnFolder;

        private FolderBrowserDialog folderBrowserDialog1;

        private Button btnSave;

        private Button btnCancel;

        private Button btnGuthaben;

        private Label lbGuthaben;

        private GroupBox groupBox1;

        private GroupBox groupBox2;

        private GroupBox groupBox3;

        private Label lbdescription;

        private Label label1euro;

        private Label label2euro;

        private Button btnQuestion;

        public SignaturPortal()
        {
            InitializeComponent();
            // The click target comes from a shared constant, not from the label text, so changing
            // the visible text does not change what opens.
            linkMailKey.LinkClicked += new LinkLabelLinkClickedEventHandler(OnLinkClicked);
            // The link spans the whole text, from index 0 over Text.Length characters, and its
            // LinkData holds the target that OnLinkClicked reads.
            linkMailKey.Links.Add(0, linkMailKey.Text.Length, cylatroSig.cylatroSigLinks.URLMAILKEY);

            // Clears the designer placeholder so the balance label stays empty until a query
            // succeeds.
            lbGuthaben.Text = "";
            // A null result means no settings have been saved yet.
            var sigportal = (dbSigportal)DB.getSingleObject(cylatroSig.cylatroSigLinks.SIGPORTAL, typeof(dbSigportal));
            if (sigportal != null)
            {
                txtMailKey.Text = sigportal.get(dbSigportal.MAILKEY);
                txtApiKey.Text = sigportal.get(dbSigportal.APIKEY);
                txtKd.Text = sigportal.get(dbSigportal.KDNR);
                // Any value above zero checks the box, matching the "1" or "0" that Save writes.
                if (sigportal.getInt(dbSigportal.PROVISION) > 0)
                {
                    chkProvision.Checked = true;
                }
                txtFolder.Text = sigportal.get(dbSigportal.PATH_TO_PDF);
            }
            else
            {
                // ShowDialog blocks the constructor, so the info dialog appears and closes before
                // this form is shown.
                var info = new SignaturPortalInfo();
                info.ShowDialog();
            }
        }

        /// <summary>
        /// Marks the clicked link as visited and passes its LinkData to Process.Start only when it
        /// is a string; any other data is ignored.
        /// </summary>
        private void OnLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Set the link that was clicked
            // as visited.
            linkMailKey.Links[linkMailKey.Links.IndexOf(e.Link)].Visited = true;

            // Determine which link was clicked within the LinkLabel.
            if (e.Link.LinkData is string target)
            {
                // Display the appropriate link based
                // on the value of the LinkData property of the Link object.
                Process.Start(target);
            }
        }

        /// <summary>
        /// The folder text box is read-only, so this dialog is the only way to set the path from
        /// the form; a cancelled dialog keeps the old path.
        /// </summary>
        private void OnFileBrowser(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                txtFolder.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// Checks the mail key, API key, customer number and folder in that order and stops at the
        /// first empty one with a single message. Only emptiness is tested, so whitespace passes
        /// and the customer number is not checked for digits.
        /// </summary>
        private bool OnCheckInput()
        {
            if (txtMailKey.Text.Length < 1)
            {
                cylatroMessageBox.Show("Es muss ein Mailkey angegeben werden.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

                return false;
            }
            if (txtApiKey.Text.Length < 1)
            {
                cylatroMessageBox.Show("Es muss ein ApiKey angegeben werden.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

                return false;
            }
            if (txtKd.Text.Length < 1)
            {
                cylatroMessageBox.Show("Es muss eine Kundennummer angegeben werden.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

                return false;
            }
            if (txtFolder.Text.Length < 1)
            {
                cylatroMessageBox.Show("Es muss ein Pfad angegeben werden.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

                return false;
            }
            return true;
        }

        //DB
        private void Save()
        {
            // Emptying the table before the insert makes the saved settings replace the old ones
            // instead of adding a second row.
            DB.executeCommandSQL("TRUNCATE " + dbSigportal.TAB + ";");
            var db = new dbSigportal();

            db.set(dbSigportal.KDNR, txtKd.Text);
            db.set(dbSigportal.MAILKEY, txtMailKey.Text);
            db.set(dbSigportal.APIKEY, txtApiKey.Text);
            db.set(dbSigportal.PATH_TO_PDF, txtFolder.Text);
            // The flag is stored as the text "1" or "0", which the constructor reads back with
            // getInt.
            if (chkProvision.Checked)
            {
                db.set(dbSigportal.PROVISION, "1");
            }
            else
            {
                db.set(dbSigportal.PROVISION, "0");
            }
            db.insert(false);
        }

        /// <summary>
        /// The form closes only after validation passed and Save ran; invalid input keeps it open
        /// with its values.
        /// </summary>
        private void CloseClick(object sender, EventArgs e)
        {
            if (OnCheckInput())
            {
                Save();

                Close();
            }
        }

        private void ChkClick(object sender, EventArgs e)
        {
            // Saving first keeps the stored settings equal to the values sent to the service.
            if (OnCheckInput())
            {
                Save();
                var cursor = Cursor.Current;

                Cursor.Current = Cursors.WaitCursor;
                var serviceHandler = new SigPortalServiceHandlerService();
                try
                {
                    // The parse result is discarded, so a non-numeric customer number such as
                    // "12a" is sent as 0.
                    _ = int.TryParse(txtKd.Text, out int customerNumber);
                    var balance = serviceHandler.balance(txtMailKey.Text, txtApiKey.Text, customerNumber);
                    var output = balance.ToString();

                    lbGuthaben.Text = "Guthaben: " + output;
                }
                catch (Exception k)
                {
                    // On failure the full exception text is shown and the balance label keeps its
                    // previous text.
                    cylatroMessageBox.Show("Error(ChkClick):" + k.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                // Disposal and restoring the saved cursor run after the try/catch on both the
                // success and error paths.
                serviceHandler.Dispose();
                Cursor.Current = cursor;
            }
        }

        private void mail_clientTrial(object sender, EventArgs e)
        {
            Process.Start("https://mail-client.net/kostenlos-testen/");
        }

        private void tastaturDown(object sender, KeyPressEventArgs e)
        {
            // Convert.ToChar(Keys.Escape) yields character 27, the Escape key press.
            if (e.KeyChar == Convert.ToChar(Keys.Escape))
            {
                Close();
            }
        }

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on an explicit Dispose, not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(SignaturPortal));
            label1 = new System.Windows.Forms.Label();
            txtKd = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            txtMailKey = new System.Windows.Forms.TextBox();
            label4 = new System.Windows.Forms.Label();
            txtApiKey = new System.Windows.Forms.TextBox();
            linkMailKey = new System.Windows.Forms.LinkLabel();
            chkProvision = new System.Windows.Forms.CheckBox();
            label5 = new System.Windows.Forms.Label();
            txtFolder = new System.Windows.Forms.TextBox();
            btnFolder = new System.Windows.Forms.Button();
            folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            btnSave = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            btnGuthaben = new System.Windows.Forms.Button();
            lbGuthaben = new System.Windows.Forms.Label();
            groupBox1 = new System.Windows.Forms.GroupBox();
            groupBox2 = new System.Windows.Forms.GroupBox();
            groupBox3 = new System.Windows.Forms.GroupBox();
            lbdescription = new System.Windows.Forms.Label();
            label1euro = new System.Windows.Forms.Label();
            label2euro = new System.Windows.Forms.Label();
            btnQuestion = new System.Windows.Forms.Button();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox3.SuspendLayout();
            SuspendLayout();
            //
            // label1
            //
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(32, 25);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(84, 13);
            label1.TabIndex = 0;
            label1.Text = "Kundennummer:";
            //
            // txtKd
            //
            txtKd.Location = new System.Drawing.Point(35, 42);
            txtKd.Name = "txtKd";
            txtKd.Size = new System.Drawing.Size(235, 20);
            txtKd.TabIndex = 1;
            //
            // label2
            //
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(32, 80);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(78, 13);
            label2.TabIndex = 2;
            label2.Text = "API - Schlüssel";
            //
            // txtMailKey
            //
            txtMailKey.Location = new System.Drawing.Point(35, 97);
            txtMailKey.Name = "txtMailKey";
            txtMailKey.Size = new System.Drawing.Size(235, 20);
            txtMailKey.TabIndex = 3;
            //
            // label4
            //
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(32, 134);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(467, 13);
            label4.TabIndex = 4;
            label4.Text = "MailKey (Api Schlüssel) - Unter dem Link wird der angezeigte Schlüssel in dieses Feld kopiert";
            //
            // txtApiKey
            //
            txtApiKey.Location = new System.Drawing.Point(35, 151);
            txtApiKey.Name = "txtApiKey";
            txtApiKey.Size = new System.Drawing.Size(235, 20);
            txtApiKey.TabIndex = 5;
            txtApiKey.UseSystemPasswordChar = true;
            //
            // linkMailKey
            //
            linkMailKey.AutoSize = true;
            linkMailKey.Location = new System.Drawing.Point(27, 462);
            linkMailKey.Name = "linkMailKey";
            linkMailKey.Size = new System.Drawing.Size(218, 13);
            linkMailKey.TabIndex = 6;
            linkMailKey.TabStop = true;
            linkMailKey.Text = "https://www.signaturportal.de";
            //
            // chkProvision
            //
            chkProvision.AutoSize = true;
            chkProvision.Location = new System.Drawing.Point(35, 186);
            chkProvision.Name = "chkProvision";
            chkProvision.Size = new System.Drawing.Size(467, 17);
            chkProvision.TabIndex = 7;
            chkProvision.Text = "versteckt Provision (Wenn die Befehlssignatur genutzt wird)";
            chkProvision.UseVisualStyleBackColor = true;
            //
            // label5
            //
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(32, 206);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(191, 13);
            label5.TabIndex = 8;
            label5.Text = "Ordner in der die PDFs abgelegt werden sollen";
            //
            // txtFolder
            //
            txtFolder.Location = new System.Drawing.Point(34, 223);
            txtFolder.Name = "txtFolder";
            txtFolder.ReadOnly = true;
            txtFolder.Size = new System.Drawing.Size(353, 20);
            txtFolder.TabIndex = 9;
            //
            // btnFolder
            //
            btnFolder.Location = new System.Drawing.Point(393, 223);
            btnFolder.Name = "btnFolder";
            btnFolder.Size = new System.Drawing.Size(25, 20);
            btnFolder.TabIndex = 10;
            btnFolder.Text = "...";
            btnFolder.UseVisualStyleBackColor = true;
            btnFolder.Click += new System.EventHandler(OnFileBrowser);
            //
            // btnSave
            //
            btnSave.Location = new System.Drawing.Point(599, 12);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(75, 23);
            btnSave.TabIndex = 11;
            btnSave.Text = "Übernehmen";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += new System.EventHandler(CloseClick);
            //
            // btnCancel
            //
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(599, 41);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 12;
            btnCancel.Text = "Abbrechen";
            btnCancel.UseVisualStyleBackColor = true;
            //
            // btnGuthaben
            //
            btnGuthaben.Location = new System.Drawing.Point(18, 22);
            btnGuthaben.Name = "btnGuthaben";
            btnGuthaben.Size = new System.Drawing.Size(118, 44);
            btnGuthaben.TabIndex = 13;
            btnGuthaben.Text = "Guthaben abfragen";
            btnGuthaben.UseVisualStyleBackColor = true;
            btnGuthaben.Click += new System.EventHandler(ChkClick);
            //
            // lbGuthaben
            //
            lbGuthaben.AutoSize = true;
            lbGuthaben.Location = new System.Drawing.Point(152, 38);
            lbGuthaben.Name = "lbGuthaben";
            lbGuthaben.Size = new System.Drawing.Size(46, 13);
            lbGuthaben.TabIndex = 14;
            lbGuthaben.Text = "Guthaben";
            //
            // groupBox1
            //
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(txtKd);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(txtMailKey);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(btnFolder);
            groupBox1.Controls.Add(txtApiKey);
            groupBox1.Controls.Add(txtFolder);
            groupBox1.Controls.Add(chkProvision);
            groupBox1.Controls.Add(label5);
            groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            groupBox1.Location = new System.Drawing.Point(12, 110);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(581, 256);
            groupBox1.TabIndex = 15;
            groupBox1.TabStop = false;
            groupBox1.Text = "Eingabefelder";
            //
            // groupBox2
            //
            groupBox2.Controls.Add(btnGuthaben);
            groupBox2.Controls.Add(lbGuthaben);
            groupBox2.Location = new System.Drawing.Point(12, 372);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(581, 81);
            groupBox2.TabIndex = 16;
            groupBox2.TabStop = false;
            groupBox2.Text = "Aktuelles Guthaben";
            //
            // groupBox3
            //
            groupBox3.Controls.Add(lbdescription);
            groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            groupBox3.Location = new System.Drawing.Point(12, 3);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(581, 101);
            groupBox3.TabIndex = 17;
            groupBox3.TabStop = false;
            groupBox3.Text = "Bitte beachten";
            //
            // lbdescription
            //
            lbdescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbdescription.Location = new System.Drawing.Point(15, 21);
            lbdescription.Name = "lbdescription";
            lbdescription.Size = new System.Drawing.Size(560, 69);
            lbdescription.TabIndex = 0;
            lbdescription.Text = resources.GetString("Sigportal_description");
            //
            // label1euro
            //
            label1euro.AutoSize = true;
            label1euro.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            label1euro.Location = new System.Drawing.Point(275, 459);
            label1euro.Name = "label1euro";
            label1euro.Size = new System.Drawing.Size(278, 17);
            label1euro.TabIndex = 18;
            label1euro.Text = "24,50€/Jahr";
            //
            // label2euro
            //
            label2euro.AutoSize = true;
            label2euro.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            label2euro.Location = new System.Drawing.Point(555, 459);
            label2euro.Name = "label2euro";
            label2euro.Size = new System.Drawing.Size(39, 17);
            label2euro.TabIndex = 19;
            label2euro.Text = "30,50€";
            //
            // btnQuestion
            //
            btnQuestion.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnQuestion.FlatAppearance.BorderSize = 0;
            btnQuestion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnQuestion.Image = (System.Drawing.Image)resources.GetObject("help");
            btnQuestion.Location = new System.Drawing.Point(599, 112);
            btnQuestion.Name = "btnQuestion";
            btnQuestion.Size = new System.Drawing.Size(29, 24);
            btnQuestion.TabIndex = 20;
            btnQuestion.UseVisualStyleBackColor = true;
            btnQuestion.Click += new System.EventHandler(mail_clientTrial);
            //
            // SignaturPortal
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(705, 512);
            Controls.Add(btnQuestion);
            Controls.Add(label2euro);
            Controls.Add(label1euro);
            Controls.Add(groupBox3);
            Controls.Add(groupBox2);
            Controls.Add(groupBox1);
            Controls.Add(btnCancel);
            Controls.Add(btnSave);
            Controls.Add(linkMailKey);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            Name = "SignaturPortal";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Signaturportal - Einstellungen";
            KeyPress += new System.Windows.Forms.KeyPressEventHandler(tastaturDown);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox3.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
