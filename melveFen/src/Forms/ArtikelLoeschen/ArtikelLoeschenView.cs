/*
 * Shows the article numbers and three option checkboxes; the caller reads the checkboxes through
 * the three properties after ShowDialog returns and before the form is disposed.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.DeleteArtikel;
using melveFen.Forms.ArtikelLoeschen.Resources;
using privaNix;

namespace melveFen.Forms.ArtikelLoeschen
{
    /// <summary>
    /// The dialog that deletes articles: the articles listed by number, what happens with the deletion (the Amazon stock
    /// set to zero, the Amazon offers removed, the "article deleted" workflows run) and the hints; OK confirms.
    /// </summary>
    public class ArtikelLoeschenView : talteNor.cylatroForm.cylatroForm
    {
        private cylatroDialogHeader dialogHeader;
        private ListBox lbArtikel;
        private CheckBox cbAmazonBestandNullen;
        private CheckBox cbAmazonAngeboteEntfernen;
        private CheckBox cbWorkflowAusfuehren;
        private cylatroDialogFooter dialogFooter;

        /// <summary>
        /// Setting DialogResult on the footer buttons makes them close the modal dialog with OK or
        /// Cancel, and AcceptButton and CancelButton bind them to Enter and Escape.
        /// </summary>
        public ArtikelLoeschenView(IEnumerable<ArtikelToDelete> artikel)
        {
            InitializeComponent();
            lbArtikel.Items.AddRange(artikel.Select(oArtikel => (object)oArtikel.Artikelnummer).ToArray());
            var ok = dialogFooter.getButton(cylatroFooterType.OK);
            ok.DialogResult = DialogResult.OK;
            AcceptButton = ok;
            var cancel = dialogFooter.getButton(cylatroFooterType.Cancel);
            cancel.DialogResult = DialogResult.Cancel;
            CancelButton = cancel;
        }

        public bool AmazonBestandNullen => cbAmazonBestandNullen.Checked;

        public bool AmazonAngeboteEntfernen => cbAmazonAngeboteEntfernen.Checked;

        public bool WorkflowAusfuehren => cbWorkflowAusfuehren.Checked;

        /// <summary>
        /// Only the workflow box starts checked. The list is added first so that, as a Fill
        /// control, it takes the space the docked header, groups and footer leave.
        /// </summary>
        private void InitializeComponent()
        {
            dialogHeader = new cylatroDialogHeader
            {
                Dock = DockStyle.Top,
                Name = nameof(dialogHeader),
                Text = ArtikelLoeschenResources.ArtikelLoeschen_Header_Titel,
                Description = ArtikelLoeschenResources.ArtikelLoeschen_Header_Beschreibung
            };
            lbArtikel = new ListBox { Dock = DockStyle.Fill, Name = nameof(lbArtikel) };
            cbAmazonBestandNullen = new CheckBox { AutoSize = true, Text = ArtikelLoeschenResources.ArtikelLoeschen_CheckBox_AmazonBestandNullen, Name = nameof(cbAmazonBestandNullen) };
            cbAmazonAngeboteEntfernen = new CheckBox { AutoSize = true, Text = ArtikelLoeschenResources.ArtikelLoeschen_CheckBox_AmazonAngeboteEntfernen, Name = nameof(cbAmazonAngeboteEntfernen) };
            cbWorkflowAusfuehren = new CheckBox { AutoSize = true, Checked = true, Text = ArtikelLoeschenResources.ArtikelLoeschen_CheckBox_WorkflowAusfuehren, Name = nameof(cbWorkflowAusfuehren) };
            var pnlEinstellungen = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            pnlEinstellungen.Controls.AddRange(new Control[] { cbAmazonBestandNullen, cbAmazonAngeboteEntfernen, cbWorkflowAusfuehren });
            var gbEinstellungen = new GroupBox { Dock = DockStyle.Bottom, Height = 100, Text = ArtikelLoeschenResources.ArtikelLoeschen_GroupBox_Einstellungen };
            gbEinstellungen.Controls.Add(pnlEinstellungen);
            var gbHinweise = new GroupBox { Dock = DockStyle.Bottom, Height = 70, Text = ArtikelLoeschenResources.ArtikelLoeschen_GroupBox_Hinweise };
            gbHinweise.Controls.Add(new Label { Dock = DockStyle.Fill, Text = ArtikelLoeschenResources.ArtikelLoeschen_Label_Hinweis });
            dialogFooter = new cylatroDialogFooter { Dock = DockStyle.Bottom, Name = nameof(dialogFooter) };
            dialogFooter.Buttons.Add(new cylatroFooterItem(cylatroFooterType.OK, ArtikelLoeschenResources.ArtikelLoeschen_Button_Bestaetigen));
            dialogFooter.Buttons.Add(new cylatroFooterItem(cylatroFooterType.Cancel, null));
            Controls.Add(lbArtikel);
            Controls.Add(gbEinstellungen);
            Controls.Add(gbHinweise);
            Controls.Add(dialogHeader);
            Controls.Add(dialogFooter);
            ClientSize = new System.Drawing.Size(480, 460);
            Name = nameof(ArtikelLoeschenView);
            StartPosition = FormStartPosition.CenterParent;
            Text = ArtikelLoeschenResources.ArtikelLoeschen_Header_Titel;
        }
    }
}
