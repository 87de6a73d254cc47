using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using privaNix;
using prireTec;
using prireTec.classes.solsaTec;

namespace talteNor.cylatroListViewEx.Filter
{
    public delegate void cylatroKeyDownPressedEventHandler(cylatroKeyDownPressed e);
    public delegate void cylatroKeyUpPressedEventHandler(cylatroKeyUpPressed e);
    public delegate void cylatroClearClickedEventHandler(object sender, System.EventArgs e);
    public delegate void cylatroResultFoundEventHandler(cylatroResultFound e);
    public class cylatroListViewExUniversalfilter : UserControl
    {
        /// <summary>
        /// Für die universelle Filtersuche wird der Suchmodus übergeben uns somit die Tabelle, Spalte und das Member gesetzt
        /// </summary>
        private SearchFilterMode myFilterMode; 
        private string cTabelle; 
        private string cSpalte; 
        private string cMember; 
        private jallaZa oArtikel; 
        private cylatroBestellung oBestellung; 
        private cylatroKunde oKunde; 
        private cylatroLieferant oLieferant;
        private cylatroLieferschein oLieferschein;

        private IContainer components;

        /// <summary>
        /// Wird die Enter-Taste in der Suchbox gedrückt kann das abgefangen werden und somit die Suche abgebrochen
        /// </summary>
        public event cylatroKeyDownPressedEventHandler cylatroKeyDownPressed;
        protected void OnjtlKeyDownPressed(cylatroKeyDownPressed e)
        {
            if (cylatroKeyDownPressed != null)
            {
                cylatroKeyDownPressed(e);
            }
        }
        /// <summary>
        /// Wird eine Taste in der Suchbox losegelassen
        /// </summary>
        public event cylatroKeyUpPressedEventHandler cylatroKeyUpPressed;
        protected void OnjtlKeyUpPressed(cylatroKeyUpPressed e)
        {
            if (cylatroKeyUpPressed != null)
            {
                cylatroKeyUpPressed(e);
            }
        }
        /// <summary>
        /// Wird der Knopf zum zurücksetzen der Suche gedrückt
        /// </summary>
        public event cylatroClearClickedEventHandler cylatroClearClicked;
        protected void OnCylatroClearClicked(object sender, System.EventArgs e)
        {
            if ((sender != null) && (e != null) && (cylatroClearClicked != null))
            {
                cylatroClearClicked(sender, e);
            }
        }
        /// <summary>
        /// Wird ein Ergebnis gefunden
        /// </summary>
        public event cylatroResultFoundEventHandler cylatroResultFound;
        protected void OnjtlResultFound(cylatroResultFound e)
        {
            if (cylatroResultFound != null)
            {
                cylatroResultFound(e);
            }
        }

        private cylatroTextBox oTextBox;

        /// <summary>
        /// Wird mittels setFilterListViewEx verbunden
        /// </summary>
        internal cylatroListViewEx oCylatroListViewEx;

        public string Text
        {
            get { return oTextBox.Text; }
            set { oTextBox.Text = value; }
        }
        public string InitialValue
        {
            get { return oTextBox.initialValue; }
            set { oTextBox.initialValue = value; }
        }

        public Font Font
        {
            get { return oTextBox.Font; }
            set { oTextBox.Font = value; }
        }

        private cylatroListViewExFilter oFilter;

        /// <summary>
        /// Liefert den Filter FilterListViewEx bereits passend zusammengebastelt.
        /// </summary>
        public cylatroListViewExFilter Filter
        {
            get
            {
                if (oFilter == null)
                {
                    // wir erstellen manuell einen Filter mit dem CustomNamen UniversalFilter, da dieser immer weggeschmissen wird wenn es andere Umstände gibt...
                    oFilter = new cylatroListViewExFilter("UniversalFilter", this);
                    oFilter.Member = cMember;
                    oFilter.ObjectListMode = true;
                    oFilter.DataBaseMode = true;
                    oFilter.Operation = cylatroListViewExFilterOperation.ZahlGleich;
                }
                return oFilter;
            }
        }
        public Color ForeColor
        {
            get { return oTextBox.ForeColor; }
            set { oTextBox.ForeColor = value; }
        }

        public Color BackColor
        {
            get { return oTextBox.BackColor; }
            set { oTextBox.BackColor = value; }
        }

        public string Tabelle
        {
            get { return cTabelle; }
            set { cTabelle = value; }
        }
        public string Spalte
        {
            get { return cSpalte; }
            set { cSpalte = value; }
        }
        public string Member
        {
            get { return cMember; }
            set { cMember = value; }
        }
        /// <summary>
        /// Getter für SelectedArtikel, der uns einen jallaZa liefert wenn die Suchbox passt
        /// </summary>
        public jallaZa SelectedArtikel
        {
            get
            {
                return oArtikel;
            }
        }
        /// <summary>
        /// Getter für Bestellung, der uns einen cylatroBestellung liefert wenn die Suchbox passt
        /// </summary>
        public cylatroBestellung Bestellung
        {
            get
            {
                return oBestellung;
            }
        }
        /// <summary>
        /// Getter für Kunde, der uns einen cylatroKunde liefert wenn die Suchbox passt
        /// </summary>
        public cylatroKunde Kunde
        {
            get
            {
                return oKunde;
            }
        }
        /// <summary>
        /// Getter für Lieferanten, der uns einen cylatroLieferant liefert wenn die Suchbox passt
        /// </summary>
        public cylatroLieferant Lieferant
        {
            get
            {
                return oLieferant;
            }
        }
        /// <summary>
        /// Getter für Lieferschein, der uns einen cylatroLieferschein liefert wenn die Suchbox passt.\n
        /// Momentan wird kein Spezialobjekt von cylatroLieferschein verwendet, da wir immer volle Felder im Hauptobjekt erhalten. 
        /// </summary>
        public cylatroLieferschein Lieferschein
        {
            get
            {
                return oLieferschein;
            }
        }
        /// <summary>
        /// Liefert den Primärschlüssel des gefundenen Objekts passend zum Suchmodus, ansonsten 0.
        /// </summary>
        public long SelectedPK
        {
            get
            {
                switch (myFilterMode)
                {
                    case SearchFilterMode.Artikel:
                        if (oArtikel != null)
                        {
                            return oArtikel.kArtikel;
                        }
                        break;
                    case SearchFilterMode.Bestellung:
                        if (oBestellung != null)
                        {
                            return oBestellung.kBestellung;
                        }
                        break;
                    case SearchFilterMode.Kunde:
                        if (oKunde != null)
                        {
                            return oKunde.kKunde;
                        }
                        break;
                    case SearchFilterMode.Lieferant:
                        if (oLieferant != null)
                        {
                            return oLieferant.kLieferant;
                        }
                        break;
                    case SearchFilterMode.Lieferschein:
                        if (oLieferschein != null)
                        {
                            return oLieferschein.kLieferschein;
                        }
                        break;
                }
                return (0);
            }
        }
        /// <summary>
        /// Das gewünschte Suchmodus setzen. Bei der Verwendung des SearchFilterMode.Artikel bleiben die Suchmodi nachher gesetzt, das heißt bei einem KeyDown mit Enter wiird nach den Artikel gesucht.
        /// </summary>
        public SearchFilterMode SearchMode
        {
            get { return myFilterMode; }
            set
            {
                myFilterMode = value;
                // je nach suchmodus passt sich die Suche entsprechend an. Neue Items in den Suchmodus ergänzen
                switch (myFilterMode)
                {
                    case SearchFilterMode.Artikel:
                        InitialValue = "Name, ArtNr, EAN";
                        cTabelle = "tArtikel";
                        cSpalte = "kArtikel";
                        cMember = "kArtikel";
                        break;
                    case SearchFilterMode.Bestellung:
                        InitialValue = "BestellNr";
                        cTabelle = "tBestellung";
                        cSpalte = "kBestellung";
                        cMember = "kBestellung";
                        break;
                    case SearchFilterMode.Kunde:
                        InitialValue = "Name, Vorname, Ort";
                        cTabelle = "tKunde";
                        cSpalte = "kKunde";
                        cMember = "kKunde";
                        break;
                    case SearchFilterMode.Lieferant:
                        InitialValue = "Firma, Ort";
                        cTabelle = "tLieferant";
                        cSpalte = "kLieferant";
                        cMember = "kLieferant";
                        break;
                    case SearchFilterMode.Lieferschein:
                        InitialValue = "LieferscheinNr";
                        cTabelle = "tLieferschein";
                        cSpalte = "kLieferschein";
                        cMember = "kLieferschein";
                        break;
                    default:
                        InitialValue = "kein Modus gewählt";
                        cTabelle = null;
                        cSpalte = null;
                        cMember = null;
                        break;
                }
                this.Text = this.InitialValue;
            }
        }
        internal string SQLWhere
        {
            get
            {
                if (SelectedPK > 0)
                {
                    return(string.Format("{0}.{1} = {2}", cTabelle, cSpalte, SelectedPK));
                }
                return ("");
            }
        }
        /// <summary>
        /// Ruft die Controls etc auf
        /// </summary>
        public cylatroListViewExUniversalfilter()
{
	InitializeComponent();
}        
                 
        /// <summary>
        /// Wird eine Primarykey bereits bekannt, kann diese Methode verwendet werden um die Ergebnissobjekte zu befüllen
        /// </summary>
        /// <param name="nPK">Primarykey</param>
        public void setPK(long nPK)
        {
            // Je nach Suchmodus wird das passende Objekt bekannt gemacht
            switch (myFilterMode)
            {
                case SearchFilterMode.Artikel:
                    oArtikel = new jallaZa(nPK);
                    Text = oArtikel.cArtNr;
                    break;
                case SearchFilterMode.Bestellung:
                    oBestellung = new cylatroBestellung(nPK);
                    Text = oBestellung.cBestellNr;
                    break;
                case SearchFilterMode.Kunde:
                    oKunde = new cylatroKunde(nPK);
                    Text = String.Format("{0} {1}", oKunde.cVorname,oKunde.cName);
                    break;
                case SearchFilterMode.Lieferant:
                    oLieferant = new cylatroLieferant(nPK);
                    Text = oLieferant.cFirma;
                    break;
                case SearchFilterMode.Lieferschein:
                    // es gibt kein LieferscheinSpecial, daher müssen wir das manuell halt so abfackeln
                    oLieferschein = new cylatroLieferschein();
                    oLieferschein.fillFromDB((int)nPK);
                    Text = oLieferschein.cLieferscheinNr;
                    break;
            }
        }
        private void PerformSearch()
        {
            // je nach Suchmodus wird die Suche entsprechend ausgelöst
            switch (myFilterMode)
            {
                case SearchFilterMode.Artikel:
                    PerformArtikelSearch();
                    break;
                case SearchFilterMode.Bestellung:
                    PerformAuftragSearch();
                    break;
                case SearchFilterMode.Kunde:
                    PerformKundeSearch();
                    break;
                case SearchFilterMode.Lieferant:
                    PerformLieferantSearch();
                    break;
                case SearchFilterMode.Lieferschein:
                    PerformLieferscheinSearch();
                    break;
                default:
                    Debug.WriteLine(string.Format("{0}: Es wurde eine Suche mit dem Text '{1}' und dem Modus '{2}' durchgeführt.\r\nDer Modus '{2}' wird allerdings nicht unterstützt, weil er nicht implementiert ist.", this.Name, this.Text, myFilterMode));
                    break;
            }

        }
        /// <summary>
        /// Maskiert Hochkommas im Suchtext für die Verwendung in SQL-Zeichenketten.
        /// </summary>
        private static string EscapeSqlText(string cText)
        {
            return cText == null ? "" : cText.Replace("'", "''");
        }
        /// <summary>
        /// Sucht nach den Artikel. \n
        /// Wird ein Artikel gefunden ist die Rückgabe klar, ansonsten kann das User-Object auch mithilfe eines zusätlichen Dialogfeldes angewählt werden.
        /// </summary>
        private void PerformArtikelSearch()
        {
            jallaZaList oArtikelList = new jallaZaList();
            string cSQL = string.Format(@"SELECT *
FROM tArtikel
WHERE cAktiv != 'N'
AND
(
    cName LIKE '%{0}%'
    OR cArtNr LIKE '%{0}%'
    OR cBarcode LIKE '%{0}%'
)",
                EscapeSqlText(this.Text));
            oArtikelList.fillListFromDB(cSQL);
            if (oArtikelList.lObject.Count == 1)
            {
                // nur 1 Artikel gibt keine weitere Auswahlmöglichkeit des Anwenders
                oArtikel = oArtikelList.lObject[0];
            }
            else if (oArtikelList.lObject.Count > 0)
            {
                // im Fall der mehreren Ergebnisse erstellen wir einen Dialog mit den notwendigen Angaben
                cylatroListViewExUniversalfilterAuswahl oAuswahl = new cylatroListViewExUniversalfilterAuswahl(oArtikelList);
                if (oAuswahl.ShowDialog() == DialogResult.OK)
                {
                    oArtikel = (jallaZa)oAuswahl.SelectedObject;
                    Text = oArtikel.cArtNr;
                }
            }
        }
        /// <summary>
        /// Sucht nach den Aufträgen. \n
        /// Wird ein Auftrag gefunden ist die Rückgabe klar, ansonsten kann das User-Object auch mithilfe eines zusätlichen Dialogfeldes angewählt werden.
        /// </summary>
        private void PerformAuftragSearch()
        {
            cylatroBestellungList oBestellungList = new cylatroBestellungList();
            string cSQL = string.Format(@"SELECT tBestellung.*, tKunde.cAnrede, tKunde.cTitel, tKunde.cVorname, tKunde.cName, tKunde.cOrt, tFirma.cName AS cNameFirma, tShop.cName AS cNameShop
FROM tBestellung 
LEFT JOIN tKunde ON tBestellung.tKunde_kKunde = tKunde.kKunde
LEFT JOIN tFirma ON tBestellung.kFirma = tFirma.kFirma
LEFT JOIN tShop ON tBestellung.kShop = tShop.kShop
WHERE tBestellung.cBestellNr LIKE '%{0}%'
AND tBestellung.nKomplettAusgeliefert < 2",
                                EscapeSqlText(Text));
            oBestellungList.fillListFromDB(cSQL);
            if (oBestellungList.lObject.Count == 1)
            {
                // nur 1 Bestellung gibt keine weitere Auswahlmöglichkeit des Anwenders
                oBestellung = oBestellungList.lObject[0];
            }
            else if (oBestellungList.lObject.Count > 0)
            {
                // im Fall der mehreren Ergebnisse erstellen wir einen Dialog mit den notwendigen Angaben
                cylatroListViewExUniversalfilterAuswahl oAuswahl = new cylatroListViewExUniversalfilterAuswahl(oBestellungList);
                if (oAuswahl.ShowDialog() == DialogResult.OK)
                {
                    oBestellung = (cylatroBestellung)oAuswahl.SelectedObject;

                    Application.DoEvents();
                    Text = oBestellung.cBestellNr;
                }
            }

        }
        /// <summary>
        /// Sucht nach den Kunden. \n
        /// Wird ein Kunde gefunden ist die Rückgabe klar, ansonsten kann das User-Object auch mithilfe eines zusätlichen Dialogfeldes angewählt werden.
        /// </summary>
        private void PerformKundeSearch()
        {
            cylatroKundeList oKundenList = new cylatroKundeList();
            string cSQL = string.Format(@"SELECT *
FROM tKunde
WHERE cAktiv != 'N'
AND 
(
    cName LIKE '%{0}%'
    OR cVorname LIKE '%{0}%'
    OR cOrt LIKE '%{0}%'
)",
                EscapeSqlText(this.Text));
            oKundenList.fillListFromDB(cSQL);
            if (oKundenList.lObject.Count == 1)
            {
                // nur 1 Kunde gibt keine weitere Auswahlmöglichkeit des Anwenders
                oKunde = oKundenList.lObject[0];
                Text = String.Format("{0} {1}", oKunde.cVorname, oKunde.cName);
            }
            else if (oKundenList.lObject.Count > 0)
            {
                // im Fall der mehreren Ergebnisse erstellen wir einen Dialog mit den notwendigen Angaben
                cylatroListViewExUniversalfilterAuswahl oAuswahl = new cylatroListViewExUniversalfilterAuswahl(oKundenList);
                if (oAuswahl.ShowDialog() == DialogResult.OK)
                {
                    oKunde = (cylatroKunde)oAuswahl.SelectedObject;
                    Text = String.Format("{0} {1}", oKunde.cVorname, oKunde.cName);
                }
            }
        }
        /// <summary>
        /// Sucht nach den Lieferanten. \n
        /// Wird ein Lieferant gefunden ist die Rückgabe klar, ansonsten kann das User-Object auch mithilfe eines zusätlichen Dialogfeldes angewählt werden.        
        /// </summary>
        private void PerformLieferantSearch()
        {
            cylatroLieferantList oLieferantenList = new cylatroLieferantList();
            string cSQL = string.Format(@"SELECT *
FROM tLieferant
WHERE cAktiv != 'N'
AND
(
    cFirma LIKE '%{0}%'
    OR cOrt LIKE '%{0}%'
)",
                EscapeSqlText(this.Text));
            oLieferantenList.fillListFromDB(cSQL);
            if (oLieferantenList.lObject.Count == 1)
            {
                // nur 1 Lieferant gibt keine weitere Auswahlmöglichkeit des Anwenders
                oLieferant = oLieferantenList.lObject[0];
                Text = oLieferant.cFirma;
            }
            else if (oLieferantenList.lObject.Count > 0)
            {
                // im Fall der mehreren Ergebnisse erstellen wir einen Dialog mit den notwendigen Angaben
                cylatroListViewExUniversalfilterAuswahl oAuswahl = new cylatroListViewExUniversalfilterAuswahl(oLieferantenList);
                if (oAuswahl.ShowDialog() == DialogResult.OK)
                {
                    oLieferant = (cylatroLieferant)oAuswahl.SelectedObject;
                    Text = oLieferant.cFirma;
                }
            }
        }
        /// <summary>
        /// Sucht nach den Lieferscheinen. \n
        /// Wird ein Lieferschein gefunden ist die Rückgabe klar, ansonsten kann das User-Object auch mithilfe eines zusätlichen Dialogfeldes angewählt werden.        
        /// </summary>
        private void PerformLieferscheinSearch()
        {
            cylatroLieferscheinList oLieferscheinList = new cylatroLieferscheinList();
            string cSQL = string.Format(@"SELECT *
FROM tLieferschein
WHERE cLieferscheinNr LIKE '%{0}%'",
                EscapeSqlText(this.Text));
            oLieferscheinList.fillListFromDB(cSQL);
            if (oLieferscheinList.lObject.Count == 1)
            {
                // nur 1 Lieferschein gibt keine weitere Auswahlmöglichkeit des Anwenders
                oLieferschein = oLieferscheinList.lObject[0];
                Text = oLieferschein.cLieferscheinNr;
            }
            else if (oLieferscheinList.lObject.Count > 0)
            {
                // im Fall der mehreren Ergebnisse erstellen wir einen Dialog mit den notwendigen Angaben
                cylatroListViewExUniversalfilterAuswahl oAuswahl = new cylatroListViewExUniversalfilterAuswahl(oLieferscheinList);
                if (oAuswahl.ShowDialog() == DialogResult.OK)
                {
                    oLieferschein = (cylatroLieferschein)oAuswahl.SelectedObject;
                    Text = oLieferschein.cLieferscheinNr;
                }
            }
        }
        private void ResetResults()
        {
            oArtikel = null;
            oBestellung = null;
            oKunde = null;
            oLieferant = null;
            oLieferschein = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {

            // 
            // cylatroListViewExUniversalfilter
            // 
            this.oTextBox = new cylatroTextBox();
            this.SuspendLayout();

            oTextBox.BackColor = System.Drawing.Color.White;
            oTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            oTextBox.Filter = null;
            oTextBox.ForeColor = System.Drawing.Color.Gray;
            oTextBox.initialValue = "kein Modus gewählt";
            oTextBox.cylatroListViewEx = null;
            oTextBox.Location = new System.Drawing.Point(0, 0);
            oTextBox.Name = "oTextBox";
            oTextBox.Numeric = false;
            oTextBox.Required = false;
            oTextBox.Size = new System.Drawing.Size(150, 20);
            oTextBox.TabIndex = 0;
            oTextBox.Text = "kein Modus gewählt";
            oTextBox.UseClearBox = true;
            oTextBox.Validation = ValidationType.None;
            oTextBox.cylatroBeforeClearClicked += new System.EventHandler(this.oTextBox_ClearClicked);
            oTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.oTextBox_KeyDown);
            oTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.oTextBox_KeyUp);
            oTextBox.OnlyThrowBeforeClicked = true;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(oTextBox);
            this.Name = "cylatroListViewExUniversalfilter";
            this.Size = new System.Drawing.Size(150, 20);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Prüft den Inhalt der Textbox. Leert dieser Inhalt diesen
        /// </summary>
        private void oTextBox_ClearClicked(object sender, System.EventArgs e)
        {
            if(Text == InitialValue || string.IsNullOrEmpty(Text))
            {
                Text = "";
                PerformSearch();
            }
            else
            {
                ResetResults();
                Text = InitialValue;
            }
            OnCylatroClearClicked(this, e);
        }
        /// <summary>
        /// Löst einen Event bei einem losgelassenen Tastendruck aus
        /// </summary>
        private void oTextBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            cylatroKeyUpPressed oE = new cylatroKeyUpPressed(e);
            OnjtlKeyUpPressed(oE);
        }
        /// <summary>
        /// Löst einenn Event bei einem gedrückten Tastendruck aus und wertet aus ob die Suche abgebrochen wird.
        /// </summary>
        private void oTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            cylatroKeyDownPressed oE = new cylatroKeyDownPressed(e);
            OnjtlKeyDownPressed(oE);
            if (!oE.CancelSearch)
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    ResetResults();
                    PerformSearch();

                    cylatroResultFound oE2 = new cylatroResultFound(myFilterMode, this);
                    OnjtlResultFound(oE2);

                    if ((oCylatroListViewEx != null) && (SelectedPK > 0))
                    {
                        if (oCylatroListViewEx.VirtualListSize > 0)
                        {
                            oCylatroListViewEx.EnsureVisible(0);
                        }
                        oCylatroListViewEx.refreshData(false);
                    }
                }
            }
        }
    }
}
