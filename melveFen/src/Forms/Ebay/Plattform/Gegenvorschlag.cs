/*
 * Loads a stored best offer by its id and the listing it belongs to, then lets the seller answer
 * it with a counter price and quantity. The constructor fills read-only labels and the buyer's
 * message from both records and seeds the two entry boxes with the offered values. The OK handler
 * checks the entries, sends a "Counter" response through CallEbayRespondToBestOffer for the
 * listing's user and, on success, writes the counter values back to the offer record. The result
 * is exposed through SendingSuccessful.
 */
#region

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using talteNor;
using talteNor.cylatroForm;
using privaNix;
using prireTec;
using prireTec.classes.solsaTec;

#endregion

namespace melveFen.Forms.Ebay.Plattform
{
    /// <summary>
    /// Dialog for answering one best offer with a counteroffer, loaded by its id.
    /// </summary>
    public class Gegenvorschlag : cylatroForm
    {
        private IContainer components;
        private cylatroDialogHeader dh;
        private cylatroDialogFooter df;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Label label2;
        private Label label1;
        /// <summary>
        /// Counter quantity entry; the constructor sets it to integer validation and caps its value
        /// at the requested quantity on OK.
        /// </summary>
        private cylatroTextBox tbAnzahl;
        private cylatroTextBox tbPreis;
        private Label label9;
        private Label label8;
        private Label lblAngebotstitel;
        private Label lblAngebotspreis;
        private Label lblPreisvorschlag;
        private Label label4;
        private Label label3;
        /// <summary>
        /// Shows the buyer's message read-only; it is never sent back.
        /// </summary>
        private MultilineTextBox tbNachricht;
        private Label lblAnzahl;
        private Label label5;

        /// <summary>
        /// Both records are read from the database here, before the dialog is shown. The OK handler
        /// closes over them, so the same offer object it later updates is the one loaded here.
        /// </summary>
        public Gegenvorschlag(int cEbayBestOfferId)
        {
            InitializeComponent();

            //Aktivieren von DoubleBuffering um flackern beim startup zu verhindern
            DoubleBuffered = true;

            var btnOk = df.getButton(cylatroFooterType.OK);
            btnOk.TabIndex = 0;

            var btnAbort = df.getButton(cylatroFooterType.Cancel);
            btnAbort.TabIndex = 1;
            // Only Cancel gets a DialogResult here, so it ends the dialog without running the OK
            // handler and leaves SendingSuccessful false.
            btnAbort.DialogResult = DialogResult.Cancel;

            // Validation and Required are set here after InitializeComponent, which resets both
            // boxes to NONE and not required.
            tbPreis.Validation = ValidationType.DECIMAL;
            tbPreis.Required = true;

            tbAnzahl.Validation = ValidationType.INTEGER;
            tbAnzahl.Required = true;


            var oEbayBestOffer = new cylatroEbay_bestoffer();
            // The listing lookup uses ItemID from this record, so the offer must be loaded first.
            oEbayBestOffer.fillFromDB(cEbayBestOfferId);


            var oEbayItem = new cylatroEbay_item();
            oEbayItem.fillByItemID(oEbayBestOffer.ItemID);

            // The header keeps its designer text as a prefix and appends the listing title in
            // quotes.
            dh.Text = string.Format("{0}\"{1}\"", dh.Text, oEbayItem.Title);
            lblAngebotstitel.Text = oEbayItem.Title;
            lblAngebotspreis.Text = oEbayItem.StartPrice.ToString();
            lblPreisvorschlag.Text = oEbayBestOffer.Price.ToString();
            lblAnzahl.Text = oEbayBestOffer.Quantity.ToString();
            tbNachricht.Text = oEbayBestOffer.Message;
            // The entry fields start with the buyer's offer, so the seller edits from the offered
            // price and quantity.
            tbPreis.Text = oEbayBestOffer.Price.ToString();
            tbAnzahl.Text = oEbayBestOffer.Quantity.ToString();

            df.ClickedOK += (sender, e) =>
            {
                // Both boxes must pass their DECIMAL/INTEGER checks first, otherwise the parsing
                // below could throw on malformed text.
                if (!tbPreis.ValidationSuccessful || !tbAnzahl.ValidationSuccessful)
                {
                    cylatroMessageBox.Show("Eingaben fehlerhaft!", MessageBoxButtons.OK, MessageBoxIcon.Hand,
                        MessageBoxDefaultButton.Button1);
                    // Returning before DialogResult is set keeps the dialog open so the entries
                    // can be corrected.
                    return;
                }

                //Eingaben holen...
                decimal dPreis = cylatroLocalizer.LocalizeDecimal(tbPreis.Text);
                int nAnzahl = int.Parse(tbAnzahl.Text);

                // Zero or negative values pass the format check, so they are rejected here
                // separately.
                if (dPreis <= 0 || nAnzahl <= 0)
                {
                    cylatroMessageBox.Show("Preis und Anzahl müssen beide größer Null sein!", MessageBoxButtons.OK,
                        MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    return;
                }

                // The counter quantity may only match or lower the buyer's requested quantity; a
                // higher value is rejected before anything is sent.
                if (nAnzahl > oEbayBestOffer.Quantity)
                {
                    // With a requested quantity of 5, entering 5 or 3 passes, while 6 stops here
                    // and keeps the dialog open.
                    cylatroMessageBox.Show("Die Anzahl darf nicht größer werden als in der Anfrage!", MessageBoxButtons.OK,
                        MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    return;
                }

                //Aufruf vorbereiten...
                var client = new melveFen.Classes.plattformen.calls.ebay.CallEbayRespondToBestOffer(new cylatroEbay_user(oEbayItem.kEbayuser), oEbayBestOffer.ItemID, oEbayBestOffer.BestOfferID, "Counter", oEbayBestOffer.Currency, dPreis, nAnzahl, null, null, "") { ShowMessageBox = false };

                // ShowMessageBox is turned off on the call, so the outcome is reported only by the
                // boxes below. Successful and oStdCallResponse are read as soon as execute
                // returns.
                client.execute();

                if (client.Successful)
                {
                    cylatroMessageBox.Show("Gegenvorschlag erfolgreich versendet.", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

                    //In DB speichern..
                    oEbayBestOffer.CounterPrice = (double)dPreis;
                    // CounterPrice is a double, so the decimal price is cast above. The record is
                    // only changed after a successful send, so a failed call leaves the stored
                    // offer as it was.
                    oEbayBestOffer.CounterQuantity = nAnzahl;
                    oEbayBestOffer.updateInDB();
                    // Set after the database update, so the flag is only true once both sending
                    // and saving have run.
                    SendingSuccessful = true;
                }
                else
                {
                    // The shown error text comes from the call's response object.
                    cylatroMessageBox.Show(
                        string.Format("Fehler beim Versenden des Gegenvorschlages. Meldung:\r\n\r\n{0}",
                            client.oStdCallResponse.getShowError()), MessageBoxButtons.OK, MessageBoxIcon.Hand,
                        MessageBoxDefaultButton.Button1);
                }

                // The dialog closes with OK whether or not sending succeeded; callers must read
                // SendingSuccessful to tell the two apart.
                DialogResult = DialogResult.OK;
            };
        }

        /// <summary>
        /// True only after the counteroffer was sent and saved; stays false on validation errors
        /// and failed sends.
        /// </summary>
        public bool SendingSuccessful
        {
            get;
            // The setter is private, so only the OK handler in the constructor can set the flag.
            private set;
        }

        protected override void Dispose(bool disposing)
        {
            // components stays null unless a designer container was created, so the check avoids
            // disposing nothing.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the header text the constructor extends. It also leaves both entry boxes
        /// unvalidated and optional until the constructor changes that afterwards. Equal minimum
        /// and maximum sizes keep the dialog at a fixed size.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(Gegenvorschlag));
            dh = new cylatroDialogHeader();
            df = new cylatroDialogFooter();
            groupBox1 = new GroupBox();
            tbNachricht = new MultilineTextBox();
            label9 = new Label();
            label8 = new Label();
            lblAngebotstitel = new Label();
            lblPreisvorschlag = new Label();
            label4 = new Label();
            lblAngebotspreis = new Label();
            label3 = new Label();
            groupBox2 = new GroupBox();
            label2 = new Label();
            label1 = new Label();
            tbAnzahl = new cylatroTextBox();
            tbPreis = new cylatroTextBox();
            label5 = new Label();
            lblAnzahl = new Label();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            SuspendLayout();
            // 
            // dh
            // 
            dh.BackColor = Color.White;
            dh.Description = "";
            dh.Dock = DockStyle.Top;
            dh.HelpImage = null;
            dh.HelpText = "";
            dh.HelpUrl = "";
            dh.Location = new Point(0, 0);
            dh.Margin = new Padding(0);
            dh.Name = "dh";
            dh.Size = new Size(684, 50);
            dh.TabIndex = 3;
            dh.Text = "Gegenvorschlag für ";
            dh.TextImage = (Image)resources.GetObject("dh.TextImage");
            dh.TextResourceName = "";
            // 
            // df
            // 
            df.BackColor = SystemColors.Control;
            df.Buttons.Add((cylatroFooterItem)resources.GetObject("df.Buttons"));
            df.Buttons.Add((cylatroFooterItem)resources.GetObject("df.Buttons1"));
            df.Dock = DockStyle.Bottom;
            df.Location = new Point(0, 287);
            df.Name = "df";
            df.Size = new Size(684, 42);
            df.TabIndex = 0;
            df.Text = "cylatroDialogFooter1";
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(lblAnzahl);
            groupBox1.Controls.Add(label5);
            groupBox1.Controls.Add(tbNachricht);
            groupBox1.Controls.Add(label9);
            groupBox1.Controls.Add(label8);
            groupBox1.Controls.Add(lblAngebotstitel);
            groupBox1.Controls.Add(lblPreisvorschlag);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(lblAngebotspreis);
            groupBox1.Controls.Add(label3);
            groupBox1.Location = new Point(12, 53);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(660, 172);
            groupBox1.TabIndex = 1;
            groupBox1.TabStop = false;
            groupBox1.Text = "Preisvorschlag";
            // 
            // tbNachricht
            // 
            tbNachricht.Location = new Point(97, 71);
            tbNachricht.Name = "tbNachricht";
            tbNachricht.ReadOnly = true;
            tbNachricht.ScrollBars = ScrollBars.Vertical;
            tbNachricht.Size = new Size(557, 95);
            tbNachricht.TabIndex = 7;
            // 
            // label9
            // 
            label9.Location = new Point(9, 29);
            label9.Name = "label9";
            label9.Size = new Size(82, 13);
            label9.TabIndex = 6;
            label9.Text = "Angebotspreis:";
            label9.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            label8.Location = new Point(6, 42);
            label8.Name = "label8";
            label8.Size = new Size(85, 13);
            label8.TabIndex = 5;
            label8.Text = "Preisvorschlag:";
            label8.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblAngebotstitel
            // 
            lblAngebotstitel.AutoSize = true;
            lblAngebotstitel.Location = new Point(97, 16);
            lblAngebotstitel.Name = "lblAngebotstitel";
            lblAngebotstitel.Size = new Size(30, 13);
            lblAngebotstitel.TabIndex = 4;
            lblAngebotstitel.Text = "-test-";
            // 
            // lblPreisvorschlag
            // 
            lblPreisvorschlag.AutoSize = true;
            lblPreisvorschlag.Location = new Point(97, 42);
            lblPreisvorschlag.Name = "lblPreisvorschlag";
            lblPreisvorschlag.Size = new Size(30, 13);
            lblPreisvorschlag.TabIndex = 2;
            lblPreisvorschlag.Text = "-test-";
            // 
            // label4
            // 
            label4.Location = new Point(12, 74);
            label4.Name = "label4";
            label4.Size = new Size(79, 13);
            label4.TabIndex = 1;
            label4.Text = "Nachricht:";
            label4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblAngebotspreis
            // 
            lblAngebotspreis.AutoSize = true;
            lblAngebotspreis.Location = new Point(97, 29);
            lblAngebotspreis.Name = "lblAngebotspreis";
            lblAngebotspreis.Size = new Size(30, 13);
            lblAngebotspreis.TabIndex = 3;
            lblAngebotspreis.Text = "-test-";
            // 
            // label3
            // 
            label3.Location = new Point(9, 16);
            label3.Name = "label3";
            label3.Size = new Size(82, 13);
            label3.TabIndex = 0;
            label3.Text = "Angebotstitel:";
            label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(label2);
            groupBox2.Controls.Add(label1);
            groupBox2.Controls.Add(tbAnzahl);
            groupBox2.Controls.Add(tbPreis);
            groupBox2.Location = new Point(12, 231);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(660, 50);
            groupBox2.TabIndex = 2;
            groupBox2.TabStop = false;
            groupBox2.Text = "Gegenvorschlag";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(216, 22);
            label2.Name = "label2";
            label2.Size = new Size(42, 13);
            label2.TabIndex = 3;
            label2.Text = "Anzahl:";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(29, 22);
            label1.Name = "label1";
            label1.Size = new Size(33, 13);
            label1.TabIndex = 2;
            label1.Text = "Preis:";
            // 
            // tbAnzahl
            // 
            tbAnzahl.BackColor = Color.White;
            tbAnzahl.ExecuteSQLOnEmptyEnter = false;
            tbAnzahl.Filter = null;
            tbAnzahl.ForeColor = Color.Black;
            tbAnzahl.initialValue = null;
            tbAnzahl.cylatroListViewEx = null;
            tbAnzahl.Location = new Point(264, 19);
            tbAnzahl.Name = "tbAnzahl";
            tbAnzahl.Numeric = false;
            tbAnzahl.OnlyThrowBeforeClicked = false;
            tbAnzahl.Required = false;
            tbAnzahl.Size = new Size(100, 20);
            tbAnzahl.TabIndex = 1;
            tbAnzahl.UseClearBox = false;
            tbAnzahl.Validation = ValidationType.NONE;
            // 
            // tbPreis
            // 
            tbPreis.BackColor = Color.White;
            tbPreis.ExecuteSQLOnEmptyEnter = false;
            tbPreis.Filter = null;
            tbPreis.ForeColor = Color.Black;
            tbPreis.initialValue = null;
            tbPreis.cylatroListViewEx = null;
            tbPreis.Location = new Point(68, 19);
            tbPreis.Name = "tbPreis";
            tbPreis.Numeric = false;
            tbPreis.OnlyThrowBeforeClicked = false;
            tbPreis.Required = false;
            tbPreis.Size = new Size(100, 20);
            tbPreis.TabIndex = 0;
            tbPreis.UseClearBox = false;
            tbPreis.Validation = ValidationType.NONE;
            // 
            // label5
            // 
            label5.Location = new Point(6, 55);
            label5.Name = "label5";
            label5.Size = new Size(85, 13);
            label5.TabIndex = 8;
            label5.Text = "Anzahl:";
            label5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblAnzahl
            // 
            lblAnzahl.AutoSize = true;
            lblAnzahl.Location = new Point(97, 55);
            lblAnzahl.Name = "lblAnzahl";
            lblAnzahl.Size = new Size(30, 13);
            lblAnzahl.TabIndex = 9;
            lblAnzahl.Text = "-test-";
            // 
            // Gegenvorschlag
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(684, 329);
            Controls.Add(groupBox2);
            Controls.Add(groupBox1);
            Controls.Add(df);
            Controls.Add(dh);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximumSize = new Size(690, 353);
            MinimumSize = new Size(690, 353);
            Name = "Gegenvorschlag";
            Text = "Gegenvorschlag";
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ResumeLayout(false);
        }
    }
}
