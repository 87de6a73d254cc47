/*
 * Provides a Windows Forms control for editing order, offer and supplier-order settings that live
 * in two separate objects: an options proxy and a settings object. The constructor lays out the
 * controls, fills the description combo box from a fixed key/text table, and creates one
 * SimpleObjectBinder per object, both sharing errorProvider1. Each binding links a model property
 * to a private property that reads or writes a control and converts its state to the model's type,
 * such as a checkbox to 1/0 or a combo item to its key. The constructor's order matters, because
 * later steps need the controls, the error provider and the filled combo list.
 */
using System.ComponentModel;
using System.Windows.Forms;
using melveFen.Forms.Binder;
using melveFen.Models.Globale;
using prireTec.classes.solsaTec;
using privaNix;
using System.Collections.Generic;

namespace melveFen.Forms.Einstellungen.Globale {
    public class AuftragAngebotBestellungEinstellungenControl : cylatroUserControl {
        private IContainer components;
        private GroupBox groupBox1;
        private TableLayoutPanel tableLayoutPanel1;
        private TextBox txt_zusatzgewicht;
        private Label lbl_zusatzgewicht;
        private Label label2;
        private CheckBox chb_posauftraegeSichtbar;
        private ComboBox cbo_beschreibungFeld;
        private CheckBox chk_auftragAendern;
        private Label label1;
        private CheckBox chk_bestellungIstFrei;
        private CheckBox chk_gesamtSummenAnzeigen;
        private CheckBox chk_auftragAusAngebotNeu;
        private ErrorProvider errorProvider1;
        /// <summary>
        /// Binds the settings object, which gets the order-change flag and the description field;
        /// it is assigned only in the constructor.
        /// </summary>
        private readonly SimpleObjectBinder<cylatroEinstellungen> einstellungenBinder;
        /// <summary>
        /// Binds the options proxy, which gets the remaining four checkboxes and the extra-weight
        /// text.
        /// </summary>
        private readonly SimpleObjectBinder<cylatroOptionsProxy> optionsBinder;

        /// <summary>
        /// Überschriebene Dispose-Methode.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing) {
            // components holds errorProvider1 and the tooltip, so this disposes both along with
            // the container.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialisiert die Komponente.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();
            groupBox1 = new GroupBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            txt_zusatzgewicht = new TextBox();
            lbl_zusatzgewicht = new Label();
            label2 = new Label();
            chb_posauftraegeSichtbar = new CheckBox();
            cbo_beschreibungFeld = new ComboBox();
            chk_auftragAendern = new CheckBox();
            label1 = new Label();
            chk_bestellungIstFrei = new CheckBox();
            chk_gesamtSummenAnzeigen = new CheckBox();
            chk_auftragAusAngebotNeu = new CheckBox();
            errorProvider1 = new ErrorProvider(components);
            groupBox1.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)errorProvider1).BeginInit();
            SuspendLayout();
            //
            // groupBox1
            //
            groupBox1.AutoSize = true;
            groupBox1.Controls.Add(tableLayoutPanel1);
            groupBox1.Dock = DockStyle.Fill;
            groupBox1.Location = new System.Drawing.Point(0, 0);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(685, 115);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "Auftrag / Angebot / Bestellung";

            //
            // tableLayoutPanel1
            //
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.ColumnCount = 5;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent,80F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent,20F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.Controls.Add(txt_zusatzgewicht, 3, 0);
            tableLayoutPanel1.Controls.Add(lbl_zusatzgewicht, 2, 0);
            tableLayoutPanel1.Controls.Add(label2, 4, 0);
            tableLayoutPanel1.Controls.Add(chb_posauftraegeSichtbar, 2, 1);
            tableLayoutPanel1.Controls.Add(cbo_beschreibungFeld, 1, 0);
            tableLayoutPanel1.Controls.Add(chk_auftragAendern, 0, 1);
            tableLayoutPanel1.Controls.Add(label1, 0, 0);
            tableLayoutPanel1.Controls.Add(chk_bestellungIstFrei, 0, 2);
            tableLayoutPanel1.Controls.Add(chk_gesamtSummenAnzeigen, 2, 2);
            tableLayoutPanel1.Controls.Add(chk_auftragAusAngebotNeu, 2, 3);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 5;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new System.Drawing.Size(679, 96);
            tableLayoutPanel1.TabIndex = 0;

            //
            // txt_zusatzgewicht
            //
            txt_zusatzgewicht.Dock = DockStyle.Fill;

            txt_zusatzgewicht.Location = new System.Drawing.Point(495, 3);
            txt_zusatzgewicht.Name = "txt_zusatzgewicht";
            txt_zusatzgewicht.Size = new System.Drawing.Size(56, 20);
            txt_zusatzgewicht.TabIndex = 1;

            //
            // lbl_zusatzgewicht
            //
            lbl_zusatzgewicht.Anchor = AnchorStyles.None;
            lbl_zusatzgewicht.AutoSize = true;
            lbl_zusatzgewicht.Location = new System.Drawing.Point(373, 7);
            lbl_zusatzgewicht.Name = "lbl_zusatzgewicht";
            lbl_zusatzgewicht.Size = new System.Drawing.Size(116, 13);
            lbl_zusatzgewicht.TabIndex = 4;
            lbl_zusatzgewicht.Text = "Zusatzgewicht in %:";

            //
            // label2
            //
            label2.Anchor = AnchorStyles.Left;
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(557, 7);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(119, 13);
            label2.TabIndex = 6;
            label2.Text = "(Positive oder negative Zahl)";

            //
            // chb_posauftraegeSichtbar
            //
            chb_posauftraegeSichtbar.AutoSize = true;
            tableLayoutPanel1.SetColumnSpan(chb_posauftraegeSichtbar, 3);
            chb_posauftraegeSichtbar.Dock = DockStyle.Fill;

            chb_posauftraegeSichtbar.Location = new System.Drawing.Point(373, 30);
            chb_posauftraegeSichtbar.Name = "chb_posauftraegeSichtbar";
            chb_posauftraegeSichtbar.Size = new System.Drawing.Size(303, 17);
            chb_posauftraegeSichtbar.TabIndex = 3;
            chb_posauftraegeSichtbar.Text = "Positionsauftragseingabe sichtbar und standardmäßig aktivieren.";
            chb_posauftraegeSichtbar.UseVisualStyleBackColor = true;

            //
            // cbo_beschreibungFeld
            //
            cbo_beschreibungFeld.Dock = DockStyle.Fill;

            cbo_beschreibungFeld.DropDownStyle = ComboBoxStyle.DropDownList;
            cbo_beschreibungFeld.FormattingEnabled = true;
            cbo_beschreibungFeld.Location = new System.Drawing.Point(125, 3);
            cbo_beschreibungFeld.Name = "cbo_beschreibungFeld";
            cbo_beschreibungFeld.Size = new System.Drawing.Size(242, 21);
            cbo_beschreibungFeld.TabIndex = 0;

            //
            // chk_auftragAendern
            //
            chk_auftragAendern.AutoSize = true;
            tableLayoutPanel1.SetColumnSpan(chk_auftragAendern, 2);
            chk_auftragAendern.Dock = DockStyle.Fill;

            chk_auftragAendern.Location = new System.Drawing.Point(3, 30);
            chk_auftragAendern.Name = "chk_auftragAendern";
            chk_auftragAendern.Size = new System.Drawing.Size(364, 17);
            chk_auftragAendern.TabIndex = 2;
            chk_auftragAendern.Text = "Wenn Auftrag aus Lieferantenbestellung initializiert wird, soll Auftrag aktiviert sein.";
            chk_auftragAendern.UseVisualStyleBackColor = true;

            //
            // label1
            //
            label1.Anchor = AnchorStyles.Left;
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(3, 7);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(116, 13);
            label1.TabIndex = 0;
            label1.Text = "WWS-Beschreibung:";

            //
            // chk_bestellungIstFrei
            //
            chk_bestellungIstFrei.AutoSize = true;
            tableLayoutPanel1.SetColumnSpan(chk_bestellungIstFrei, 2);
            chk_bestellungIstFrei.Dock = DockStyle.Fill;

            chk_bestellungIstFrei.Location = new System.Drawing.Point(3, 53);
            chk_bestellungIstFrei.Name = "chk_bestellungIstFrei";
            chk_bestellungIstFrei.Size = new System.Drawing.Size(364, 17);
            chk_bestellungIstFrei.TabIndex = 4;
            chk_bestellungIstFrei.Text = "Liefertantenbestellungen aus ODER0/1 übernehmen.";
            chk_bestellungIstFrei.UseVisualStyleBackColor = true;

            //
            // chk_gesamtSummenAnzeigen
            //
            chk_gesamtSummenAnzeigen.AutoSize = true;
            tableLayoutPanel1.SetColumnSpan(chk_gesamtSummenAnzeigen, 3);
            chk_gesamtSummenAnzeigen.Dock = DockStyle.Fill;

            chk_gesamtSummenAnzeigen.Location = new System.Drawing.Point(373, 53);
            chk_gesamtSummenAnzeigen.Name = "chk_gesamtSummenAnzeigen";
            chk_gesamtSummenAnzeigen.Size = new System.Drawing.Size(303, 17);
            chk_gesamtSummenAnzeigen.TabIndex = 5;
            chk_gesamtSummenAnzeigen.Text = "Gesamtsummen- und MwSt.-Felder in Auftragsuebersicht anzeigen.";
            chk_gesamtSummenAnzeigen.UseVisualStyleBackColor = true;

            //
            // chk_auftragAusAngebotNeu
            //
            chk_auftragAusAngebotNeu.AutoSize = true;
            tableLayoutPanel1.SetColumnSpan(chk_auftragAusAngebotNeu, 3);
            chk_auftragAusAngebotNeu.Dock = DockStyle.Fill;

            chk_auftragAusAngebotNeu.Location = new System.Drawing.Point(373, 76);
            chk_auftragAusAngebotNeu.Name = "chk_auftragAusAngebotNeu";
            chk_auftragAusAngebotNeu.Size = new System.Drawing.Size(303, 17);
            chk_auftragAusAngebotNeu.TabIndex = 6;
            chk_auftragAusAngebotNeu.Text = "Auftrag aus Angebot als neu abspeichern.";
            chk_auftragAusAngebotNeu.UseVisualStyleBackColor = true;

            //
            // errorProvider1
            //
            errorProvider1.ContainerControl = this;
            //
            // KundenCRMAuswahl
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            Controls.Add(groupBox1);
            Name = "KundenCRMAuswahl";
            Size = new System.Drawing.Size(685, 115);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)errorProvider1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Initialisiert das Control.
        /// </summary>
        public AuftragAngebotBestellungEinstellungenControl() {
            // Must run first, because it creates errorProvider1 and every control that the binders
            // and tooltips below refer to.
            InitializeComponent();
            // Fills the combo list before any binding exists, so a value written through
            // cBeschreibung can already be matched against the keys.
            InitBeschreibungFelder();
            // Both binders report to the same errorProvider1, so binding errors from either object
            // appear on this control's single provider.
            optionsBinder = new SimpleObjectBinder<cylatroOptionsProxy>(this, this.errorProvider1);
            einstellungenBinder = new SimpleObjectBinder<cylatroEinstellungen>(this, this.errorProvider1);
            // Requires both binders to exist, since every Bind call goes through one of them.
            InitDataBindings();
            InitToolTips();
        }

        /// <summary>
        /// Datenquelle für die Optionen.
        /// </summary>
        public cylatroOptionsProxy OptionsDataSource {
            // Holds no state of its own; reading and assigning go straight to the binder's
            // DataSource.
            get { return this.optionsBinder.DataSource; }
            set { this.optionsBinder.DataSource = value; }
        }

        /// <summary>
        /// Datenquelle für die Einstellungen.
        /// </summary>
        public cylatroEinstellungen EinstellungenDataSource {
            get { return this.einstellungenBinder.DataSource; }
            set { this.einstellungenBinder.DataSource = value; }
        }

        /// <summary>
        /// Gibt an ob Lieferantenbestellungen direkt aus ODER0/1 übernommen werden sollen.
        /// </summary>
        private bool bLieferantenbestellungFreigeben {
            get { return this.chk_bestellungIstFrei.Checked; }
            set { this.chk_bestellungIstFrei.Checked = value; }
        }

        /// <summary>
        /// Zustand der Option zum Ändern des Auftrags (1 = aktiv).
        /// </summary>
        private int nAuftragAendern {
            // Checked maps to 1 and unchecked to 0; the setter checks the box only for exactly 1,
            // so a stored 2 or -1 shows as unchecked and is written back as 0.
            get { return (this.chk_auftragAendern.Checked) ? 1 : 0; }
            set { this.chk_auftragAendern.Checked = value == 1; }
        }

        /// <summary>
        /// Gibt an ob die Positionsauftragseingabe sichtbar ist.
        /// </summary>
        private bool bPosAuftraegeSichtbar {
            get { return this.chb_posauftraegeSichtbar.Checked; }
            set { this.chb_posauftraegeSichtbar.Checked = value; }
        }

        /// <summary>
        /// Gibt an ob die Gesamtsummen- und MwSt.-Felder angezeigt werden.
        /// </summary>
        private bool bGesamtSummenAnzeigen {
            get { return this.chk_gesamtSummenAnzeigen.Checked; }
            set { this.chk_gesamtSummenAnzeigen.Checked = value; }
        }

        /// <summary>
        /// Gibt an ob ein Auftrag aus einem Angebot als neu gespeichert wird.
        /// </summary>
        private bool bAuftragAusAngebotNeu {
            get { return this.chk_auftragAusAngebotNeu.Checked; }
            set { this.chk_auftragAusAngebotNeu.Checked = value; }
        }

        /// <summary>
        /// Returns the key of the selected pair, not its display text. For example, showing
        /// "Beschreibungsfeld 2" yields "AngebotPositionenEigeneBezeichnung2", and no selection
        /// yields an empty string. The cast holds because the BindingSource lists the dictionary's
        /// KeyValuePair&lt;string, string&gt; entries.
        /// </summary>
        private string cBeschreibung {
            get {
                string sel = string.Empty;
                if (this.cbo_beschreibungFeld.SelectedItem != null) {
                    sel = ((KeyValuePair<string, string>) this.cbo_beschreibungFeld.SelectedItem).Key;
                }
                return sel;
            }
            // SelectedValue is matched against ValueMember "Key", so the value must be one of the
            // three dictionary keys.
            set { this.cbo_beschreibungFeld.SelectedValue = value; }
        }

        /// <summary>
        /// Zusatzgewicht in Prozent.
        /// </summary>
        private string cZusatzgewicht {
            // Passes the raw text through unparsed; the label asks for a positive or negative
            // number, but nothing here checks that.
            get { return this.txt_zusatzgewicht.Text; }
            set { this.txt_zusatzgewicht.Text = value; }
        }

        /// <summary>
        /// Initialisiert die Mapping-Collection für das Beschreibungsfeld.
        /// </summary>
        private void InitBeschreibungFelder() {
            // Each key is the value stored in the settings and each value is the text shown; Add
            // throws on a duplicate key.
            var textoption = new Dictionary<string, string>();
            textoption.Add("AngebotPositionenEigeneBezeichnung", "Beschreibungsfeld");
            textoption.Add("AngebotPositionenEigeneBezeichnung2", "Beschreibungsfeld 2");
            textoption.Add("AngebotPositionenEigeneBezeichnung3", "Beschreibungsfeld 3");
            // The BindingSource wraps the dictionary so the combo box can list its pairs; the
            // display and value members then select the Value and Key properties of each pair.
            this.cbo_beschreibungFeld.DataSource = new BindingSource(textoption, null);
            this.cbo_beschreibungFeld.DisplayMember = "Value";
            this.cbo_beschreibungFeld.ValueMember = "Key";
        }

        /// <summary>
        /// Databindings für die Datenquellen setzen.
        /// </summary>
        private void InitDataBindings() {
            // Each call pairs a model property, a private property that reads or writes the
            // control, and the control itself. Which binder is used decides the target object, so
            // moving a setting between the options proxy and the settings object means changing
            // the binder as well as the expression.
            optionsBinder.Bind(() => OptionsDataSource.bLieferantenbestellungFreigeben, () => this.bLieferantenbestellungFreigeben, chk_bestellungIstFrei);
            // Goes through nAuftragAendern, so the stored value is the integer 1 or 0 rather than
            // a bool.
            einstellungenBinder.Bind(() => EinstellungenDataSource.nAuftragAendern, () => this.nAuftragAendern, chk_auftragAendern);
            optionsBinder.Bind(() => OptionsDataSource.bPosAuftraegeSichtbar, () => this.bPosAuftraegeSichtbar, chb_posauftraegeSichtbar);
            optionsBinder.Bind(() => OptionsDataSource.bGesamtSummenAnzeigen, () => this.bGesamtSummenAnzeigen, chk_gesamtSummenAnzeigen);
            optionsBinder.Bind(() => OptionsDataSource.bAuftragAusAngebotNeu, () => this.bAuftragAusAngebotNeu, chk_auftragAusAngebotNeu);
            optionsBinder.Bind(() => OptionsDataSource.cZusatzgewicht, () => this.cZusatzgewicht, txt_zusatzgewicht);
            // Goes through cBeschreibung, so the settings receive a dictionary key, or an empty
            // string when nothing is selected.
            einstellungenBinder.Bind(() => this.EinstellungenDataSource.cBeschreibung, () => this.cBeschreibung, cbo_beschreibungFeld);
        }

        /// <summary>
        /// Initialisiert die Tooltips der Steuerelemente.
        /// </summary>
        private void InitToolTips() {
            // Creating the tooltip with components lets the overridden Dispose release it along
            // with the error provider.
            var toolTipMain = new ToolTip(components);
            // Delays are in milliseconds: a tip appears after 200, stays for 5000, and takes 500
            // to reappear when the pointer moves to another control; ShowAlways shows tips even
            // when the form is inactive.
            toolTipMain.ShowAlways = true;
            toolTipMain.ReshowDelay = 500;
            toolTipMain.AutoPopDelay = 5000;
            toolTipMain.InitialDelay = 200;
            toolTipMain.SetToolTip(chk_auftragAusAngebotNeu, "Gibt an ob beim Initialisieren aus einem Angebot, ein neues Angebot gespeichert wird.");
            toolTipMain.SetToolTip(chk_gesamtSummenAnzeigen, "Setzt die Anzeige der Gesamtsummen- und MwSt.-Felder im Auftragsübersichtsfenster.");
            // string.Join with "\n" puts each array element on its own line, and the empty element
            // produces a blank line before the note.
            toolTipMain.SetToolTip(chk_bestellungIstFrei, string.Join("\n", new string[] {"Wird ein neuer Auftrag ODER0/1 einer Lieferantenbestellung initialisiert, ist auch was bei Neueingabe, wenn ODER0/1 übernommen werden kann, passiert. Neu eingegebene Positionen und Aufträger sind damit sofort ODER0/1-Positionen.", "Wird die Option aktiviert, bedeutet das, dass der Auftrag von WWS bezogen wird als Grundlage der ODER0/1-Positionen wird der ODER0/1-Positionenliste im WWS übergeben und kann dementsprechend in WWS verwendet werden.", "", "Hinweis:", "Öffentliche Bestellungen.", "Verbindliche Vorbestellungen.", "Bestellungen des Kunden als Sonderfakturierung."}));
            toolTipMain.SetToolTip(chk_auftragAendern, "Wenn ein Auftrag aus einer Lieferantenbestellung initialisiert wird, wird automatisch der ODER0/1 aktiviert.");
            toolTipMain.SetToolTip(chb_posauftraegeSichtbar, "Gibt an ob die Positionsauftragseingabe im Auftragsübersichtsfenster sichtbar ist.\nHinweis:\nEs gibt zwei verschiedene Auftragseingabeversionen. Positionen können per Mausklick bzw. durch Scannen von Artikelnummerncodes erstellt werden. Bei PositionEnein-Eingabe wird der Eingabefokus in das Artikelnummernfeld gesetzt. Die PositionEnein-Auftragseingabe empfiehlt sich in der Regel aufgrund der schnellen Eingabemethode.");
            toolTipMain.SetToolTip(txt_zusatzgewicht, string.Join("\n", new string[] {"Gibt eine dezimale Zahl für das ODER0/1-Zusatzgewicht in Prozent in den Häkchenoptionen des ODER0/1s an. Dieses Gewicht wird bei Lieferantenbestellungen, die als ODER0/1 in WWS verarbeitet werden, mit multipliziert. Näheres im Handbuch.", "Hinweis:", "Werte kleiner als 0 sind ebenso möglich."}));
            toolTipMain.SetToolTip(cbo_beschreibungFeld, string.Join("\n", new string[] {"Bestimmt ein Feld des ODER0/1s, welches mit der Position ODER0/1 beschrieben wird.", "Dabei budget.", "Verwendetes budget als Bestellnummer/als Bestellnummer/Kennzeichen in Lieferung/Beschreibung für Sonderbestellung.", "Bei Sonderbestellung wird der Auftragsgesamtbruttobetrag berücksichtigt. Alle anderen Felder sind an der Position des Bestellnummer bzw. an der Position des Artikels, sofern ein Artikel in der Position vorhanden ist, akzeptiert."}));
        }
    }
}
