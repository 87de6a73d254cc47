/*
 * Builds a dialog for answering one incoming marketplace member message, loaded by its key. The
 * dialog shows the conversation history up to and including that message, with each question
 * followed by its answers. It also shows the body of the selected row and takes the reply text.
 * Each history row is a property-bag object built by one of the two getCylatroObject overloads,
 * keyed by the shared constants. Saving inserts a queued outgoing message, marks the incoming one
 * with status ANTWORT and closes the dialog with OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using melveFen.Classes;
using talteNor.cylatroForm;
using prireTec.classes.solsaTec;
using privaNix;
using talteNor.cylatroListViewEx;
using prireTec;

namespace melveFen.Forms.Ebay.Plattform
{
    public class KundenanfrageBeantworten : cylatroForm
    {
        /// <summary>
        /// Property keys shared by the list headers, the row builders and the selection handler, so
        /// renaming one breaks the binding.
        /// </summary>
        private const string cSubject = "Subject";
        private const string cCreationDate = "CreationDate";
        private const string cBody = "Body";
        private const string cKey = "Key";
        private const string cType = "Type";
        private const string cColor = "Color";
        /// <summary>
        /// Color values stored on each row; the color rule expression below compares against
        /// exactly these strings.
        /// </summary>
        private const string cColorRed = "1";
        private const string cColorGreen = "2";

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private cylatroDialogHeader dh;
        private cylatroDialogFooter df;
        private Panel panel1;
        private talteNor.MultilineTextBox tbNachricht;
        private cylatroListViewEx lv;
        private talteNor.MultilineTextBox tbAntwort;
        private Label label3;
        private Label label2;
        private Label label1;
        private CheckBox cbKopie;
        private CheckBox cbAnAlle;

        public KundenanfrageBeantworten(int kMemberMessageIn)
        {
            InitializeComponent();
            DoubleBuffered = true;
            // The list ID is set here because InitializeComponent resets it to 0, and the color
            // rule below reads this value.
            lv.ListViewID = 248;
            Button bbSpeichern = df.getButton(cylatroFooterType.Ok);
            bbSpeichern.TabIndex = 0;
            Button bbAbbruch = df.getButton(cylatroFooterType.Abbrechen);
            bbAbbruch.TabIndex = 1;
            // Only Cancel gets a fixed DialogResult; OK closes the dialog only when the click
            // handler sets DialogResult after a successful save.
            bbAbbruch.DialogResult = DialogResult.Cancel;
            cylatroEbay_data_membermessage_in oMessageIn = new cylatroEbay_data_membermessage_in();
            oMessageIn.fillFromDB(kMemberMessageIn);
            cylatroEbay_data_membermessage_inList ebayMessages = new cylatroEbay_data_membermessage_inList();
            ebayMessages.fillForKundenanfrageBeantworten(oMessageIn);
            // Drops every message created after the one being answered, so the history ends at it;
            // both dates go through DateTime.Parse, which throws on text it cannot read.
            ebayMessages.RemoveAll(oMessageInTemp => DateTime.Parse(oMessageInTemp.CreationDate) > DateTime.Parse(oMessageIn.CreationDate));
			cylatroEbay_data_membermessage_outList ebayMessagesOut = new cylatroEbay_data_membermessage_outList();
			// Answers are looked up only for the question IDs left after the date filter.
			ebayMessagesOut.fillForKundenanfrageBeantworten(from oMessageInTemp in ebayMessages select oMessageInTemp.QuestionMessageID);

            dh.Text = String.Format("Anfrage von \"{0}\" beantworten", oMessageIn.QuestionSenderID);

            lv.setListViewHeader(new List<cylatroListViewExHeader>
            {
                new cylatroListViewExHeader(1, 0, "Versendet am", cCreationDate) { Size = 120, DateFormat = cylatroListViewExHeader.DateTimeFormat.DateTime, Clickable = false, Sortable = false },
                new cylatroListViewExHeader(2, 0, "Betreff", cSubject) { Size = 725, Clickable = false, Sortable = false },
                new cylatroListViewExHeader(3, 0, "Anfrage/Antwort", cType) { SQLDbType = System.Data.SqlDbType.VarChar, Clickable = false, Sortable = false }
            });

            // With the constants, the expression formats to IIF(Color = 1, 1, IIF(Color = 2, 2,
            // 0)), yielding the sub-color IDs 1 or 2 registered next; any other value gives 0.
            var lvic = new cylatroListViewExColor(1, 0, lv.ListViewID, "Anfrage oder Antwort", "", string.Format("IIF({0} = {1}, 1, IIF({0} = {2}, 2, 0))", cColor, cColorRed, cColorGreen));
            lvic.addColor(new cylatroListViewExSubColorObject(1, MyColors.MyRed, cColorRed, "Anfrage"));
            lvic.addColor(new cylatroListViewExSubColorObject(2, MyColors.MyGreen, cColorGreen, "Antwort"));
            lv.setListViewColors(new List<cylatroListViewExColor>
            {
                lvic
            });

            List<cylatroObject> oCYLATROObjectList = new List<cylatroObject>();
            foreach (var oMessageInTemp in ebayMessages)
            {
                oCYLATROObjectList.Add(getCylatroObject(oMessageInTemp));

                // Answers are linked by ParentMessageID and are inserted directly after their
                // question, keeping the history grouped.
                var tempMessagesList = (from oMessageOut in ebayMessagesOut where oMessageOut.ParentMessageID == oMessageInTemp.QuestionMessageID select getCylatroObject(oMessageOut)).ToList();
                int i = 1;
                foreach (var oCylatroCylatroOb in tempMessagesList)
                {
                    // Answer rows carry no Type from their builder, so it is set here: a single
                    // answer gets "Antwort " with an empty suffix; three answers get "Antwort
                    // (1)", "Antwort (2)" and "Antwort (3)".
                    oCylatroCylatroOb.AddVirtualProperty(cType, string.Format("Antwort {0}", tempMessagesList.Count <= 1 ? "" : string.Format("({0})", (i++).ToString())));    
                }
                oCYLATROObjectList.AddRange(tempMessagesList);
            }
            lv.setDataObjectList(oCYLATROObjectList, false);
            // Preselects the first row so the message box is filled on opening.
            lv.SelectedIndices.Add(0);

            bbSpeichern.Click += (sender, e) =>
                                     {
                                         // Whitespace-only text is refused and the dialog stays
                                         // open.
                                         if (string.IsNullOrWhiteSpace(tbAntwort.Text))
                                         {
                                             cylatroMessageBox.Show ( "Bitte geben Sie eine Antwort ein.", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                                         }
                                         else
                                         {
                                             cylatroEbay_data_membermessage_out oMessageOut = new cylatroEbay_data_membermessage_out();
                                             oMessageOut.ItemID = oMessageIn.ItemID;
                                             oMessageOut.EmailCopyToSender = cbKopie.Checked ? 1 : 0;
                                             oMessageOut.DisplayToPublic = cbAnAlle.Checked ? 1 : 0;
                                             oMessageOut.Body = tbAntwort.Text;
                                             // The new record is stored with no message ID, with
                                             // status "zu versenden" and Sent "N".
                                             oMessageOut.MessageID = null;
                                             oMessageOut.MessageType = "ResponseToASQQuestion";
                                             oMessageOut.QuestionType = "CustomCode";
                                             oMessageOut.ParentMessageID = oMessageIn.QuestionMessageID;
                                             oMessageOut.RecipientID = oMessageIn.QuestionSenderID;
                                             oMessageOut.Subject = oMessageIn.QuestionSubject;
                                             oMessageOut.cStatus = "zu versenden";
                                             oMessageOut.Sent = "N";
                                             oMessageOut.insertInDB();
                                             // The status update runs only after the insert has
                                             // been called, so the question is marked answered
                                             // after its reply is stored.
                                             oMessageIn.Status = (int) eStatus.ANTWORT;
                                             oMessageIn.updateInDB();
                                             DialogResult = DialogResult.OK;
                                         }
                                         
                                     };
        }

        /// <summary>
        /// Row for an incoming question: it is labelled "Anfrage", colored red and carries its
        /// creation date and key.
        /// </summary>
        private cylatroObject getCylatroObject(cylatroEbay_data_membermessage_in oMemberMessageIn)
        {
            var oCylatroCylatroOb = new cylatroObject();
            oCylatroCylatroOb.AddVirtualProperty(cSubject, oMemberMessageIn.QuestionSubject);
            oCylatroCylatroOb.AddVirtualProperty(cCreationDate, oMemberMessageIn.CreationDate);
            oCylatroCylatroOb.AddVirtualProperty(cBody, oMemberMessageIn.QuestionBody);
            oCylatroCylatroOb.AddVirtualProperty(cKey, oMemberMessageIn.kMemberMessageIn.ToString());
            oCylatroCylatroOb.AddVirtualProperty(cType, "Anfrage");
            oCylatroCylatroOb.AddVirtualProperty(cColor, cColorRed, System.Data.SqlDbType.Int);
            return oCylatroCylatroOb;
        }

		/// <summary>
		/// Row for an outgoing answer: it has no creation date, so that column stays empty, and it
		/// gets no Type, which the constructor adds.
		/// </summary>
		private cylatroObject getCylatroObject(cylatroEbay_data_membermessage_out oMemberMessageOut)
		{
			var oCylatroCylatroOb = new cylatroObject();
			oCylatroCylatroOb.AddVirtualProperty(cSubject, oMemberMessageOut.Subject);
			oCylatroCylatroOb.AddVirtualProperty(cBody, oMemberMessageOut.Body);
			oCylatroCylatroOb.AddVirtualProperty(cKey, oMemberMessageOut.kMemberMessageOut.ToString());
			oCylatroCylatroOb.AddVirtualProperty(cColor, cColorGreen, System.Data.SqlDbType.Int);
			return oCylatroCylatroOb;
		}

        private void lv_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shows the selected row's body in the read-only box, or clears it when nothing is
            // selected.
            tbNachricht.Text = lv.SelectedCYLATROObjects.Count != 0 ? lv.SelectedCYLATROObjects[0].GetStringOrDefault(cBody, null) : "";
        }

        protected override void Dispose(bool disposing)
        {
            // Frees the designer's component container only on explicit disposal, not from a
            // finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the dialog out as three table rows: the header, the fill panel with the history,
        /// the message and the reply, and the footer. MaximumSize equals MinimumSize, so the window
        /// cannot be resized.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KundenanfrageBeantworten));
            tableLayoutPanel1 = new TableLayoutPanel();
            dh = new cylatroDialogHeader();
            df = new cylatroDialogFooter();
            panel1 = new Panel();
            cbAnAlle = new CheckBox();
            cbKopie = new CheckBox();
            tbAntwort = new talteNor.MultilineTextBox();
            label3 = new Label();
            label2 = new Label();
            label1 = new Label();
            tbNachricht = new talteNor.MultilineTextBox();
            lv = new cylatroListViewEx();
            tableLayoutPanel1.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(dh, 0, 0);
            tableLayoutPanel1.Controls.Add(df, 0, 2);
            tableLayoutPanel1.Controls.Add(panel1, 0, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new System.Drawing.Size(963, 685);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // dh
            // 
            dh.BackColor = System.Drawing.Color.White;
            dh.Description = "";
            dh.Dock = DockStyle.Top;
            dh.HelpImage = null;
            dh.HelpText = "";
            dh.HelpUrl = "";
            dh.Location = new System.Drawing.Point(0, 0);
            dh.Margin = new Padding(0);
            dh.Name = "dh";
            dh.Size = new System.Drawing.Size(963, 50);
            dh.TabIndex = 0;
            dh.TextImage = (System.Drawing.Image)resources.GetObject("dh.TextImage");
            dh.TextResourceName = "";
            // 
            // df
            // 
            df.BackColor = System.Drawing.SystemColors.Control;
            df.Buttons.Add((cylatroFooterItem)resources.GetObject("df.Buttons"));
            df.Buttons.Add((cylatroFooterItem)resources.GetObject("df.Buttons1"));
            df.Dock = DockStyle.Bottom;
            df.Location = new System.Drawing.Point(3, 640);
            df.Name = "df";
            df.Size = new System.Drawing.Size(957, 42);
            df.TabIndex = 1;
            df.Text = "cylatroDialogFooter1";
            // 
            // panel1
            // 
            panel1.Controls.Add(cbAnAlle);
            panel1.Controls.Add(cbKopie);
            panel1.Controls.Add(tbAntwort);
            panel1.Controls.Add(label3);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(label1);
            panel1.Controls.Add(tbNachricht);
            panel1.Controls.Add(lv);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(3, 53);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(957, 581);
            panel1.TabIndex = 0;
            // 
            // cbAnAlle
            // 
            cbAnAlle.AutoSize = true;
            cbAnAlle.Location = new System.Drawing.Point(3, 561);
            cbAnAlle.Name = "cbAnAlle";
            cbAnAlle.Size = new System.Drawing.Size(317, 17);
            cbAnAlle.TabIndex = 7;
            cbAnAlle.Text = "Antwort für alle &Käufer/Interessenten auf Artikelseite anzeigen";
            cbAnAlle.UseVisualStyleBackColor = true;
            // 
            // cbKopie
            // 
            cbKopie.AutoSize = true;
            cbKopie.Location = new System.Drawing.Point(3, 538);
            cbKopie.Name = "cbKopie";
            cbKopie.Size = new System.Drawing.Size(150, 17);
            cbKopie.TabIndex = 6;
            cbKopie.Text = "E&mail-Kopie an Empfänger";
            cbKopie.UseVisualStyleBackColor = true;
            // 
            // tbAntwort
            // 
            tbAntwort.Location = new System.Drawing.Point(-1, 385);
            tbAntwort.MaxLength = 65536;
            tbAntwort.Multiline = true;
            tbAntwort.Name = "tbAntwort";
            tbAntwort.ScrollBars = ScrollBars.Vertical;
            tbAntwort.Size = new System.Drawing.Size(961, 147);
            tbAntwort.TabIndex = 5;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(3, 369);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(46, 13);
            label3.TabIndex = 4;
            label3.Text = "Antwort:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(3, 188);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(56, 13);
            label2.TabIndex = 2;
            label2.Text = "Nachricht:";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(3, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(43, 13);
            label1.TabIndex = 0;
            label1.Text = "Verlauf:";
            // 
            // tbNachricht
            // 
            tbNachricht.Location = new System.Drawing.Point(3, 204);
            tbNachricht.MaxLength = 65536;
            tbNachricht.Multiline = true;
            tbNachricht.Name = "tbNachricht";
            tbNachricht.ReadOnly = true;
            tbNachricht.ScrollBars = ScrollBars.Vertical;
            tbNachricht.Size = new System.Drawing.Size(964, 162);
            tbNachricht.TabIndex = 3;
            // 
            // lv
            // 
            lv.AllowColumnReorder = true;
            lv.AutoEvents = true;
            lv.AutoResizeLastColumn = false;
            lv.DataCountSummary = "";
            lv.DontMoveEditControl = false;
            lv.DontUseNotEditableRows = false;
            lv.EditableCellColor = System.Drawing.Color.LightPink;
            lv.FilterVerunden = true;
            lv.FullRowSelect = true;
            lv.GridLines = true;
            lv.HeaderImageWidth = 16;
            lv.HelpButton = null;
            lv.HelpURL = "http://wiki.vendor.example/";
            lv.HelpURLMulti = null;
            lv.HideSelection = false;
            lv.InitalCheckedStatus = true;
            lv.ItemHeight = 16;
            lv.CYLATROCheckBoxes = false;
            lv.cylatroListViewItems = new ListViewItem[0];
            lv.cylatroObjectType = null;
            lv.ListViewID = 0;
            lv.Location = new System.Drawing.Point(3, 16);
            lv.MultiSelect = false;
            lv.Name = "lv";
            lv.NotEditableRows = (List<int>)resources.GetObject("lv.NotEditableRows");
            lv.OptSQL = (List<string>)resources.GetObject("lv.OptSQL");
            lv.RefreshAllowed = true;
            lv.SaveButton = null;
            lv.SettingsColumnAvailable = default(mellaRel.StructsAndEnums.SettingsColumn);
            lv.ShowEditToolTip = false;
            lv.ShowEditToolTipDuration = 2000;
            lv.Size = new System.Drawing.Size(961, 169);
            lv.SQLFrame = null;
            lv.SQLOverFill = (List<string>)resources.GetObject("lv.SQLOverFill");
            lv.SummaryControl = null;
            lv.TabIndex = 1;
            lv.ToggleWhiteAndGray = false;
            lv.TopConstraintForSqlMode = 0;
            lv.UseCompatibleStateImageBehavior = false;
            lv.View = View.Details;
            lv.VirtualMode = true;
            lv.VisibleRows = 60;
            lv.SelectedIndexChanged += new EventHandler(lv_SelectedIndexChanged);
            // 
            // KundenanfrageBeantworten
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(963, 685);
            Controls.Add(tableLayoutPanel1);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximumSize = new System.Drawing.Size(979, 719);
            MinimumSize = new System.Drawing.Size(979, 719);
            Name = "KundenanfrageBeantworten";
            Text = "Kundenanfrage beantworten";
            tableLayoutPanel1.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
