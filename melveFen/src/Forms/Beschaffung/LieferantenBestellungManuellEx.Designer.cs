namespace melveFen.Forms.Beschaffung
{
    using CYLATRO.Wawi.Contracts;

    /// <summary>
    /// Represents a supplier order manual ex form.
    /// </summary>
    public partial class LieferantenBestellungManuellEx : talteNor.cylatroForm.cylatroForm, ILocalizable
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Überschriebene Form-Methode
        /// </summary>
        /// <param name="disposing"> True wenn Ressourcen verwaltet werden. </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }


        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ToolStripMenuItem tsmiVorlageManuell;
        private System.Windows.Forms.ToolStripMenuItem tsmiVorschau;
        private System.Windows.Forms.ToolStripMenuItem tsmiPDF;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.GroupBox gbRechnungsadresse;
        private System.Windows.Forms.Button btnLARA;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.GroupBox gbLieferdetails;
        private talteNor.MultilineTextBox tbDruckAnmerkungen;
        private talteNor.MultilineTextBox tbInternerKommentar;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnFreiposition;
        private System.Windows.Forms.CheckBox cbFreigabe;
        private System.Windows.Forms.GroupBox gbLieferadresse;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.GroupBox gbLieferant;
        private System.Windows.Forms.GroupBox gbLieferung;
        private System.Windows.Forms.GroupBox gbKundeLieferAdresse;
        private System.Windows.Forms.RadioButton rbKunde;
        private System.Windows.Forms.RadioButton rbLager;
        private System.Windows.Forms.Button btnAbbrechen;
        private System.Windows.Forms.GroupBox gbAusgabe;
        private System.Windows.Forms.CheckBox cbDruck;
        private System.Windows.Forms.CheckBox cbFax;
        private System.Windows.Forms.CheckBox cbEmail;
        private System.Windows.Forms.Button btnBestellen;
        private System.Windows.Forms.CheckBox cbAutoVersand;
        private System.Windows.Forms.ToolStripMenuItem tsiDelete;
        private System.Windows.Forms.ToolStripMenuItem tsiUp;
        private System.Windows.Forms.ToolStripMenuItem tsiDown;
        private System.Windows.Forms.ToolTip ttToolTip;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ToolStripMenuItem tsmiOpenArtikel;
        private System.Windows.Forms.Label label31;
        private privaNix.cylatroCheckBox cbArtikelAutomatischZuordnen;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.GroupBox gbLieferdatum;
        private System.Windows.Forms.GroupBox gbFremdbelegnummer;
        private System.Windows.Forms.GroupBox gbBestellNummer;
        private System.Windows.Forms.GroupBox gbStatus;
        private System.Windows.Forms.Label lblAnsprechpartner;
        private System.Windows.Forms.ToolStripMenuItem tsmiCancel;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.GroupBox groupBox1;
        private talteNor.cylatroTextBox tbArtNrSearch;

        private melveFen.WPF.DialogHeader.DialogHeader dialogHeader1;



        /// <summary>
        /// Initialisiert die anzuzeigenden Texte im aktiven Kulturkreis
        /// </summary>
        public void InitializeLocalizations()
        {
            label9.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Label_Anrede;
            tsmiVorlageManuell.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_ToolStripMenuItem_Druckvorlage_Manuell_Waehlen;
            tsmiVorschau.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_ToolStripMenuItem_Vorschau;
            tsmiPDF.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_ToolStripMenuItem_PDF_Erstellen_Speichern;
            label16.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Label_Strasse;
            label10.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Label_Firma;
            label11.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Label_Vorname;
            label12.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Label_Name;
            label18.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Label_PLZ_Ort;
            label17.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Label_Adresszusatz;
            label28.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Label_Fax;
            label19.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Label_EMail;
            label26.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Label_Bundesland;
            label20.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Label_Telefon;
            gbRechnungsadresse.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_GroupBox_Rechnungsadresse;
            btnLARA.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Button_Lieferadresse_Gleich_Rechnungsadresse;
            label25.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Label_Titel;
            label21.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Label_Firmenzusatz;
            label29.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Label_Mobil;
            label27.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Label_Land;
            gbLieferdetails.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_GroupBox_Lieferdetails;
            tbDruckAnmerkungen.Text = string.IsNullOrWhiteSpace(tbDruckAnmerkungen.Text) ? Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Label_TextBox_Druckanmerkung : tbDruckAnmerkungen.Text;
            tbInternerKommentar.Text = string.IsNullOrWhiteSpace(tbInternerKommentar.Text) ? Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_TextBox_Interner_Kommentar : tbInternerKommentar.Text;
            btnDelete.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Button_Eintrag_Entfernen;
            label31.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Label_ArtNr_Lieferant_ArtNr;
            btnFreiposition.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Button_Freiposition_Erstellen;
            cbAutoVersand.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_CheckBox_Versandposition_Automatisch_Ermitteln;
            cbFreigabe.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_CheckBox_Freigabe;
            label32.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Label_Kunden_Nummer;
            gbLieferadresse.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_GroupBox_Lieferadresse;
            label30.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Label_Bezugs_Auftrag_Nummer;
            gbLieferant.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_GroupBox_Lieferant;
            label15.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Label_EMail;
            lblAnsprechpartner.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Label_Ansprechpartner_EMail_Empfaenger;
            label1.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Label_Lieferant;
            label22.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Label_Mobil;
            label13.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Label_Telefonnummer;
            label14.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Label_Fax;
            label2.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Label_Firma;
            label3.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Label_Strasse;
            label8.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Label_Bundesland;
            label6.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Label_Land;
            label7.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Label_Datum;
            label4.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Label_PLZ;
            label24.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Label_Eigene_Kundennummer;
            label23.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Label_Adresszusatz;
            label5.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Label_Ort;
            gbLieferung.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_GroupBox_Lieferung_An;
            gbKundeLieferAdresse.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_GroupBox_Kunde_Liefer_Adresse;
            rbLager.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_RadioButton_Lager;
            rbKunde.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_RadioButton_Dropshipping;
            btnAbbrechen.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Button_Abbrechen;
            gbAusgabe.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_GroupBox_Ausgabe_Auf_In_Bearbeitung;
            cbDruck.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_CheckBox_Drucken;
            cbFax.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_CheckBox_Fax;
            cbEmail.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_CheckBox_EMail;
            btnBestellen.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Button_Speichern;
            tsiDelete.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_ToolStripMenuItem_Eintrag_Entfernen;
            tsiUp.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_ToolStripMenuItem_Eintrag_Nach_Oben_Schieben;
            tsiDown.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_ToolStripMenuItem_Eintrag_Nach_Unten_Schieben;
            tsmiOpenArtikel.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_ToolStripMenuItem_Artikel_Oeffnen;
            tsmiCancel.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_ToolStripMenuItem_Position_Nicht_Mehr_Lieferbar;
            cbArtikelAutomatischZuordnen.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_CheckBox_Artikel_Automatisch_Zuordnen;
            ttToolTip.SetToolTip(cbArtikelAutomatischZuordnen, string.Format(Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_ToolTip_Option_Artikel_Werden_Angezeigt, System.Environment.NewLine));
            gbLieferdatum.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_GroupBox_Lieferdatum;
            gbStatus.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_GroupBox_Status_Der_Bestellung;
            gbFremdbelegnummer.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_GroupBox_Fremdbelegnummer;
            gbBestellNummer.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_GroupBox_Eigene_Bestellnummer;
            groupBox1.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_GroupBox_Suche;
            tbArtNrSearch.initialValue = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_TextBox_Artikelnummer_Name_InitialValue;
            tbArtNrSearch.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_TextBox_Artikelnummer_Name;
            dialogHeader1.HeaderDescription = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Header_Description;
            dialogHeader1.HeaderTitle = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Header_Title;
            dialogHeader1.HotlinkTitle = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Header_Hotlink_Title;
            Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Form_Text;
        }
    }
}
