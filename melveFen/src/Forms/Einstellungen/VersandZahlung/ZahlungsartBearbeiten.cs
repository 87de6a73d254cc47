/*
 * A Windows Forms dialog that creates or edits one payment method, its name per language and its
 * invoice print texts per language. The constructor loads the payment method or reserves a new
 * key, fills the name list view with per-language rows and builds one print-text record for each
 * numeric entry of the language combo box. Choosing a language copies its print texts into the two
 * text boxes, and each edit in those boxes is written back right away, either onto the payment
 * method or onto that language's record. Saving writes the payment method first, then one name row
 * per list view row, then the print-text records, and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using talteNor;
using talteNor.cylatroListViewEx;
using privaNix;
using prireTec;
using prireTec.classes.solsaTec;
using mellaRel.StructsAndEnums;

namespace melveFen.Forms.Einstellungen.VersandZahlung
{
    public class ZahlungsartBearbeiten : talteNor.cylatroForm.cylatroForm
    {
        /// <summary>
        /// Save turns this placeholder back into an empty string, so a name typed as exactly this
        /// text is stored as empty.
        /// </summary>
        private const string cSpracheNichtGesetzt = "nicht gesetzt";

        /// <summary>
        /// A null argument opens the dialog to create a new payment method; otherwise the given one
        /// is edited.
        /// </summary>
        public ZahlungsartBearbeiten(ixdaZa oZahlungsArt)
        {
            // The text box is the shared in-place editor for the name column and is shown only
            // while a cell is edited.
            tb.Visible = false;
            oZahlung = oZahlungsArt;
            InitializeComponent();

            //Controls adden.
            lvSprachen.Controls.Add(tb);

            //Helpurl
            pnlHeader.HelpUrl = "http://wiki.vendor.example/index.php?title=Kategorie:Wawi:Einstellungen#Zahlungsarten";

            //init ComboBoxen
            this.cbEbay.init(cylatroComboBoxAmazon.cylatroComboBoxSelect.ZahlungsartEbay);
            // The values of these items are language keys; later code parses them with int.Parse
            // or int.TryParse.
            this.cbSprachen.init(cylatroComboBoxAmazon.cylatroComboBoxSelect.VersandSpracheISO);


            // The last argument of each header names the member the column shows; cName matches
            // the member set on every language row below, so edits in that column land on the row
            // objects.
            List<cylatroListViewExHeader> headers = new List<cylatroListViewExHeader>();
            cylatroListViewExHeader header;
            header = new cylatroListViewExHeader(1, 0, "Sprache", "cNameDeu");
            headers.Add(header);
            header = new cylatroListViewExHeader(2, 1, "Name", "cName");
            header.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.cylatroStringEditMode;
            headers.Add(header);
            this.lvSprachen.setListViewHeader(headers);

            #region vorhandene Zahlungsart
            //bearbeiten
            if (oZahlung != null)
            {
                this.pnlHeader.Text = "Zahlungsart " + oZahlung.cName + " bearbeiten";
                this.pnlHeader.Description = "Hier können Sie die Zahlungsart bearbeiten";
                //Felder zuweisen
                tbZahlungsart.Text = oZahlung.cName;
                tbKonto.Text = oZahlung.cKonto;
                cbLastschrift.Checked = (oZahlung.nLastschrift == 1);
                cbAuslieferungVorZahlung.Checked = (oZahlung.nAusliefernVorZahlung == 1);

                // An empty payment option leaves the marketplace mapping unselected.
                if (!string.IsNullOrEmpty(oZahlung.cPaymentOption))
                {
                    // If no item's value equals the stored option, the selection is left as init
                    // set it.
                    foreach (cylatroComboBoxItemAmazon oItem in this.cbEbay.Items)
                    {
                        if (oItem.Value == oZahlung.cPaymentOption)
                        {
                            this.cbEbay.SelectedItem = oItem;
                            break;
                        }
                    }
                }

                lUsedSprachen.fillWithNonStandard();
                foreach (cylatroSpracheused oSprache in lUsedSprachen)
                {
                    // Loads the stored name row for this language and payment method.
                    ixdaZasprache oZAS = new ixdaZasprache(oSprache.kSprache, oZahlung.kZahlungsart);
                    // Languages without a stored name show a fixed placeholder so the row can
                    // still be edited.
                    oSprache.addOrSetMember("cName", oZAS.cName.Length == 0 ? cSpracheNichtGesetzt : oZAS.cName, System.Data.SqlDbType.VarChar);
                }
            }
                #endregion
            //Neukonfiguration
            else
            {
                // bNeu is what makes save insert instead of update.
                bNeu = true;
                this.oZahlung = new ixdaZa();
                // The next key is reserved through a stored procedure that returns the last used
                // value, so one is added; fillFromDB then loads whatever row exists for that key,
                // which for a fresh key leaves the defaults.
                int iNext = int.Parse(DB.getScalar("EXEC spGetAndUpdatePK 'tZahlungsart'")) + 1;
                oZahlung.kZahlungsart = iNext;
                oZahlung.fillFromDB(iNext);

                this.pnlHeader.Text = "Neue Zahlungsart anlegen";
                this.pnlHeader.Description = "Hier können Sie neue Zahlungsarten anlegen";
                lUsedSprachen.fillWithNonStandard();
                foreach (cylatroSpracheused oSprache in lUsedSprachen)
                {
                    ixdaZasprache oZAS = new ixdaZasprache(oSprache.kSprache, oZahlung.kZahlungsart);
                    oSprache.addOrSetMember("cName", oZAS.cName.Length == 0 ? cSpracheNichtGesetzt : oZAS.cName, System.Data.SqlDbType.VarChar);
                }
            }

            //ZahlungsartSprachen initialisieren
            foreach (cylatroComboBoxItemAmazon cbiSpr in cbSprachen.Items)
            {
                // Items whose value is not a number are skipped and get no print-text record.
                int iSpr = 0;
                if (int.TryParse(cbiSpr.Value, out iSpr))
                {
                    ixdaZasprache lSpracheTemp = new ixdaZasprache(iSpr, oZahlung.kZahlungsart);
                    // A zero key shows no row was found, so the keys are set by hand to let a
                    // later save insert the row.
                    if ((lSpracheTemp.kSprache == 0) || (lSpracheTemp.kZahlungsart == 0))
                    {
                        try
                        {
                            lSpracheTemp.kSprache = iSpr;
                            lSpracheTemp.kZahlungsart = oZahlung.kZahlungsart;
                        }
                        catch (Exception)
                        {
                        }
                    }
                    // Each numeric language gets a record, whether it was found or not, because
                    // tbTextChanged and save look records up by kSprache in this list.
                    lZahlungsartSprachen.Add(lSpracheTemp);
                }
            }

            // Selecting the first language fires the change handler, which fills the print text
            // boxes from oZahlung and lZahlungsartSprachen; both must therefore be set before this line.
            this.cbSprachen.SelectedIndex = 0;

            // The list view holds these same row objects, and save reads them back through each
            // item's Tag.
            this.lvSprachen.setDataObjectList(this.lUsedSprachen, false);
        }

        private TextBox tb = new System.Windows.Forms.TextBox();
        /// <summary>
        /// Rows of the name list view, each carrying a cName member set in the constructor.
        /// </summary>
        private cylatroSpracheusedList lUsedSprachen = new cylatroSpracheusedList();
        /// <summary>
        /// Print-text records for the non-standard languages, looked up by kSprache; the standard
        /// language's texts live on oZahlung instead.
        /// </summary>
        private List<ixdaZasprache> lZahlungsartSprachen = new List<ixdaZasprache>();

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Abort, not Cancel, signals that the dialog was left without saving.
            this.DialogResult = DialogResult.Abort;
            this.Close();
        }

        /// <summary>
        /// GetSubItemAt returns the column index under the mouse and hands back the item; index 1
        /// is the name column defined by the headers.
        /// </summary>
        private void lvSprachen_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListViewItem lvi;
            int col = this.lvSprachen.GetSubItemAt(e.X, e.Y, out lvi);
            // Only the second column, the name, can be edited.
            if (col == 1)
            {
                this.lvSprachen.StartEditing(tb, lvi, col);
            }
        }

        /// <summary>
        /// The order matters: the payment method is written first so its key exists before the name
        /// and text rows that refer to it.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The standard language's print texts are not copied here; tbTextChanged has already
            // put them on oZahlung.
            this.oZahlung.cName = this.tbZahlungsart.Text;
            this.oZahlung.nLastschrift = cbLastschrift.Checked ? 1 : 0;
            this.oZahlung.nAusliefernVorZahlung = cbAuslieferungVorZahlung.Checked ? 1 : 0;
            this.oZahlung.cKonto = this.tbKonto.Text;

            // With no selection, the stored payment option is left as loaded.
            if (this.cbEbay.SelectedIndex != -1)
            {
                // The value "0" stands for no mapping and is saved as an empty string.
                if (((cylatroComboBoxItemAmazon)cbEbay.SelectedItem).Value == "0")
                {
                    oZahlung.cPaymentOption = "";
                }
                else
                {
                    oZahlung.cPaymentOption = ((cylatroComboBoxItemAmazon)cbEbay.SelectedItem).Value;
                }
            }

            // bNeu is set only in the constructor's create branch.
            if (this.bNeu)
            {
                // In create mode the key reserved in the constructor is written with the new
                // record.
                this.oZahlung.insertInDB();
            }
            else
            {
                this.oZahlung.updateInDB();
            }

            //Zahlungsarten Sprachen schreiben
            for (int i = 0; i < this.lvSprachen.Items.Count; i++)
            {
                // Rows are read back through their Tag, so the edited names come from the list
                // view's objects, not from the controls.
                cylatroSpracheused oVersandSpracheTemp = (cylatroSpracheused)lvSprachen.getLVI(i).Tag;
                // The initializer runs after the constructor's load, so the keys and the name it
                // sets replace the loaded values.
                ixdaZasprache lSpracheTemp = new ixdaZasprache(oVersandSpracheTemp.kSprache, oZahlung.kZahlungsart)
                {
                    kZahlungsart = oZahlung.kZahlungsart,
                    kSprache = oVersandSpracheTemp.kSprache,
                    cName = oVersandSpracheTemp.getSafe("cName") == cSpracheNichtGesetzt ? "" : oVersandSpracheTemp.getSafe("cName"),
                };
                lSpracheTemp.saveInDB();
            }

            //Texte schreiben

            foreach(ixdaZasprache oText in this.lZahlungsartSprachen)
            {
                // A key of zero means the text object was created before the payment method had a
                // key, so it is bound to the current one before saving.
                if (oText.kZahlungsart == 0)
                {
                    oText.kZahlungsart = oZahlung.kZahlungsart;
                }
                
                // An existing row is always updated, so cleared texts are written too; a new row is
                // inserted only for languages with at least one print text.
                // The row count decides between update and insert, because a language row may
                // already exist from the name loop above, which runs first.
                string cExist = DB.getScalar("SELECT count(kZahlungsart) FROM tZahlungsartSprache WHERE kZahlungsart ="
                    + oText.kZahlungsart + " AND kSprache=" + oText.kSprache);
                // Any result other than "1", including "0", falls through to the insert branch.
                if (cExist == "1")
                {
                    // The name loop above has already saved the current name, so it is reloaded here.
                    oText.cName = new ixdaZasprache(oText.kSprache, oText.kZahlungsart).cName;
                    // Without this reload, updateInDB would write back the name loaded in the
                    // constructor and overwrite the one saved just above.
                    oText.updateInDB();
                }
                else if (!string.IsNullOrEmpty(oText.cPrtString) || (!string.IsNullOrEmpty(oText.cPrtStringVor)))
                {
                    oText.insertInDB();
                }
            }

            // OK tells the caller the changes were saved; btnClose uses Abort for the other case.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void cbSprachen_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The field keeps the raw item value; tbTextChanged parses its own copy instead of
            // using this field.
            kSprache = ((cylatroComboBoxItemAmazon)cbSprachen.SelectedItem).Value;
            int iSprache;
            int.TryParse(kSprache, out iSprache);
            // If the value is not a number, iSprache stays 0 and that is the key queried.
            string cStandard = DB.getScalar("SELECT nStandard FROM tSpracheUsed WHERE kSprache = " + iSprache);
            // The standard language keeps its print texts on the payment method itself; every
            // other language keeps them in its own language row.
            if (cStandard == "1")
            {
                // A null text on oZahlung shows as an empty box.
                if (!string.IsNullOrEmpty(oZahlung.cPrtStringVor))
                {
                    // Setting Text fires tbTextChanged when it differs from the box's current
                    // text, and that handler writes the same value back onto the chosen language.
                    tbAufRechnung.Text = oZahlung.cPrtStringVor;
                }
                else
                {
                    tbAufRechnung.Text = "";
                }
                if (!string.IsNullOrEmpty(oZahlung.cPrtString))
                {
                    tbNachRechnung.Text = oZahlung.cPrtString;
                }
                else
                {
                    tbNachRechnung.Text = "";
                }
            }
            else
            {
                // If no entry matches the chosen language, both text boxes keep the previous
                // language's texts.
                foreach (ixdaZasprache oText in lZahlungsartSprachen)
                {
                    // Only the first record with this key is used.
                    if (oText.kSprache == int.Parse(kSprache))
                    {
                        tbNachRechnung.Text = oText.cPrtString;
                        tbAufRechnung.Text = oText.cPrtStringVor;
                        break;
                    }
                }
            }
        }

        #region controls

        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private TextBox tbZahlungsart;
        private cylatroDialogHeader pnlHeader;
        private CheckBox cbLastschrift;
        private Label label2;
        private TextBox tbKonto;
        private Label label3;
        private TextBox tbAufRechnung;
        private Label label4;
        private TextBox tbNachRechnung;
        private cylatroComboBoxAmazon cbEbay;
        private Label label5;
        /// <summary>
        /// The payment method being edited; in create mode the constructor replaces the null
        /// argument with a new object.
        /// </summary>
        private prireTec.classes.solsaTec.ixdaZa oZahlung;
        private TextBox tbNachricht;
        private Label lblNachricht;
        private Label label7;
        private Label label8;
        private GroupBox groupBox1;
        private cylatroComboBoxAmazon cbSprachen;
        private Button btnClose;
        private Button btnSave;
        /// <summary>
        /// Set only in create mode; save uses it to choose between insert and update.
        /// </summary>
        private bool bNeu;
        /// <summary>
        /// The chosen language key as text, set by the language change handler.
        /// </summary>
        private string kSprache;
        private CheckBox cbAuslieferungVorZahlung;
        private cylatroListViewEx lvSprachen;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both print text boxes are wired to tbTextChanged here and the language combo to its
        /// change handler, so the constructor's SelectedIndex assignment reaches that handler only
        /// after this has run.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ZahlungsartBearbeiten));
            this.label1 = new System.Windows.Forms.Label();
            this.tbZahlungsart = new System.Windows.Forms.TextBox();
            this.pnlHeader = new privaNix.cylatroDialogHeader();
            this.cbLastschrift = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbKonto = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbAufRechnung = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbNachRechnung = new System.Windows.Forms.TextBox();
            this.cbEbay = new talteNor.cylatroComboBoxAmazon();
            this.label5 = new System.Windows.Forms.Label();
            this.tbNachricht = new System.Windows.Forms.TextBox();
            this.lblNachricht = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbSprachen = new talteNor.cylatroComboBoxAmazon();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.cbAuslieferungVorZahlung = new System.Windows.Forms.CheckBox();
            this.lvSprachen = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 57);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Zahlungsart Name:";
            // 
            // tbZahlungsart
            // 
            this.tbZahlungsart.BackColor = System.Drawing.Color.White;
            this.tbZahlungsart.ForeColor = System.Drawing.Color.Black;
            this.tbZahlungsart.Location = new System.Drawing.Point(11, 73);
            this.tbZahlungsart.Name = "tbZahlungsart";
            this.tbZahlungsart.Size = new System.Drawing.Size(424, 20);
            this.tbZahlungsart.TabIndex = 1;
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.White;
            this.pnlHeader.Description = "Hier können Sie ihre Zahlungsart bearbeiten";
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.HelpImage = null;
            this.pnlHeader.HelpText = "Hilfe";
            this.pnlHeader.HelpUrl = "";
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Margin = new System.Windows.Forms.Padding(0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(894, 50);
            this.pnlHeader.TabIndex = 3;
            this.pnlHeader.Text = "Zahlungsart bearbeiten";
            this.pnlHeader.TextImage = ((System.Drawing.Image)(resources.GetObject("pnlHeader.TextImage")));
            this.pnlHeader.TextResourceName = "";
            // 
            // cbLastschrift
            // 
            this.cbLastschrift.AutoSize = true;
            this.cbLastschrift.Location = new System.Drawing.Point(11, 315);
            this.cbLastschrift.Name = "cbLastschrift";
            this.cbLastschrift.Size = new System.Drawing.Size(331, 17);
            this.cbLastschrift.TabIndex = 4;
            this.cbLastschrift.Text = "&Lastschriftverfahren ( Bankverbindung wird in DTAUS exportiert )";
            this.cbLastschrift.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 354);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(98, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "SKR03/04 - Konto:";
            // 
            // tbKonto
            // 
            this.tbKonto.Location = new System.Drawing.Point(11, 370);
            this.tbKonto.Name = "tbKonto";
            this.tbKonto.Size = new System.Drawing.Size(222, 20);
            this.tbKonto.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(224, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Auf Rechnung drucken vor Zahlungseingang:";
            // 
            // tbAufRechnung
            // 
            this.tbAufRechnung.Location = new System.Drawing.Point(9, 45);
            this.tbAufRechnung.Multiline = true;
            this.tbAufRechnung.Name = "tbAufRechnung";
            this.tbAufRechnung.Size = new System.Drawing.Size(424, 60);
            this.tbAufRechnung.TabIndex = 1;
            this.tbAufRechnung.TextChanged += new System.EventHandler(this.tbTextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 108);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(251, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Auf Rechnung drucken nur nach Zahlungseingang:";
            // 
            // tbNachRechnung
            // 
            this.tbNachRechnung.Location = new System.Drawing.Point(9, 126);
            this.tbNachRechnung.Multiline = true;
            this.tbNachRechnung.Name = "tbNachRechnung";
            this.tbNachRechnung.Size = new System.Drawing.Size(424, 60);
            this.tbNachRechnung.TabIndex = 1;
            this.tbNachRechnung.TextChanged += new System.EventHandler(this.tbTextChanged);
            // 
            // cbEbay
            // 
            this.cbEbay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbEbay.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbEbay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEbay.Filter = null;
            this.cbEbay.FormattingEnabled = true;
            this.cbEbay.ItemHeight = 17;
            this.cbEbay.Location = new System.Drawing.Point(12, 112);
            this.cbEbay.Name = "cbEbay";
            this.cbEbay.Size = new System.Drawing.Size(424, 23);
            this.cbEbay.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 96);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(140, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "eBay Zahlungsart zuordnen:";
            // 
            // tbNachricht
            // 
            this.tbNachricht.Location = new System.Drawing.Point(9, 192);
            this.tbNachricht.Multiline = true;
            this.tbNachricht.Name = "tbNachricht";
            this.tbNachricht.ReadOnly = true;
            this.tbNachricht.Size = new System.Drawing.Size(423, 102);
            this.tbNachricht.TabIndex = 6;
            this.tbNachricht.Text = "Folgende Platzhalter können im Druck verwendet werden:\r\n<D> :Zahlungsdatum *\r\n<Z" +
    "> :Zahlungsart\r\n<B> :Betrag\r\n<K> :Kontonummer Kunde\r\n<L> :Bankleitzahl Kunde\r\n<N" +
    ">:Bankname";
            // 
            // lblNachricht
            // 
            this.lblNachricht.AutoSize = true;
            this.lblNachricht.Location = new System.Drawing.Point(6, 297);
            this.lblNachricht.Name = "lblNachricht";
            this.lblNachricht.Size = new System.Drawing.Size(190, 13);
            this.lblNachricht.TabIndex = 0;
            this.lblNachricht.Text = "*) vor Zahlungseingang nicht enthalten";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 137);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(93, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Andere Sprachen:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(228, 137);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(171, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Editierbarer Name der Zahlungsart:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add((System.Windows.Forms.Control)this.cbSprachen);
            this.groupBox1.Controls.Add((System.Windows.Forms.Control)this.label3);
            this.groupBox1.Controls.Add((System.Windows.Forms.Control)this.label4);
            this.groupBox1.Controls.Add((System.Windows.Forms.Control)this.tbNachricht);
            this.groupBox1.Controls.Add((System.Windows.Forms.Control)this.tbAufRechnung);
            this.groupBox1.Controls.Add((System.Windows.Forms.Control)this.tbNachRechnung);
            this.groupBox1.Controls.Add((System.Windows.Forms.Control)this.lblNachricht);
            this.groupBox1.Location = new System.Drawing.Point(442, 56);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(441, 320);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Drucktexte:";
            // 
            // cbSprachen
            // 
            this.cbSprachen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSprachen.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbSprachen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSprachen.Filter = null;
            this.cbSprachen.FormattingEnabled = true;
            this.cbSprachen.ItemHeight = 17;
            this.cbSprachen.Location = new System.Drawing.Point(236, 13);
            this.cbSprachen.Name = "cbSprachen";
            this.cbSprachen.Size = new System.Drawing.Size(199, 23);
            this.cbSprachen.TabIndex = 7;
            this.cbSprachen.SelectedIndexChanged += new System.EventHandler(this.cbSprachen_SelectedIndexChanged);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.Control;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnClose.Location = new System.Drawing.Point(793, 382);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 23);
            this.btnClose.TabIndex = 9;
            this.btnClose.Text = "Abbrechen";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnSave.Location = new System.Drawing.Point(697, 382);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 23);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "&Speichern";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // cbAuslieferungVorZahlung
            // 
            this.cbAuslieferungVorZahlung.AutoSize = true;
            this.cbAuslieferungVorZahlung.Location = new System.Drawing.Point(11, 333);
            this.cbAuslieferungVorZahlung.Name = "cbAuslieferungVorZahlung";
            this.cbAuslieferungVorZahlung.Size = new System.Drawing.Size(226, 17);
            this.cbAuslieferungVorZahlung.TabIndex = 11;
            this.cbAuslieferungVorZahlung.Text = "Auslie&ferung vor Zahlungseingang möglich";
            this.cbAuslieferungVorZahlung.UseVisualStyleBackColor = true;
            // 
            // lvSprachen
            // 
            this.lvSprachen.AllowColumnReorder = true;
            this.lvSprachen.AutoResizeLastColumn = false;
            this.lvSprachen.DataCountSummary = "";
            this.lvSprachen.EditableCellColor = System.Drawing.Color.LightPink;
            this.lvSprachen.FullRowSelect = true;
            this.lvSprachen.GridLines = true;
            this.lvSprachen.HelpButton = null;
            this.lvSprachen.HelpURL = "http://wiki.vendor.example/";
            this.lvSprachen.HelpURLMulti = null;
            this.lvSprachen.HideSelection = false;
            this.lvSprachen.ItemHeight = 16;
            this.lvSprachen.CYLATROCheckBoxes = false;
            ((talteNor.cylatroListViewEx.cylatroListViewEx)(this.lvSprachen)).cylatroListViewItems = null;
            this.lvSprachen.ListViewID = 0;
            this.lvSprachen.Location = new System.Drawing.Point(12, 153);
            this.lvSprachen.Name = "lvSprachen";
            this.lvSprachen.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("lvSprachen.NotEditableRows")));
            this.lvSprachen.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("lvSprachen.OptSQL")));
            this.lvSprachen.SaveButton = null;
            this.lvSprachen.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.KeineEinstellungsspalte;
            this.lvSprachen.ShowEditToolTip = false;
            this.lvSprachen.ShowEditToolTipDuration = 2000;
            this.lvSprachen.Size = new System.Drawing.Size(423, 156);
            this.lvSprachen.SQLFrame = null;
            this.lvSprachen.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("lvSprachen.SQLOverFill")));
            this.lvSprachen.SummaryControl = null;
            this.lvSprachen.TabIndex = 7;
            this.lvSprachen.ToggleWhiteAndGray = false;
            this.lvSprachen.UseCompatibleStateImageBehavior = false;
            this.lvSprachen.View = System.Windows.Forms.View.Details;
            this.lvSprachen.VirtualMode = true;
            this.lvSprachen.VisibleRows = 60;
            // 
            // ZahlungsartBearbeiten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(894, 412);
            this.Controls.Add((System.Windows.Forms.Control)this.lvSprachen);
            this.Controls.Add((System.Windows.Forms.Control)this.cbAuslieferungVorZahlung);
            this.Controls.Add((System.Windows.Forms.Control)this.btnSave);
            this.Controls.Add((System.Windows.Forms.Control)this.btnClose);
            this.Controls.Add((System.Windows.Forms.Control)this.groupBox1);
            this.Controls.Add((System.Windows.Forms.Control)this.cbEbay);
            this.Controls.Add((System.Windows.Forms.Control)this.cbLastschrift);
            this.Controls.Add((System.Windows.Forms.Control)this.pnlHeader);
            this.Controls.Add((System.Windows.Forms.Control)this.tbKonto);
            this.Controls.Add((System.Windows.Forms.Control)this.tbZahlungsart);
            this.Controls.Add((System.Windows.Forms.Control)this.label5);
            this.Controls.Add((System.Windows.Forms.Control)this.label8);
            this.Controls.Add((System.Windows.Forms.Control)this.label7);
            this.Controls.Add((System.Windows.Forms.Control)this.label2);
            this.Controls.Add((System.Windows.Forms.Control)this.label1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(910, 450);
            this.MinimumSize = new System.Drawing.Size(910, 450);
            this.Name = "ZahlungsartBearbeiten";
            this.Text = "ZahlungsartBearbeiten";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }  
        #endregion

        /// <summary>
        /// Fires on every keystroke in either print text box and copies the text into the record of
        /// the currently chosen language, so switching languages first and then typing never
        /// crosses texts over.
        /// </summary>
        private void tbTextChanged(object sender, EventArgs e)
        {
            // With no language chosen, edits are not stored anywhere.
            if (this.cbSprachen.SelectedIndex != -1)            
            {
                string cValue = ((cylatroComboBoxItemAmazon)this.cbSprachen.SelectedItem).Value;
                // This local shadows the field of the same name.
                int kSprache = int.Parse(cValue);
                // The same standard-language check as in the change handler decides where the text
                // is stored.
                string cStandard = DB.getScalar("SELECT nStandard FROM tSpracheUsed WHERE kSprache = " + kSprache);
                if (cStandard == "1")
                {
                    // The two boxes share this handler and are told apart by their control names.
                    if (((TextBox)sender).Name == "tbNachRechnung")
                    {
                        // Texts longer than 255 characters are not stored; the last accepted value
                        // stays on the payment method while the box still shows the longer text.
                        if (this.tbNachRechnung.Text.Length <= 255)
                        {
                            // Example: with 255 characters the text is stored; with 256 a message
                            // is shown and cPrtString keeps its previous value.
                            this.oZahlung.cPrtString = this.tbNachRechnung.Text;
                        }
                        else
                        {
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            MessageBoxIcon icon = MessageBoxIcon.Hand;
                            cylatroMessageBox.Show("Der Text darf nicht länger als 255 Zeigen sein.", buttons, icon, MessageBoxDefaultButton.Button1);
                        }
                        // The return keeps the second name check from running for the same event.
                        return;
                    }
                    if (((TextBox)sender).Name == "tbAufRechnung")
                    {
                        if (this.tbAufRechnung.Text.Length <= 255)
                        {
                            this.oZahlung.cPrtStringVor = this.tbAufRechnung.Text;
                        }
                        else
                        {
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            MessageBoxIcon icon = MessageBoxIcon.Hand;
                            cylatroMessageBox.Show("Der Text darf nicht länger als 255 Zeigen sein.", buttons, icon, MessageBoxDefaultButton.Button1);
                        }
                        return;
                    }
                }
                else
                {
                    // Non-standard languages are not length-checked here.
                    foreach (ixdaZasprache oText in this.lZahlungsartSprachen)
                    {
                        // Only the first record for the language is changed.
                        if (oText.kSprache == kSprache)
                        {
                            // Any sender not named tbAufRechnung is treated as the after-payment
                            // box.
                            if (((TextBox)sender).Name == "tbAufRechnung")
                            {
                                oText.cPrtStringVor = ((TextBox)sender).Text;
                            }
                            else
                            {
                                oText.cPrtString = ((TextBox)sender).Text;
                            }
                            break;
                        }
                    }
                }
            }

        }

    }
}
