using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using privaNix;
using prireTec;
using prireTec.classes.solsaTec;

namespace talteNor.cylatroListViewEx.Filter
{
    /// <summary>
    /// EventHandler für das WarenLagerPlatzGefunden-Event
    /// </summary>
    /// <param name="e">cylatroWarenLagerPlatzGefunden (eigene Klasse)</param>
    public delegate void cylatroWarenLagerPlatzGefundenEventHandler(cylatroWarenLagerPlatzGefunden e);

    /// <summary>
    /// User control around a cylatroTextBox. With a warehouse assigned, it shows an underscore
    /// mask built from that warehouse's active dimensions; in article mode the text is free. Return
    /// runs Search, which fills SQLWhere and raises cylatroWarenLagerPlatzGefunden when a bin is
    /// chosen.
    /// </summary>
    public class cylatroListViewExWarenLagerPlatzFilter : UserControl
    {
        /// <summary>
        /// Wird bei Treffer ausgelöst wenn ein Warenlagerplatz gefunden wurde
        /// </summary>
        public event cylatroWarenLagerPlatzGefundenEventHandler cylatroWarenLagerPlatzGefunden;

        //
        // Globale Settings für Filter-Behaviour
        //

        /// <summary>
        /// SQL-Where-Bestandteil mit kWarenLagerPlatz wird von dieser Klasse gesetzt
        /// </summary>
        private string cSQLWhere = "";
        /// <summary>
        /// Tabelle, deren kWarenLagerPlatz abgefragt wird
        /// </summary>
        private string cTable = "tWarenLagerPlatz";
        /// <summary>
        /// Spalte des kWarenLagerPLatz
        /// </summary>
        private string cSpalte = "kWarenLagerPlatz";
        /// <summary>
        /// Mit welcher Spalte soll verglichen werden?
        /// </summary>
        private string cSucheSpalte = "cName";
        /// <summary>
        /// Ist gesetzt wenn ein (oder mehrere) Dimensionen den Inhalt des Textfeldes bestimmen.
        /// </summary>
        private List<int> AktiveDimensionen = new List<int>();

        /// <summary>
        /// Warenlagerplatzobject wenn die Suche erfolgreich war.
        /// </summary>
        private cylatroWarenlagerplatz oPlatz;

        /// <summary>
        /// Im Artikel Mode wird nicht mehr die Textbox mit den Dimensionstrenner angezeigt
        /// </summary>
        private bool bArtikelMode;

        /// <summary>
        /// Einfacher konstruktor
        /// </summary>
        public cylatroListViewExWarenLagerPlatzFilter()
        {
            InitializeComponent();
        }

        //
        // Interface stuff
        //

        private cylatroListViewExFilter oFilter = null;
        /// <summary>
        /// Zugewiesener Filter
        /// </summary>
        public cylatroListViewExFilter Filter
        {
            get
            {
                // Created on first access, so the Member getter and setter also create it.
                if (oFilter == null)
                {
                    // Filter erzeugen

                    // übergebe den Filter-Name
                    oFilter = new cylatroListViewExFilter("WarenLagerPlatzFilter", this);

                    // Vergleich
                    oFilter.Operation = cylatroListViewExFilterOperation.StringEnthält;

                    // DataBaseMode, denn der komplette SQL-Where-Part kommt von der Klasse...
                    oFilter.addWhereSQL("tWarenLagerPlatz.cName");

                    // der Name des Feldes im Cache-Object
                    oFilter.DataBaseMode = true;
                    // Member reads and writes this same value.
                    oFilter.Member = "kWarenLagerPlatz";
                }

                return oFilter;
            }
        }

        /// <summary>
        /// Name des Members des Zeilenobjects, der den WarenLagerPlatz enthält
        /// </summary>
        public string Member
        {
            get
            {
                return Filter.Member;
            }
            set
            {
                Filter.Member = value;
            }
        }

        /// <summary>
        /// WarenLagerPlatzFilter im Artikel-Mode statt im Warenlagerplatz-Mode?!
        /// Bei Artikelmode: Name, ArtNr und EAN des Artikels sind durchsuchbar!
        /// </summary>
        public bool ArtikelMode
        {
            get
            {
                return bArtikelMode;
            }
            set
            {
                bArtikelMode = value;
                // Article mode drops the assigned warehouse, so Search takes the article branch,
                // and the key handlers return early without touching placeholders.
                if (bArtikelMode)
                {
                    InitialValue = "Name, ArtNr, EAN";
                    oWarenLager = null;
                }
                else
                {
                    InitialValue = "Warenlagerplatz suchen";
                }
                // Any typed text is replaced by the prompt; oPlatz is left as it is.
                Text = InitialValue;
            }
        }

        /// <summary>
        /// Gib das WarenLagerPlatzObject zur gefundenen kWarenLager zurück falls vorhanden. Hat der Benutzer einen Platz
        /// ausgewählt, dann wird diese Auswahl zurückgegeben
        /// </summary>
        public cylatroWarenlagerplatz WarenLagerPlatz
        {
            get
            {
                return oPlatz;
            }
        }

        /// <summary>
        /// Mit welcher Spalte soll verglichen werden?
        /// </summary>
        public string SucheSpalte
        {
            get
            {
                return cSucheSpalte;
            }
            set
            {
                cSucheSpalte = value;
            }
        }

        /// <summary>
        /// SQL-Where-Part der dem Filter übergeben werden soll
        /// </summary>
        public string SQLWhere
        {
            get
            {
                return cSQLWhere;
            }
        }

        /// <summary>
        /// SQL-Where-Part im ObjectList-Mode, also nur die Plausibilität auf kWarenLagerPlatz
        /// wird geprüft, ist nur das WarenLager von anderer Bedeutung
        /// </summary>
        public string SQLWhereObjectListMode
        {
            get
            {
                if (oPlatz != null)
                {
                    // Key of the chosen bin; "#ABORT#" is returned while none is chosen.
                    return oPlatz.kWarenLagerPlatz.ToString();
                }
                else
                {
                    return "#ABORT#";
                }
            }
        }

        /// <summary>
        /// Tabelle deren kWarenLagerPLatz abgefragt wird
        /// </summary>
        public string Tabelle
        {
            get
            {
                return cTable;
            }
            set
            {
                cTable = value;
            }
        }

        /// <summary>
        /// Spalte des kWarenLagerPlatz
        /// </summary>
        public string Spalte
        {
            get
            {
                return cSpalte;
            }
        }


        //
        // Öffentliche Methoden
        //

        /// <summary>
        /// Zuzuweisendes WarenLager, nach diesem wird dann gefiltert
        /// </summary>
        /// <param name="kWarenLager">kWarenLager</param>
        public void PushWarenlager(int kWarenLager)
        {
            oWarenLager = new cylatroWarenlager();
            // The warehouse must be loaded before the mask is computed, because RecalcInitialValue
            // reads nLagerplatzVerwaltung and the dimension fields.
            oWarenLager.fillFromDB(kWarenLager);
            InitialValue = "Warenlagerplatz suchen";
            RecalcInitialValue();
            Text = InitialValue;
            // The field is set directly, so the ArtikelMode setter's prompt handling does not run.
            bArtikelMode = false;
        }

        /// <summary>
        /// Zuzuweisendes WarenLager, nach diesem dann gefiltert. Versucht das vorhandene Object zu nutzen.
        /// </summary>
        /// <param name="oWarenLager">WarenLager-Object</param>
        public void PushWarenlager(cylatroWarenlager oWarenLager)
        {
            // Noch nicht aus der DB geladen? Dann prüfen ob es in der DB existiert
            if (!oWarenLager.FilledFromDB)
            {
                // Only checks that the warehouse exists; the dimension fields already on the
                // object are used as they are.
                oWarenLager.FilledFromDB = oWarenLager.ExistsInDB();
            }
            this.oWarenLager = oWarenLager;
            InitialValue = "Warenlagerplatz suchen";
            RecalcInitialValue();
            Text = InitialValue;
            bArtikelMode = false;
        }

        /// <summary>
        /// Berechnet den initialValue des Textboxes ggf. neu anhand der Aktiven Dimensionen
        /// </summary>
        private void RecalcInitialValue()
        {
            // Nur wenn ein kWarenLager zugewiesen wurde 
            if (oWarenLager != null && oWarenLager.nLagerplatzVerwaltung == 1)
            {
                // Rebuilt from scratch in order 1 to 5. A dimension counts as active only if its
                // name is non-empty.
                AktiveDimensionen = new List<int>();

                // Dimensionsname != EMPTY? Dann ist die Dimension ausgewählt
                if (!String.IsNullOrEmpty(oWarenLager.cDimension1Name))
                {
                    AktiveDimensionen.Add(1);
                }

                if (!String.IsNullOrEmpty(oWarenLager.cDimension2Name))
                {
                    AktiveDimensionen.Add(2);
                }

                if (!String.IsNullOrEmpty(oWarenLager.cDimension3Name))
                {
                    AktiveDimensionen.Add(3);
                }

                if (!String.IsNullOrEmpty(oWarenLager.cDimension4Name))
                {
                    AktiveDimensionen.Add(4);
                }

                if (!String.IsNullOrEmpty(oWarenLager.cDimension5Name))
                {
                    AktiveDimensionen.Add(5);
                }

                // ist mind. eine Dimension definiert worden?
                StringBuilder sb = new StringBuilder();

                string cTrennzeichen = "";

                foreach (int nDimension in AktiveDimensionen)
                {
                    if (!String.IsNullOrEmpty(cTrennzeichen))
                    {
                        sb.Append(cTrennzeichen);
                    }

                    // Example: dimensions 1 and 2 with lengths 2 and 3 and separator "-" on
                    // dimension 1 give "__-___". The separator of the last active dimension is
                    // never appended.
                    int nLaenge = oWarenLager.getInt("nDimension" + nDimension + "Laenge", false);

                    for (int i = 0; i < nLaenge; i++)
                    {
                        sb.Append("_");
                    }

                    // Read after the underscores, so each dimension's separator is written before
                    // the next dimension's block.
                    cTrennzeichen = oWarenLager.get("cDimension" + nDimension + "Trennzeichen", true);
                }

                InitialValue = sb.ToString();
            }
            else
            {
                InitialValue = "Warenlagerplatz suchen";
            }

            // Any earlier hit is dropped because the mask may have changed.
            oPlatz = null;
            Text = InitialValue ;
        }

        private cylatroListViewEx oCylatroListViewEx = null;

        /// <summary>
        /// Ermöglicht das Filter-Control ein cylatroListViewEx zurückzusetzen und neu zu berechnen
        /// </summary>
        /// <param name="oCylatroListViewEx"></param>
        public void setCylatroListViewEx(cylatroListViewEx oCylatroListViewEx)
        {
            this.oCylatroListViewEx = oCylatroListViewEx;
        }

        /// <summary>
        /// Resettet das kWarenLagerPlatz für diesen Filter auf "leer"
        /// </summary>
        public void Reset()
        {
            oPlatz = null;
            Text = InitialValue;
        }

        /// <summary>
        /// Ändert während der eingabe den Text
        /// </summary>
        /// <param name="sender">Wer?</param>
        /// <param name="e">wieso?</param>
        void _TextChanged(object sender, EventArgs e)
        {
            // Falls das Trennzeichen entfernt wird (Backspace gedrückt wurde), nichts tun
            if (Removing || this.Text == this.InitialValue || String.IsNullOrEmpty(this.Text))
            {
                // Im Backspace-Mode gibt es sowieso nichts zu tun, denn dieser wurde beim KeyDown geregelt
                return;
            }

            // Wird hier die Erweiterung des WarenLagerPlatzes anhand der Dimension geregelt?
            if (oWarenLager != null && oWarenLager.nLagerplatzVerwaltung == 1 && this.Text != this.InitialValue)
            {
                // Running end position of each block in the text. The increment after each
                // non-last dimension counts its separator. With lengths 2 and 3 and separator "-",
                // a "-" is appended when the text reaches length 2; dimension 2 is last, so
                // nothing is appended after it.
                int nGesamteDimensionen = 0;

                foreach (int nDimension in AktiveDimensionen)
                {
                    nGesamteDimensionen += oWarenLager.getInt("nDimension" + nDimension + "Laenge", false);

                    // Compares dimension numbers, not positions. This holds because each number
                    // occurs only once in AktiveDimensionen.
                    if (nDimension != AktiveDimensionen[AktiveDimensionen.Count-1])
                    {
                        if (this.Text.Length == nGesamteDimensionen && nGesamteDimensionen != 0)
                        {
                            // Removing is set around the assignment so the nested TextChanged it
                            // raises returns at once instead of appending again.
                            Removing = true;
                            this.Text = this.Text + oWarenLager.get("cDimension" + nDimension + "Trennzeichen", true);
                            SelectEndOfText();
                            Removing = false;
                        }
                        nGesamteDimensionen++;
                    }
                }
            }

            // Changed unseren Event hier abschließen
            cylatroTextChanged cylatroTextChanged = new cylatroTextChanged(this.Text);
            // Raised only for typed text; the prompt, an empty text and nested changes return
            // earlier.
            this.OnTextChanged(cylatroTextChanged);
        }

        /// <summary>
        /// Suche nach Datenbanktreffern
        /// </summary>
        private void Search()
        {
            cSQLWhere = "";
            // Dimensionen verwenden? nur bis zum Trennzeichen weitersuchen, denn 123_________ ist nicht hilfreich zum Suchen!
            int nForbidden = this.Text.IndexOf("_");
            string cSearch = this.Text;
            if (nForbidden > -1)
            {
                // Dimensionen eingeschaltet

                cSearch = cSearch.Substring(0, nForbidden);

                // letztes Zeichen checken ob es ein Trennzeichen ist
                if (!String.IsNullOrEmpty(cSearch))
                {
                    char cLetztesZeichen = cSearch[cSearch.Length - 1];
                    if (!Char.IsLetter(cLetztesZeichen) && !Char.IsNumber(cLetztesZeichen))
                    {
                        cSearch = cSearch.Substring(0, cSearch.Length - 1);
                    }
                }
            }

            // Eine DB-Abfrage auf den gewünschten Wert soll hier starten
            string cSQL = null;

            // Auto-Detect um herauszubekommen ob man im cylatroListViewMode ist oder im cylatroDBObjectListViewMode? Im DBOLV-Mode ist das WarenLager bekannt...
            if (oWarenLager != null && oWarenLager.kWarenLager > 0)
            {
                // Storage mode: prefix match on cSucheSpalte, limited to the assigned warehouse.
                cSQL = @"
SELECT tWarenLagerPlatz.kWarenLagerPlatz, tWarenLagerPlatz.cKommentar, 
tWarenLagerPlatz.nSort, tWarenLagerPlatz.cName, tWarenLagerPlatzTyp.cName AS cTyp, tWarenLager.cName AS cWarenLager

FROM tWarenLagerPlatz
LEFT JOIN tWarenLagerPlatzTyp ON tWarenLagerPlatz.kWarenLagerPlatzTyp = tWarenLagerPlatzTyp.kWarenLagerPlatzTyp
JOIN tWarenLager ON tWarenLager.kWarenLager = tWarenLagerPlatz.kWarenLager

WHERE tWarenLagerPlatz.{0} LIKE '{1}%'
    AND tWarenLager.kWarenLager = {2}";
                // Single quotes are doubled so the search text stays inside the string literal.
                cSQL = String.Format(cSQL, cSucheSpalte, cSearch.Replace("'", "''"), oWarenLager.kWarenLager);
            }
            else if (bArtikelMode)
            {
                // Article mode: one row per bin–article link. An article stored in several bins,
                // or several matching articles, therefore yield several rows and the choice
                // dialog. Warehouses with nLagerplatzVerwaltung 0 are excluded.
                cSQL = @"SELECT tWarenLagerPlatz.kWarenLagerPlatz, tWarenLagerPlatz.cKommentar, 
tWarenLagerPlatz.nSort, tWarenLagerPlatz.cName, tWarenLagerPlatzTyp.cName AS cTyp, tWarenLager.cName AS cWarenLager, tWarenLagerPlatzArtikel.kArtikel

FROM tWarenLagerPlatzArtikel
JOIN tArtikel ON tWarenLagerPlatzArtikel.kArtikel = tArtikel.kArtikel
JOIN tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = tWarenLagerPlatzArtikel.kWarenLagerPlatz
LEFT JOIN tWarenLagerPlatzTyp ON tWarenLagerPlatz.kWarenLagerPlatzTyp = tWarenLagerPlatzTyp.kWarenLagerPlatzTyp
JOIN tWarenLager ON tWarenLager.kWarenLager = tWarenLagerPlatz.kWarenLager

WHERE tWarenLager.nLagerplatzVerwaltung > 0
AND 
(
	tArtikel.cArtNr LIKE '{0}%'
	OR tArtikel.cBarcode LIKE '{0}%'
	OR tArtikel.cName LIKE '{0}%'
)";
                // Uses the full Text, not the trimmed cSearch, since article mode has no mask.
                cSQL = String.Format(cSQL, this.Text.Replace("'", "''"));
            }
            

            cylatroWarenlagerplatzList oPlatzList = new cylatroWarenlagerplatzList();
            oPlatzList.fillListFromDB(cSQL, true);

            // Wie viele Treffer gibt es?
            oPlatz = null;

            // With no hits oPlatz stays null: no event is raised and SQLWhere stays empty, but the
            // list below is still refreshed.
            if (oPlatzList.lObject.Count == 1)
            {
                // genau ein Treffer
                oPlatz = oPlatzList.lObject[0];
            }
            else if (oPlatzList.lObject.Count > 1)
            {
                // Auswahl anbieten...
                cylatroListViewExWarenLagerPlatzFilterAuswahl f = new cylatroListViewExWarenLagerPlatzFilterAuswahl(oPlatzList);
                // Modal choice; any result other than OK leaves oPlatz null.
                if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    oPlatz = f.WarenLagerPlatz;
                }
                f.Dispose();
            }

            
            if (oPlatz != null)
            {
                // SQL-Where-Ausdruck bauen
                cSQLWhere = String.Format("{0}.{1} = {2}", cTable, cSpalte, oPlatz.kWarenLagerPlatz);


                // Auto-Detect
                if (oWarenLager != null)
                {
                    // Only with an assigned warehouse: the text is replaced by the chosen bin's
                    // value in cSucheSpalte. This assignment raises TextChanged.
                    Text = oPlatz.getSafe(cSucheSpalte);
                }

                // EventHandler ausführen
                cylatroWarenLagerPlatzGefunden cylatroWarenLagerPlatzGefunden = new cylatroWarenLagerPlatzGefunden(oPlatz);
                // Raised after SQLWhere and Text are set, so handlers can read both.
                this.OnCylatroWarenLagerPlatzGefunden(cylatroWarenLagerPlatzGefunden);
            }


            // cylatroListView refreshen wenn zugewiesen: Trigger für Filter-Controls
            if (oCylatroListViewEx != null)
            {
                // Scrolls to the top before reloading; EnsureVisible(0) needs at least one row.
                if(oCylatroListViewEx.VirtualListSize > 0 )
                {
                    oCylatroListViewEx.EnsureVisible(0);
                }
                oCylatroListViewEx.refreshData(false);
            }
        }

        /// <summary>
        /// Triggert das cylatroWarenLagerPlatzGefunden-Event
        /// </summary>
        /// <param name="e">cylatroWarenLagerPlatzGefunden</param>
        protected void OnCylatroWarenLagerPlatzGefunden(cylatroWarenLagerPlatzGefunden e)
        {
            if (cylatroWarenLagerPlatzGefunden != null)
            {
                cylatroWarenLagerPlatzGefunden(e);
            }
        }


        public event TextChangedEventHandler TextChangedEvent;

        //
        // protected/private
        //

        /// <summary>
        /// Clean-Up
        /// </summary>
        /// <param name="disposing">true oder false?</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Interner Eventhandler der jeden TextChanged-Event per "triggerNotify" binden soll...
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected void OnTextChanged(cylatroTextChanged e)
        {
            if (TextChangedEvent != null)
            {
                TextChangedEvent(e);
            }
        }

        private IContainer components;
        private cylatroTextBox oTextbox;

        /// <summary>
        /// Designerzeugter Code um das UC initialisieren...
        /// </summary>
        private void InitializeComponent()
        {
            this.oTextbox = new cylatroTextBox();
            this.SuspendLayout();
            // 
            // cylatroListViewExWarenLagerPlatzFilter
            // 
            this.BackColorChanged += new System.EventHandler(this_BackColorChanged);
            this.EnabledChanged += new System.EventHandler(this_EnabledChanged);
            // 
            // cylatroTextboxWarenlagerplaetze
            // 
            this.oTextbox.TextChanged += new System.EventHandler(this._TextChanged);
            this.oTextbox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.oTextbox_KeyDown);
            this.oTextbox.Click += new System.EventHandler(this.oTextbox_Click);
            this.oTextbox.Enter += new System.EventHandler(this.oTextbox_Enter);
            this.oTextbox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.oTextbox_KeyUp);
            this.oTextbox.ClearClicked += new System.EventHandler(this.oTextbox_ClearClicked);
            this.oTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.oTextbox.BackColor = Color.White;
            this.oTextbox.Filter = null;
            this.oTextbox.ForeColor = Color.Black;
            this.oTextbox.initialValue = null;
            this.oTextbox.cylatroListViewEx = null;
            this.oTextbox.Location = new System.Drawing.Point(0, 0);
            this.oTextbox.Name = "oTextbox";
            this.oTextbox.Numeric = false;
            this.oTextbox.Required = false;
            this.oTextbox.Size = new System.Drawing.Size(150, 20);
            this.oTextbox.TabIndex = 0;
            this.oTextbox.initialValue = "Warenlagerplatz suchen";
            this.oTextbox.UseClearBox = true;
            this.oTextbox.Validation = ValidationType.Empty;
            // 
            // cylatroListViewExWarenLagerPlatzFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.oTextbox);
            this.Name = "cylatroWarenLagerPlatzFilter";
            this.Size = new System.Drawing.Size(150, 20);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// TextChanged-Event unterdrücken
        /// </summary>
        /// <history>
        /// 20.08.08
        /// </history>
        bool Removing = false;

        /// <summary>
        /// Clear des Textfeldes anstatt [X]
        /// </summary>
        /// <param name="sender">Wer?</param>
        /// <param name="e">wieso?</param>
        void oTextbox_ClearClicked(object sender, EventArgs e)
        {
            // Clearing shows the mask or prompt again and drops the hit.
            this.Text = this.InitialValue;
            oPlatz = null;

            if (oCylatroListViewEx != null)
            {                
                // cylatroListView refreshen wenn zugewiesen: Trigger für Filter-Controls
                oCylatroListViewEx.refreshData(false);
            }
        }

        private void oTextbox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The search runs on release of Return; KeyDown only marks Return as handled.
                Search();
                e.Handled = true;
                return;
            }

            // Sollen Trennzeichen berücksichtigt und ausgesprungen werden?
            if (bArtikelMode)
            {
                return;
            }

            // nPos > 0 means at least one character comes before the first placeholder. A text
            // starting with "_" is left alone.
            int nPos = this.oTextbox.Text.IndexOf("_");
            if (nPos > 0)
            {
                string cZeichen = null;
                int nCursor = -1;

                // Wurde geklickt um zu löschen?
                if (!Removing)
                {
                    // Character left of the first placeholder. If it is a separator of dimensions
                    // 1 to 4, the caret moves onto the placeholder so typing continues after the
                    // separator. When dimension 5 is active it is always last, so its separator
                    // never appears in the text.
                    cZeichen = this.oTextbox.Text.Substring(nPos - 1, 1);
                    nCursor = nPos;

                    if (!String.IsNullOrEmpty(oWarenLager.cDimension1Name) && !String.IsNullOrEmpty(oWarenLager.cDimension1Trennzeichen) && oWarenLager.cDimension1Trennzeichen == cZeichen)
                    {
                        oTextbox.Select(nCursor, 0);
                    }
                    else if (!String.IsNullOrEmpty(oWarenLager.cDimension2Name) && !String.IsNullOrEmpty(oWarenLager.cDimension2Trennzeichen) && oWarenLager.cDimension2Trennzeichen == cZeichen)
                    {
                        oTextbox.Select(nCursor, 0);
                    }
                    else if (!String.IsNullOrEmpty(oWarenLager.cDimension3Name) && !String.IsNullOrEmpty(oWarenLager.cDimension3Trennzeichen) && oWarenLager.cDimension3Trennzeichen == cZeichen)
                    {
                        oTextbox.Select(nCursor, 0);
                    }
                    else if (!String.IsNullOrEmpty(oWarenLager.cDimension4Name) && !String.IsNullOrEmpty(oWarenLager.cDimension4Trennzeichen) && oWarenLager.cDimension4Trennzeichen == cZeichen)
                    {
                        oTextbox.Select(nCursor, 0);
                    }
                }
                else
                {
                    // Werte löschen mit _
                    this.Text = this.oTextbox.Text.Substring(0, nPos);
                    // After a Backspace the text is cut at the first placeholder and the caret
                    // goes to the end.
                    oTextbox.Select(oTextbox.Text.Length, 0);

                    return;
                }
            }
        }

        private void oTextbox_Enter(object sender, EventArgs e)
        {
            oTextbox.cylatroListViewEx = null;

            // Eintritt = Löschen des aktuellen WarenLagerPlatzes
            if (this.oTextbox.initialValue != "Warenlagerplatz suchen" && !bArtikelMode)
            {
                // Entering the field with a dimension mask shows the empty mask again and drops
                // the hit. With the plain prompt the text is kept.
                this.oTextbox.Text = this.oTextbox.initialValue;
                oPlatz = null;
                oTextbox.Select(0, 0);
            }
        }

        private void oTextbox_Click(object sender, EventArgs e)
        {
            oTextbox.cylatroListViewEx = null;

            // Mauseingabe = Löschen des aktuellen WarenLagerPlatzes
            if (this.oTextbox.initialValue != "Warenlagerplatz suchen" && !bArtikelMode)
            {
                // Same reset as on Enter, triggered by a mouse click.
                oPlatz = null;
                this.oTextbox.Text = this.oTextbox.initialValue;
                oTextbox.Select(0, 0);                
            }
        }


        /// <summary>
        /// Selektiert das Ende des Textes
        /// </summary>
        void SelectEndOfText()
        {
            this.oTextbox.Select(this.oTextbox.Text.Length, 0);
        }

        

        private void oTextbox_KeyDown(Object sender, KeyEventArgs e)
        {
            // Sollen Trennzeichen berücksichtigt und ausgesprungen werden?
            if (bArtikelMode)
            {
                return;
            }

            // Ist das Textfeld noch nicht aufgefüllt?
            if (Removing && e.KeyCode != Keys.Back && oWarenLager != null && oWarenLager.nLagerplatzVerwaltung == 1)
            {
                // After a Backspace, the next other key refills the mask from InitialValue,
                // starting at the current length. Example: mask "__-___" and text "12" give
                // "12-___".
                this.Text = this.Text + InitialValue.Substring(this.Text.Length);
            }

            // Löschen
            if (e.KeyCode == System.Windows.Forms.Keys.Back)
            {
                Removing = true;                
            }
            else
            {
                Removing = false;
            }

            int nPos = -1;

            switch (e.KeyCode)
            {

                case Keys.D0:
                case Keys.D1:
                case Keys.D2:
                case Keys.D3:
                case Keys.D4:
                case Keys.D5:
                case Keys.D6:
                case Keys.D7:
                case Keys.D8:
                case Keys.D9:

                case Keys.A:
                case Keys.B:
                case Keys.C:
                case Keys.D:
                case Keys.E:
                case Keys.F:
                case Keys.G:
                case Keys.H:
                case Keys.I:
                case Keys.J:
                case Keys.K:
                case Keys.L:
                case Keys.M:
                case Keys.N:
                case Keys.O:
                case Keys.P:
                case Keys.Q:
                case Keys.R:
                case Keys.S:
                case Keys.T:
                case Keys.U:
                case Keys.V:
                case Keys.W:
                case Keys.X:
                case Keys.Y:
                case Keys.Z:
                case Keys.NumPad0:
                case Keys.NumPad1:
                case Keys.NumPad2:
                case Keys.NumPad3:
                case Keys.NumPad4:
                case Keys.NumPad5:
                case Keys.NumPad6:
                case Keys.NumPad7:
                case Keys.NumPad8:
                case Keys.NumPad9:

                    // Platzhalter an der Eingabeposition entfernen
                    nPos = this.oTextbox.Text.IndexOf("_");
                    // Handled on KeyDown does not stop character input. The first placeholder is
                    // removed and the caret is placed there, so the typed character fills its
                    // spot. Example: "__-___" plus "1" gives "1_-___".
                    if (nPos > -1)
                    {
                        this.oTextbox.Text = this.oTextbox.Text.Substring(0, nPos) + this.oTextbox.Text.Substring(nPos + 1);
                        this.oTextbox.Select(nPos, 0);
                    }

                    e.Handled = true;
                    return;

                case Keys.Delete:
                    // Delete resets to the empty mask and drops the hit.
                    this.oTextbox.Text = oTextbox.initialValue;
                    oPlatz = null;
                    return;

                case Keys.Back:

                    // Platzhalter einfügen...
                    nPos = this.oTextbox.Text.IndexOf("_");
                    if (nPos > -1)
                    {
                        // A placeholder is inserted before the first one. The textbox's own
                        // Backspace then removes the character left of the caret, keeping the mask
                        // length. Example: "12-3__" becomes "12-___".
                        this.oTextbox.Text = this.oTextbox.Text.Substring(0, nPos) + "_" + this.oTextbox.Text.Substring(nPos);
                        this.oTextbox.Select(nPos, 0);
                    }
                    e.Handled = true;
                    return;

                case Keys.Return:
                case Keys.Left:
                case Keys.Right:
                    e.Handled = true;
                    return;

                // Other keys are marked handled too; as with letters, this does not block their
                // character input.
                default:
                    e.Handled = true;
                    return;

            }
        }

        /// <summary>
        /// Zugewiesenes WarenLager
        /// </summary>
        private cylatroWarenlager oWarenLager = null;

        //
        // Interne Properties
        //

        public override string Text
        {
            get
            {
                // das ist der TextString, mit dem gesucht wird
                return oTextbox.Text;
            }
            set
            {
                // Writes the inner textbox and so raises _TextChanged.
                oTextbox.Text = value;
            }
        }

        public string InitialValue
        {
            get
            {
                return oTextbox.initialValue;
            }
            set
            {
                oTextbox.initialValue = value;
            }
        }

        private void this_BackColorChanged(object sender, EventArgs e)
        {
            this.oTextbox.BackColor = this.BackColor;
        }

        private void this_EnabledChanged(object sender, EventArgs e)
        {
            // Eigenschaften der verbundenen Controls
            oTextbox.Enabled = this.Enabled;

            if (!this.Enabled)
            {
                // A disabled control is forced to white; BackColorChanged passes the colour on to
                // the textbox.
                this.BackColor = Color.White;
            }
        }
    }

    /// <summary>
    /// Gefunden: WarenLagerPlatz...
    /// </summary>
    public class cylatroWarenLagerPlatzGefunden : EventArgs
    {
        private cylatroWarenlagerplatz oPlatz;

        /// <summary>
        /// kWarenLagerPlatz, das gefunden wurde
        /// </summary>
        public cylatroWarenlagerplatz WarenLagerPlatz
        {
            get
            {
                return oPlatz;
            }
        }

        /// <summary>
        /// Erstellen eines Such-Ergebins
        /// </summary>
        /// <param name="oPlatz">Warenlagerplatz-Object aus der Datenbank</param>
        public cylatroWarenLagerPlatzGefunden(cylatroWarenlagerplatz oPlatz)
        {
            this.oPlatz = oPlatz;
        }
    }

}
