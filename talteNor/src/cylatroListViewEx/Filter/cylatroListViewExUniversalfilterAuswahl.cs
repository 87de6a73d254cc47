/*
 * Shows search hits of one of five list types in a single-selection list view and returns the row
 * the user picks. Each public constructor first chains to the private one to build the controls.
 * It then sets the caption and header texts, passes the column definitions to the list view and
 * only then assigns the data list. Confirming by double-click or by the OK button stores the
 * selected object and closes with OK, while the cancel button closes with Abort. Callers read
 * SelectedObject once the dialog has closed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using prireTec;
using prireTec.classes.solsaTec;

namespace talteNor.cylatroListViewEx.Filter
{
    public class cylatroListViewExUniversalfilterAuswahl : Form
    {
        #region Designer

        private IContainer components;
        private privaNix.cylatroDialogHeader pnlHeader;
        private cylatroListViewEx lvAuswahl;
        private Button btnAbort;
        private Button btnOK;

        #endregion Designer

        #region Felder

        /// <summary>
        /// Written only by SaveSelectedObject, so it stays null until a confirm attempt with a
        /// selected row has happened.
        /// </summary>
        private cylatroObject oSelectedObject;

        #endregion Felder

        #region Propertys

        /// <summary>
        /// After an Abort this is null, because every confirm attempt that leaves the form open has
        /// set it to null. After OK it holds the first selected list object.
        /// </summary>
        public cylatroObject SelectedObject
        {
            get { return oSelectedObject; }
        }

        #endregion Propertys

        #region Konstruktoren

        /// <summary>
        /// InitializeComponent must run before pnlHeader or lvAuswahl is touched, or they would
        /// still be null. That is why every public constructor chains here via this().
        /// </summary>
        private cylatroListViewExUniversalfilterAuswahl()
        {
            InitializeComponent();
        }

        public cylatroListViewExUniversalfilterAuswahl(jallaZaList lArtikel)
            : this()
        {
            // The chained assignment gives the window caption and the header panel the same title,
            // replacing the designer default "Auswahlfenster".
            this.Text = pnlHeader.Text = "Artikel auswählen";
            this.pnlHeader.Description = "Bitte wählen Sie einen Artikel aus den Suchtreffern aus";

            List<cylatroListViewExHeader> headers = new List<cylatroListViewExHeader>(4);
            cylatroListViewExHeader header;
            // Only the first column gets an explicit Size of 150; the later headers keep whatever
            // default the header type provides.
            header = new cylatroListViewExHeader(1, 0, "Name", "cName");
            header.Size = 150;
            headers.Add(header);
            header = new cylatroListViewExHeader(2, 0, "ArtNr", "cArtNr");
            headers.Add(header);
            header = new cylatroListViewExHeader(3, 0, "EAN", "cBarcode");
            headers.Add(header);

            // Every constructor sets the columns before the data list, and the fourth argument of
            // each header names the object member the column shows.
            lvAuswahl.setListViewHeader(headers);

            lvAuswahl.setDataObjectList(lArtikel, false);
        }
        public cylatroListViewExUniversalfilterAuswahl(cylatroBestellungList lBestellungen)
            : this()
        {
            this.Text = pnlHeader.Text = "Bestellung auswählen";
            this.pnlHeader.Description = "Bitte wählen Sie eine Bestellung aus den Suchtreffern aus";

            List<cylatroListViewExHeader> headers = new List<cylatroListViewExHeader>(6);
            cylatroListViewExHeader header;
            header = new cylatroListViewExHeader(1, 0, "BestellNr", "cBestellNr");
            header.Size = 150;
            headers.Add(header);
            header = new cylatroListViewExHeader(2, 0, "InetBestellNr", "cInetBestellNr");
            headers.Add(header);
            header = new cylatroListViewExHeader(3, 0, "Kunde", "cKundeKombined");
            headers.Add(header);
            header = new cylatroListViewExHeader(4, 0, "Ort", "cOrt");
            headers.Add(header);
            header = new cylatroListViewExHeader(5, 0, "Firma", "cNameFirma");
            headers.Add(header);
            header = new cylatroListViewExHeader(6, 0, "Shop", "cNameShop");
            headers.Add(header);

            lvAuswahl.setListViewHeader(headers);

            // The "Kunde" column binds to cKundeKombined, so this loop adds or overwrites that
            // member on every order before the list is bound. It changes the caller's objects
            // themselves. Salutation, first name and last name are joined with single spaces: "A",
            // "B", "C" gives "A B C", and an empty first name gives "A  C" with a double space.
            foreach (cylatroBestellung b in lBestellungen)
            {
                b.addOrSetMember("cKundeKombined", String.Format("{0} {1} {2}", b.get("cAnrede", true), b.get("cVorname", true), b.get("cName", true)), System.Data.SqlDbType.VarChar);
            }

            lvAuswahl.setDataObjectList(lBestellungen, false);
        }

        public cylatroListViewExUniversalfilterAuswahl(cylatroKundeList lKunden)
            : this()
        {
            this.Text = pnlHeader.Text = "Kunde auswählen";
            this.pnlHeader.Description = "Bitte wählen Sie einen Kunden aus den Suchtreffern aus";

            List<cylatroListViewExHeader> headers = new List<cylatroListViewExHeader>(8);
            cylatroListViewExHeader header;
            header = new cylatroListViewExHeader(1, 0, "Titel", "cTitel");
            header.Size = 150;
            headers.Add(header);
            header = new cylatroListViewExHeader(2, 0, "Anrede", "cAnrede");
            headers.Add(header);
            header = new cylatroListViewExHeader(3, 0, "Vorname", "cVorname");
            headers.Add(header);
            header = new cylatroListViewExHeader(4, 0, "Name", "cName");
            headers.Add(header);
            header = new cylatroListViewExHeader(5, 0, "Strasse", "cStrasse");
            headers.Add(header);
            header = new cylatroListViewExHeader(6, 0, "Ort", "cOrt");
            headers.Add(header);
            header = new cylatroListViewExHeader(7, 0, "PLZ", "cPLZ");
            headers.Add(header);
            header = new cylatroListViewExHeader(8, 0, "Land", "cLand");
            headers.Add(header);

            lvAuswahl.setListViewHeader(headers);

            // The customer list is bound as passed; no derived members are added, unlike the order
            // constructor.
            lvAuswahl.setDataObjectList(lKunden, false);
        }

        public cylatroListViewExUniversalfilterAuswahl(cylatroLieferantList lLieferanten)
            : this()
        {
            this.Text = pnlHeader.Text = "Lieferant auswählen";
            this.pnlHeader.Description = "Bitte wählen Sie einen Lieferanten aus den Suchtreffern aus";

            List<cylatroListViewExHeader> headers = new List<cylatroListViewExHeader>(3);
            cylatroListViewExHeader header;
            header = new cylatroListViewExHeader(1, 0, "Firma", "cFirma");
            header.Size = 150;
            headers.Add(header);
            header = new cylatroListViewExHeader(2, 0, "LiefNr", "cLiefNr");
            headers.Add(header);
            header = new cylatroListViewExHeader(3, 0, "Ort", "cOrt");
            headers.Add(header);

            lvAuswahl.setListViewHeader(headers);

            lvAuswahl.setDataObjectList(lLieferanten, false);
        }

        public cylatroListViewExUniversalfilterAuswahl(cylatroLieferscheinList lLieferscheine)
            : this()
        {
            this.Text = pnlHeader.Text = "Lieferschein auswählen";
            this.pnlHeader.Description = "Bitte wählen Sie einen Lieferschein aus den Suchtreffern aus";

            List<cylatroListViewExHeader> headers = new List<cylatroListViewExHeader>(2);
            cylatroListViewExHeader header;
            header = new cylatroListViewExHeader(1, 0, "LieferscheinNr", "cLieferscheinNr");
            header.Size = 150;
            headers.Add(header);
            header = new cylatroListViewExHeader(2, 0, "Hinweis", "cHinweis");
            headers.Add(header);

            lvAuswahl.setListViewHeader(headers);

            lvAuswahl.setDataObjectList(lLieferscheine, false);
        }

        #endregion Konstruktoren

        #region EventHandler

        /// <summary>
        /// Behaves exactly like the OK button. A double-click that leaves no row selected does
        /// nothing, and the dialog stays open.
        /// </summary>
        private void lvAuswahl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (SaveSelectedObject() == true)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void btnAbort_Click(object sender, EventArgs e)
        {
            // The result is Abort, not Cancel, so callers must test for DialogResult.Abort or
            // simply for anything other than OK.
            this.DialogResult = DialogResult.Abort;
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Without a selected row SaveSelectedObject returns false, and the form stays open
            // without any message.
            if (SaveSelectedObject() == true)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        #endregion EventHandler

        #region private Methoden

        /// <summary>
        /// Returns true and stores the first selected object when a row is selected; otherwise it
        /// clears the stored object and returns false. The designer sets MultiSelect to false, so
        /// index 0 is the only selection. The check uses SelectedIndices, while the object comes
        /// from SelectedCYLATROObjects, so both are expected to agree.
        /// </summary>
        private bool SaveSelectedObject()
        {
            if (lvAuswahl.SelectedIndices.Count == 0)
            {
                oSelectedObject = null;
                return false;
            }
            else
            {
                oSelectedObject = lvAuswahl.SelectedCYLATROObjects[0];
                return true;
            }
        }

        #endregion private Methoden

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit dispose and only if it was ever
            // created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call runs on both paths, so the form's own window resources are released
            // even when components is null.
            base.Dispose(disposing);
        }

        #region COMPONENT DESIGNER generated CODE

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(talteNor.cylatroListViewEx.Filter.cylatroListViewExUniversalfilterAuswahl));
            this.pnlHeader = new privaNix.cylatroDialogHeader();
            this.lvAuswahl = new cylatroListViewEx();
            this.btnAbort = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.White;
            this.pnlHeader.Description = "Auswahlfenster";
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.HelpImage = null;
            this.pnlHeader.HelpText = "";
            this.pnlHeader.HelpUrl = "";
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Margin = new System.Windows.Forms.Padding(0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(611, 50);
            this.pnlHeader.TabIndex = 0;
            this.pnlHeader.Text = "Auswahlfenster";
            this.pnlHeader.TextImage = ((System.Drawing.Image)(resources.GetObject("pnlHeader.TextImage")));
            this.pnlHeader.TextResourceName = "";
            // 
            // lvAuswahl
            // 
            this.lvAuswahl.AllowColumnReorder = true;
            this.lvAuswahl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvAuswahl.AutoResizeLastColumn = false;
            this.lvAuswahl.DataCountSummary = "";
            this.lvAuswahl.EditableCellColor = System.Drawing.Color.LightPink;
            this.lvAuswahl.FullRowSelect = true;
            this.lvAuswahl.GridLines = true;
            this.lvAuswahl.HelpButton = null;
            this.lvAuswahl.HelpURL = "http://wiki.helpdesk.example/";
            this.lvAuswahl.HelpURLMulti = null;
            this.lvAuswahl.HideSelection = false;
            this.lvAuswahl.ItemHeight = 16;
            this.lvAuswahl.CYLATROCheckBoxes = false;
            this.lvAuswahl.cylatroListViewItems = null;
            this.lvAuswahl.ListViewID = ((short)(0));
            this.lvAuswahl.Location = new System.Drawing.Point(12, 53);
            this.lvAuswahl.MultiSelect = false;
            this.lvAuswahl.Name = "lvAuswahl";
            this.lvAuswahl.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("lvAuswahl.NotEditableRows")));
            this.lvAuswahl.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("lvAuswahl.OptSQL")));
            this.lvAuswahl.SaveButton = null;
            this.lvAuswahl.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.Ausgeblendet;
            this.lvAuswahl.ShowEditToolTip = false;
            this.lvAuswahl.ShowEditToolTipDuration = 2000;
            this.lvAuswahl.Size = new System.Drawing.Size(587, 284);
            this.lvAuswahl.SQLFrame = null;
            this.lvAuswahl.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("lvAuswahl.SQLOverFill")));
            this.lvAuswahl.SummaryControl = null;
            this.lvAuswahl.TabIndex = 1;
            this.lvAuswahl.ToggleWhiteAndGray = false;
            this.lvAuswahl.UseCompatibleStateImageBehavior = false;
            this.lvAuswahl.View = System.Windows.Forms.View.Details;
            this.lvAuswahl.VirtualMode = true;
            this.lvAuswahl.VisibleRows = 60;
            this.lvAuswahl.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvAuswahl_MouseDoubleClick);
            // 
            // btnAbort
            // 
            this.btnAbort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAbort.Location = new System.Drawing.Point(524, 343);
            this.btnAbort.Name = "btnAbort";
            this.btnAbort.Size = new System.Drawing.Size(75, 23);
            this.btnAbort.TabIndex = 2;
            this.btnAbort.Text = "Abbrechen";
            this.btnAbort.UseVisualStyleBackColor = true;
            this.btnAbort.Click += new System.EventHandler(this.btnAbort_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(389, 343);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(129, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "Markierten auswählen";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // cylatroListViewExUniversalfilterAuswahl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(611, 378);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnAbort);
            this.Controls.Add(this.lvAuswahl);
            this.Controls.Add(this.pnlHeader);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(435, 291);
            this.Name = "cylatroListViewExUniversalfilterAuswahl";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Auswahlfenster";
            this.ResumeLayout(false);

        }

        #endregion

        #endregion Dispose
    }
}
