/*
 * Builds, lays out and wires a dialog that edits a pick-list template held in `_picklisteVorlage`,
 * then either creates one pick list from it or saves it as a template. `InitializeComponent` only
 * creates the controls, `InitFormular` places them on the form and `InitEreignisse` attaches the
 * handlers, so it must run after the controls exist. `LadeVorlage` copies stored values into the
 * controls, and `UebernehmeWerte` writes them back before `ErstellePickliste` or
 * `SpeichereVorlage` persists the object. `_picklisteVorlage` has no initializer here, so it must
 * be assigned before any of these methods run. `_warenlager` is a second source for the warehouse,
 * and the template takes its key whenever that key is positive.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Wawi.License.Core.Contracts;
using prireTec.classes.solsaTec;
using talteNor.cylatroListViewEx;

namespace melveFen.Forms.WMS
{
    /// <summary>
    /// Die Steuerelemente und Glieder der Picklistenvorlage, die kein Teil der ersten Fassung deklariert (written from
    /// <c>Picklistenvorlage.cs</c> and its callers, 040's pick list views; the first commit's designer part builds another
    /// form): die Vorlage einer Pickliste (<c>tPicklisteVorlage</c>) mit Lager, Lagerplätzen von–bis, Ein-Artikel-Picklisten
    /// und Höchstzahlen, die Filterlisten auf Reitern. Modus 0 legt nach ihr eine Pickliste an (<see cref="kPickliste"/>), jeder
    /// andere speichert sie als Vorlage.
    /// </summary>
    public partial class PicklistenVorlage
    {
        private readonly ILicenseService _licenseService;
        /// <summary>
        /// Shared by every method below and dereferenced without a null check, so it must be set
        /// before `InitEinArtikelModus`, `InitStandardModus`, `LadeVorlage` or a button click.
        /// </summary>
        private cylatroPicklistevorlage _picklisteVorlage;
        /// <summary>
        /// Starts as an empty object, and a `kWarenLager` of 0 or less is read throughout as "no
        /// warehouse loaded yet".
        /// </summary>
        private cylatroWarenlager _warenlager = new cylatroWarenlager();
        /// <summary>
        /// With 0, `InitStandardModus` stores `nIstVorlage` 0; any other value stores 1.
        /// </summary>
        private int _nVorlagenModus;
        /// <summary>
        /// With 0, `SpeichereVorlage` stamps a new `dAngelegt`; otherwise the loaded creation date
        /// is kept.
        /// </summary>
        private int _nBearbeitungsModus;
        private bool _bIstMHD;
        private bool _bVersandboxenProzess;

        /// <summary>Die Pickliste, die der Dialog angelegt hat (0: keine).</summary>
        public int kPickliste { get; private set; }

        private privaNix.cylatroDialogHeader header;
        private TabControl tabControlFilter;
        private Panel panelPickliste, panelVorlage;
        private Label labelWarenlager, labelMHD;
        private cylatroListViewExFilterComboBox comboBoxWarenlager;
        private ComboBox comboBoxSortierung, comboBoxMHD, comboBoxAuftragUmlagerung, comboBoxPicklistenTyp;
        private CheckBox checkBoxBoxen;
        internal CheckBox checkBoxAuswahl;
        internal TextBox controlAuswahlA, controlAuswahlB, textBoxName;
        private NumericUpDown numericUpDownMaxAuftraege, numericUpDownMaxPositionen, numericUpDownMaxArtikel, numericUpDownSchnellwahl;
        internal Button buttonPicklisteErstellen, buttonSpeichern;
        private Button buttonSchliessen;
        private cylatroListViewEx listViewKennzeichnung, listViewBoxen, listViewZahlungsart, listViewVersandklasse, listViewFirma,
            listViewKundengruppe, listViewVersandart, listViewWarengruppe, listViewPlattform, listViewLieferland, listViewBenutzer,
            listViewLagerbereich, listViewEigeneFelder, listViewZustand, listViewPrioritaet;

        /// <summary>
        /// Nothing is added to the form here; `InitFormular` places these controls, so it must be
        /// called afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            this.header = new privaNix.cylatroDialogHeader { Dock = DockStyle.Top };
            this.tabControlFilter = new TabControl { Dock = DockStyle.Fill };
            this.labelWarenlager = new Label { Text = "Warenlager", AutoSize = true };
            this.labelMHD = new Label { Text = "MHD", AutoSize = true };
            this.comboBoxWarenlager = new cylatroListViewExFilterComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 220 };
            this.comboBoxSortierung = Auswahl();
            this.comboBoxMHD = Auswahl();
            this.comboBoxAuftragUmlagerung = Auswahl();
            this.comboBoxPicklistenTyp = Auswahl();
            this.checkBoxAuswahl = new CheckBox { Text = "Nur Lagerplätze von – bis", AutoSize = true };
            this.checkBoxBoxen = new CheckBox { Text = "Boxen", AutoSize = true };
            this.controlAuswahlA = new TextBox { Width = 100 };
            this.controlAuswahlB = new TextBox { Width = 100 };
            this.textBoxName = new TextBox { Width = 220 };
            this.numericUpDownMaxAuftraege = Zahl();
            this.numericUpDownMaxPositionen = Zahl();
            this.numericUpDownMaxArtikel = Zahl();
            this.numericUpDownSchnellwahl = new NumericUpDown { Minimum = 0, Maximum = 9, Width = 60 };
            this.buttonPicklisteErstellen = new Button { Text = "Pickliste erstellen", AutoSize = true };
            this.buttonSpeichern = new Button { Text = "Speichern", AutoSize = true };
            this.buttonSchliessen = new Button { Text = "Schließen", AutoSize = true, DialogResult = DialogResult.Cancel };
            this.panelPickliste = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            this.panelVorlage = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            this.listViewKennzeichnung = Liste(); this.listViewBoxen = Liste(); this.listViewZahlungsart = Liste();
            this.listViewVersandklasse = Liste(); this.listViewFirma = Liste(); this.listViewKundengruppe = Liste();
            this.listViewVersandart = Liste(); this.listViewWarengruppe = Liste(); this.listViewPlattform = Liste();
            this.listViewLieferland = Liste(); this.listViewBenutzer = Liste(); this.listViewLagerbereich = Liste();
            this.listViewEigeneFelder = Liste(); this.listViewZustand = Liste(); this.listViewPrioritaet = Liste();
        }

        private static ComboBox Auswahl() => new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 320 };

        /// <summary>
        /// The same 0–99999 range is used for all three maximum counts.
        /// </summary>
        private static NumericUpDown Zahl() => new NumericUpDown { Minimum = 0, Maximum = 99999, Width = 80 };

        /// <summary>
        /// Each list fills its tab page and shows check boxes for picking filter entries.
        /// </summary>
        private static cylatroListViewEx Liste() => new cylatroListViewEx { Dock = DockStyle.Fill, CheckBoxes = true };

        /// <summary>Ordnet die Steuerelemente an: Kopf, Einstellungen, die Filterlisten auf Reitern, die Schaltflächen des Modus.</summary>
        private void InitFormular()
        {
            this.Text = "Picklistenvorlage";
            this.ClientSize = new Size(900, 640);
            this.StartPosition = FormStartPosition.CenterParent;
            // `buttonSchliessen` carries `DialogResult.Cancel`, so Esc and the button both close
            // the dialog with Cancel.
            this.CancelButton = this.buttonSchliessen;

            // With two columns, each `Zeile` call adds a label and then a field, so the cells fill
            // one row per call.
            var pnlEinstellungen = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 2, AutoSize = true, Padding = new Padding(6) };
            Zeile(pnlEinstellungen, this.labelWarenlager, this.comboBoxWarenlager);
            Zeile(pnlEinstellungen, new Label { Text = "Sortierung", AutoSize = true }, this.comboBoxSortierung);
            Zeile(pnlEinstellungen, this.labelMHD, this.comboBoxMHD);
            Zeile(pnlEinstellungen, new Label { Text = "Aufträge / Umlagerungen", AutoSize = true }, this.comboBoxAuftragUmlagerung);
            Zeile(pnlEinstellungen, new Label { Text = "Picklistentyp", AutoSize = true }, this.comboBoxPicklistenTyp);
            var pnlBereich = new FlowLayoutPanel { AutoSize = true };
            pnlBereich.Controls.AddRange(new Control[] { this.controlAuswahlA, this.controlAuswahlB });
            Zeile(pnlEinstellungen, this.checkBoxAuswahl, pnlBereich);
            var pnlMax = new FlowLayoutPanel { AutoSize = true };
            pnlMax.Controls.AddRange(new Control[] { new Label { Text = "Aufträge", AutoSize = true }, this.numericUpDownMaxAuftraege,
                new Label { Text = "Positionen", AutoSize = true }, this.numericUpDownMaxPositionen, new Label { Text = "Artikel", AutoSize = true }, this.numericUpDownMaxArtikel });
            Zeile(pnlEinstellungen, new Label { Text = "Höchstens", AutoSize = true }, pnlMax);
            // The empty label takes the first cell so the Boxen check box lands in the field
            // column.
            Zeile(pnlEinstellungen, new Label(), this.checkBoxBoxen);

            // Tabs are added in array order, so this order is the order the user sees.
            foreach (var oReiter in new[]
            {
                Tuple.Create("Kennzeichnung", this.listViewKennzeichnung), Tuple.Create("Boxen", this.listViewBoxen),
                Tuple.Create("Zahlungsart", this.listViewZahlungsart), Tuple.Create("Versandklasse", this.listViewVersandklasse),
                Tuple.Create("Firma", this.listViewFirma), Tuple.Create("Kundengruppe", this.listViewKundengruppe),
                Tuple.Create("Versandart", this.listViewVersandart), Tuple.Create("Warengruppe", this.listViewWarengruppe),
                Tuple.Create("Plattform", this.listViewPlattform), Tuple.Create("Lieferland", this.listViewLieferland),
                Tuple.Create("Benutzer", this.listViewBenutzer), Tuple.Create("Lagerbereich", this.listViewLagerbereich),
                Tuple.Create("Eigene Felder", this.listViewEigeneFelder), Tuple.Create("Zustand", this.listViewZustand),
                Tuple.Create("Priorität", this.listViewPrioritaet)
            })
            {
                var oSeite = new TabPage(oReiter.Item1);
                oSeite.Controls.Add(oReiter.Item2);
                this.tabControlFilter.TabPages.Add(oSeite);
            }

            this.panelPickliste.Controls.Add(this.buttonPicklisteErstellen);
            // With `RightToLeft` flow the first control sits at the far right. Reading left to
            // right this gives: Name, name box, Schnellwahl, spinner, Speichern.
            this.panelVorlage.Controls.AddRange(new Control[] { this.buttonSpeichern, this.numericUpDownSchnellwahl,
                new Label { Text = "Schnellwahl", AutoSize = true }, this.textBoxName, new Label { Text = "Name", AutoSize = true } });
            var pnlSchliessen = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            pnlSchliessen.Controls.Add(this.buttonSchliessen);
            // WinForms docks controls from the end of the collection backwards. `pnlSchliessen`
            // therefore sits lowest, with the other bottom panels stacked above it, and
            // `tabControlFilter`, listed first, fills whatever space remains.
            this.Controls.AddRange(new Control[] { this.tabControlFilter, pnlEinstellungen, this.header, this.panelPickliste, this.panelVorlage, pnlSchliessen });
        }

        /// <summary>
        /// Relies on the panel having two columns; a third control per call would shift every later
        /// row.
        /// </summary>
        private static void Zeile(TableLayoutPanel pnl, Control oBeschriftung, Control oFeld)
        {
            pnl.Controls.Add(oBeschriftung);
            pnl.Controls.Add(oFeld);
        }

        private void InitEreignisse()
        {
            // Setting `Checked` in code, as `LadeVorlage` does, also runs this handler and updates
            // the enabled state of both bounds.
            this.checkBoxAuswahl.CheckedChanged += (sender, e) => this.controlAuswahlA.Enabled = this.controlAuswahlB.Enabled = this.checkBoxAuswahl.Checked;
            this.comboBoxWarenlager.SelectedIndexChanged += (sender, e) => this.WaehleWarenlager();
            this.buttonPicklisteErstellen.Click += (sender, e) => this.ErstellePickliste();
            this.buttonSpeichern.Click += (sender, e) => this.SpeichereVorlage();
        }

        /// <summary>Nur Aufträge mit einem Artikel.</summary>
        private void InitEinArtikelModus()
        {
            // Sets only the flag; the rest of the template keeps its values.
            this._picklisteVorlage.nEinArtikelPickliste = 1;
            this.Text = "Picklistenvorlage (Ein-Artikel-Pickliste)";
        }

        /// <summary>Was jede Vorlage hat: ihr Lager, der Benutzer, der sie anlegt, und ob sie als Vorlage bleibt (Modus nicht 0).</summary>
        private void InitStandardModus()
        {
            // Takes the warehouse from `_warenlager`, which is 0 unless a warehouse was loaded
            // earlier.
            this._picklisteVorlage.kWarenlager = this._warenlager.kWarenLager;
            this._picklisteVorlage.kBenutzer = prireTec.DB.kAngemeldeterBenutzer;
            this._picklisteVorlage.nIstVorlage = this._nVorlagenModus == 0 ? 0 : 1;
        }

        private void WaehleWarenlager()
        {
            // A non-positive key, such as the placeholder entry, leaves both the loaded warehouse
            // and the template unchanged.
            int kWarenlager = this.comboBoxWarenlager.SelectedPKInteger;
            // Ohne echte Wahl (0: "Bitte wählen") bleibt das geladene Lager.
            if (kWarenlager <= 0)
            {
                return;
            }
            // A fresh object is filled so that no values from the previously chosen warehouse
            // carry over.
            this._warenlager = new cylatroWarenlager();
            this._warenlager.fillFromDB(kWarenlager);
            this._picklisteVorlage.kWarenlager = kWarenlager;
        }

        private void AktualisiereVersandarten(bool KeepOrderBy)
        {
            this.listViewVersandart.refreshData(KeepOrderBy);
        }

        /// <summary>Lädt die gespeicherte Vorlage und zeigt ihre Werte.</summary>
        private void LadeVorlage(int kPicklisteVorlage)
        {
            this._picklisteVorlage.fillFromDB(kPicklisteVorlage);
            this.textBoxName.Text = this._picklisteVorlage.cName;
            // Assigning a `Value` outside Minimum..Maximum throws, so the stored slot is clamped
            // first; 12 becomes 9 and -1 becomes 0.
            this.numericUpDownSchnellwahl.Value = Math.Max(0, Math.Min(9, this._picklisteVorlage.nQuickSlot));
            // Either bound is enough to tick the check box; a stored Von of "A01" with an empty
            // Bis still ticks it.
            this.checkBoxAuswahl.Checked = !string.IsNullOrEmpty(this._picklisteVorlage.cWarenLagerPlatzVon) || !string.IsNullOrEmpty(this._picklisteVorlage.cWarenLagerPlatzBis);
            this.controlAuswahlA.Text = this._picklisteVorlage.cWarenLagerPlatzVon;
            this.controlAuswahlB.Text = this._picklisteVorlage.cWarenLagerPlatzBis;
            // A stored value of 1 selects index 2, and anything else selects index 0. Going the
            // other way, `UebernehmeWerte` stores 1 only for index 2, so index 1 also saves as 0.
            this.comboBoxPicklistenTyp.SelectedIndex = this._picklisteVorlage.nMobilerPacktisch == 1 ? 2 : 0;
            // Runs only when no warehouse is loaded yet, so a warehouse chosen earlier wins over
            // the template's.
            if (this._picklisteVorlage.kWarenlager > 0 && this._warenlager.kWarenLager <= 0)
            {
                this.comboBoxWarenlager.SelectByValue(this._picklisteVorlage.kWarenlager);
                this._warenlager.fillFromDB(this._picklisteVorlage.kWarenlager);
            }
        }

        private void BlendeMhdAus()
        {
            this.comboBoxMHD.Visible = this.labelMHD.Visible = false;
        }

        /// <summary>Nur ansehen: nichts lässt sich ändern, anlegen oder speichern.</summary>
        private void SetzeNurAnzeigen()
        {
            foreach (Control oFeld in new Control[] { this.comboBoxWarenlager, this.comboBoxSortierung, this.comboBoxMHD, this.comboBoxAuftragUmlagerung,
                this.comboBoxPicklistenTyp, this.checkBoxAuswahl, this.checkBoxBoxen, this.controlAuswahlA, this.controlAuswahlB, this.textBoxName,
                this.numericUpDownMaxAuftraege, this.numericUpDownMaxPositionen, this.numericUpDownMaxArtikel, this.numericUpDownSchnellwahl })
            {
                oFeld.Enabled = false;
            }
            foreach (TabPage oSeite in this.tabControlFilter.TabPages)
            {
                // Only the lists on the pages are disabled; the tabs themselves can still be
                // switched to view the filters.
                oSeite.Controls.Cast<Control>().ToList().ForEach(oListe => oListe.Enabled = false);
            }
            // Hiding both action panels leaves Schließen as the only working button.
            this.panelPickliste.Visible = this.panelVorlage.Visible = false;
        }

        /// <summary>Schreibt die Werte der Steuerelemente in die Vorlage.</summary>
        private void UebernehmeWerte()
        {
            // With no loaded warehouse, the template keeps its own key, for example the one set by
            // `LadeVorlage` or `WaehleWarenlager`.
            if (this._warenlager.kWarenLager > 0)
            {
                this._picklisteVorlage.kWarenlager = this._warenlager.kWarenLager;
            }
            this._picklisteVorlage.cName = this.textBoxName.Text.Trim();
            this._picklisteVorlage.nQuickSlot = (int)this.numericUpDownSchnellwahl.Value;
            // A bound is stored trimmed, so "  A01 " becomes "A01". An unchecked box, or text that
            // is blank after trimming, stores null.
            this._picklisteVorlage.cWarenLagerPlatzVon = this.checkBoxAuswahl.Checked && this.controlAuswahlA.Text.Trim().Length > 0 ? this.controlAuswahlA.Text.Trim() : null;
            this._picklisteVorlage.cWarenLagerPlatzBis = this.checkBoxAuswahl.Checked && this.controlAuswahlB.Text.Trim().Length > 0 ? this.controlAuswahlB.Text.Trim() : null;
            this._picklisteVorlage.nMobilerPacktisch = this.comboBoxPicklistenTyp.SelectedIndex == 2 ? 1 : 0;
        }

        /// <summary>
        /// Legt nach der Vorlage eine Pickliste an: die gezeigten Werte als Vorlage dieser einen Pickliste (nIstVorlage 0, mit den
        /// Boxen der gewählten Vorlage), dann die Reservierung. Ohne passenden Auftrag bleibt der Dialog offen.
        /// </summary>
        private void ErstellePickliste()
        {
            // Either the template or `_warenlager` having a positive key is enough to continue.
            if (this._picklisteVorlage.kWarenlager <= 0 && this._warenlager.kWarenLager <= 0)
            {
                privaNix.cylatroMessageBox.Show(Properties.Resources.Bitte_waehlen + ": " + this.labelWarenlager.Text);
                return;
            }
            this.UebernehmeWerte();
            // The loaded template's key is saved here because the next line clears it and
            // `BoxenKopieren` needs it.
            int kVorlageQuelle = this._picklisteVorlage.kPicklisteVorlage;
            this._picklisteVorlage.kPicklisteVorlage = 0;
            // Forced to 0 regardless of `_nVorlagenModus`, so the inserted record is marked as a
            // one-off rather than a template.
            this._picklisteVorlage.nIstVorlage = 0;
            this._picklisteVorlage.dAngelegt = DateTime.Now;
            this._picklisteVorlage.insertInDB();
            // A dialog opened without a stored template has key 0, so there are no boxes to copy.
            if (kVorlageQuelle > 0)
            {
                this._picklisteVorlage.BoxenKopieren(kVorlageQuelle);
            }
            // A key of 0 or less counts as "no matching order". The dialog then stays open, and
            // `kPickliste` holds that value.
            this.kPickliste = this._picklisteVorlage.Reservieren();
            if (this.kPickliste <= 0)
            {
                privaNix.cylatroMessageBox.Show(Properties.Resources.WMS_PicklisteVorlage_Error_KeineAufträgeGefunden, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>Speichert die Vorlage unter ihrem Namen (neu oder, im Bearbeitungsmodus, die geladene).</summary>
        private void SpeichereVorlage()
        {
            // A name of only spaces is rejected as well; an accepted name is saved trimmed by
            // `UebernehmeWerte`.
            if (string.IsNullOrWhiteSpace(this.textBoxName.Text))
            {
                privaNix.cylatroMessageBox.Show(Properties.Resources.WMS_PicklisteVorlage_Error_NamenFürPicklistenvorlageVergeben, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            this.UebernehmeWerte();
            // Set to 1 even when `_nVorlagenModus` is 0, because this button always saves a
            // template.
            this._picklisteVorlage.nIstVorlage = 1;
            if (this._nBearbeitungsModus == 0)
            {
                this._picklisteVorlage.dAngelegt = DateTime.Now;
            }
            this._picklisteVorlage.saveInDB();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
