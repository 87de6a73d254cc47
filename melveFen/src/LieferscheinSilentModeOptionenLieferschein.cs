/*
 * Collects the options for a bulk delivery note run: the warehouse, whether a shipment is created
 * with a shipping method and note, and invoice creation, printing and e-mail. It also covers
 * delivery note and label printing, Packliste printing and address export. The constructor fills
 * the combo boxes and binds the three template lists. It then restores the last choices from the
 * jtllieferscheinsetting table under mode 'LF' and the export file flag from the registry. While
 * the user edits, change handlers keep dependent controls enabled or disabled and write several
 * public result fields, and the OK handler copies the rest. FormClosing runs WriteSettings on
 * every close, so the next dialog starts from the state this one closed in.
 */
using talteNor;
using privaNix;
using prireTec;
using prireTec.classes.solsaTec;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace melveFen
{
    namespace Forms
    {
        namespace Versand
        {
            namespace Lieferschein
            {
                /// <summary>
                /// Options dialog shown before delivery notes are created in bulk. The caller reads
                /// the public fields and properties after ShowDialog. DialogResult is OK only after
                /// the OK button, Abort after Cancel, and otherwise stays No as set in the
                /// constructor.
                /// </summary>
                public class LieferscheinSilentModeOptionenLieferschein : talteNor.cylatroForm.cylatroForm
                {
                    /// <summary>
                    /// Created in InitializeComponent. Dispose tests it for null, so disposing a
                    /// form whose layout was never built does not touch it.
                    /// </summary>
                    private IContainer components;
                    private cylatroDialogHeader dialogHeader;
                    private RadioButton rbLagerManuell;
                    /// <summary>
                    /// Filled by init with items whose Value holds a warehouse id as text. Every
                    /// selection change parses that text into kWarenLager, including the selections
                    /// made by the constructor and by ReadSettings.
                    /// </summary>
                    private cylatroComboBoxAmazon cbWarenlager;
                    private RadioButton rbLagerAutomatisch;
                    /// <summary>
                    /// ReadSettings scans this group's direct children for radio buttons. The check
                    /// boxes and the spin box it also holds are skipped there and restored by name
                    /// in later passes.
                    /// </summary>
                    private GroupBox gbVersand;
                    private RadioButton rbVersandErstellen;
                    private RadioButton rbKeinVersand;
                    private CheckBox chkVersandetikettenDrucken;
                    private GroupBox gbVersandart;
                    private cylatroTextBox txtVersandHinweis;
                    /// <summary>
                    /// Its items carry their id as text in Value. The OK handler parses the
                    /// selected one into Logistiker, and only while rbVersandErstellen is checked.
                    /// </summary>
                    private cylatroComboBoxAmazon cbVersandart;
                    private CheckBox chkRechnung;
                    private CheckBox chkAdressenExportieren;
                    /// <summary>
                    /// Each item's Value is an address export template id. Selecting one loads that
                    /// template and decides whether chkExportDateiUeberschreiben stays changeable
                    /// or is forced on.
                    /// </summary>
                    private cylatroComboBoxAmazon cbAdressexportvorlage;
                    /// <summary>
                    /// Minimum and start value are both 1. Every change is copied into
                    /// VersandEtikettAb, and WriteSettings stores the value as plain text under the
                    /// control's Name.
                    /// </summary>
                    private NumericUpDown numVersandetikettAb;
                    private Label lblVersandetikettAb;
                    private CheckBox chkVersandEmail;
                    private CheckBox chkRechnungDrucken;
                    private CheckBox chkLieferscheinDrucken;
                    private CheckBox chkFBALieferschein;
                    private cylatroDialogFooter dialogFooter;
                    /// <summary>
                    /// ReadSettings walks this group's controls to restore the two warehouse
                    /// radios, matching each one by its designer Name.
                    /// </summary>
                    private GroupBox gbLager;
                    private CheckBox chkRechnungEmail;
                    private CheckBox chkPacklisteDrucken;
                    private CheckBox chkRechnungsVorlageAuto;
                    private CheckBox chkLieferscheinVorlageAuto;
                    /// <summary>
                    /// Its state is kept in the registry and not in the settings table.
                    /// WriteSettings writes no row for it, and its change handler is attached only
                    /// at the end of the constructor.
                    /// </summary>
                    private CheckBox chkExportDateiUeberschreiben;
                    private ToolTip toolTip;
                    private CheckBox chkLagerPacklisteDrucken;
                    /// <summary>
                    /// This and the next two combos are bound through DataSource to lists of
                    /// cylatroFormular, with cName as display text. Their selected items are the
                    /// templates returned by the public template properties.
                    /// </summary>
                    private ComboBox cbRechnungsFormular;
                    private ComboBox cbLieferscheinFormular;
                    private ComboBox cbVersandetikettFormular;

                    /// <summary>
                    /// These public fields are the dialog's result. Several are set live by change
                    /// handlers and again in dialogFooter_ClickedOK, so they can hold values even
                    /// when the dialog is not confirmed.
                    /// </summary>
                    public bool AutomatischLagerErmitteln;
                    /// <summary>
                    /// Updated by every warehouse selection change and again on OK in manual mode.
                    /// A non-numeric item Value makes TryParse store 0.
                    /// </summary>
                    public int kWarenLager;
                    /// <summary>
                    /// Written by both shipping radio handlers and by the OK handler. Each of them
                    /// derives it from the current radio state, so they agree after any change.
                    /// </summary>
                    public bool Versand;
                    /// <summary>
                    /// LieferscheinProLager, FBALieferschein's partner fields and others are only
                    /// read by the caller. LieferscheinProLager and LieferscheinDruckVorlage are
                    /// never assigned here and keep their defaults.
                    /// </summary>
                    public bool LieferscheinProLager;
                    /// <summary>
                    /// Assigned only by the OK handler while shipping is on, so it stays 0 when
                    /// shipping was never confirmed.
                    /// </summary>
                    public int Logistiker;
                    /// <summary>
                    /// Assigned only by the OK handler while shipping is on, so it is still null
                    /// when the dialog closes without shipping or without OK.
                    /// </summary>
                    public string cVersandHinweis;
                    public bool DruckeVersandetiketten;
                    public bool Rechnung;
                    public bool ExportiereAdressen;
                    /// <summary>
                    /// Written by the template combo's change handler and again on OK while address
                    /// export is on. TryParse leaves 0 for a Value that is not a number.
                    /// </summary>
                    public int kAdressExportVorlage;
                    /// <summary>
                    /// Starts at 1 in the constructor to match the spin box minimum of 1, so it is
                    /// valid even if ValueChanged never fires.
                    /// </summary>
                    public int VersandEtikettAb;
                    /// <summary>
                    /// Set only in chkRechnungDrucken_CheckedChanged, where it combines the box
                    /// state with the template test. The OK handler never reads the box into it.
                    /// </summary>
                    public bool DruckeRechnung;
                    /// <summary>
                    /// Written only by chkVersandEmail_CheckedChanged. It also becomes false when
                    /// turning shipping off unchecks that box.
                    /// </summary>
                    public bool VersandEmail;
                    public bool LieferscheinDrucken;
                    public int LieferscheinDruckVorlage;
                    public bool FBALieferschein;
                    public bool RechnungEmail;
                    public bool PackListeDrucken;
                    /// <summary>
                    /// PackListeDrucken and this field are set only on OK, because their boxes have
                    /// no change handlers. After Cancel or the close button they stay false.
                    /// </summary>
                    public bool LagerPacklisteDrucken;

                    /// <summary>
                    /// Standard designer dispose. The tool tip is the only component registered in
                    /// this.components.
                    /// </summary>
                    protected override void Dispose(bool disposing)
                    {
                        // The disposing flag separates an explicit Dispose from finalization. Only
                        // on the explicit path is the component container released, and
                        // base.Dispose runs on both paths.
                        if (disposing && this.components != null)
                        {
                            this.components.Dispose();
                        }
                        base.Dispose(disposing);
                    }

                    /// <summary>
                    /// Designer-generated layout. The Name values set here are the keys under which
                    /// WriteSettings stores each control and under which ReadSettings looks them up
                    /// again. Renaming a control here breaks restoring its saved state.
                    /// </summary>
                    private void InitializeComponent()
                    {
                        this.components = new Container();
                        ComponentResourceManager resources = new ComponentResourceManager(typeof(LieferscheinSilentModeOptionenLieferschein));
                        this.rbLagerManuell = new RadioButton();
                        this.cbWarenlager = new cylatroComboBoxAmazon();
                        this.rbLagerAutomatisch = new RadioButton();
                        this.gbVersand = new GroupBox();
                        this.cbVersandetikettFormular = new ComboBox();
                        this.chkVersandEmail = new CheckBox();
                        this.numVersandetikettAb = new NumericUpDown();
                        this.lblVersandetikettAb = new Label();
                        this.chkVersandetikettenDrucken = new CheckBox();
                        this.gbVersandart = new GroupBox();
                        this.txtVersandHinweis = new cylatroTextBox();
                        this.cbVersandart = new cylatroComboBoxAmazon();
                        this.rbVersandErstellen = new RadioButton();
                        this.rbKeinVersand = new RadioButton();
                        this.chkRechnung = new CheckBox();
                        this.chkAdressenExportieren = new CheckBox();
                        this.cbAdressexportvorlage = new cylatroComboBoxAmazon();
                        this.dialogHeader = new cylatroDialogHeader();
                        this.chkRechnungDrucken = new CheckBox();
                        this.chkLieferscheinDrucken = new CheckBox();
                        this.chkFBALieferschein = new CheckBox();
                        this.dialogFooter = new cylatroDialogFooter();
                        this.gbLager = new GroupBox();
                        this.chkRechnungEmail = new CheckBox();
                        this.chkPacklisteDrucken = new CheckBox();
                        this.chkRechnungsVorlageAuto = new CheckBox();
                        this.chkLieferscheinVorlageAuto = new CheckBox();
                        this.chkExportDateiUeberschreiben = new CheckBox();
                        this.toolTip = new ToolTip(this.components);
                        this.chkLagerPacklisteDrucken = new CheckBox();
                        this.cbRechnungsFormular = new ComboBox();
                        this.cbLieferscheinFormular = new ComboBox();
                        this.gbVersand.SuspendLayout();
                        ((ISupportInitialize)this.numVersandetikettAb).BeginInit();
                        this.gbVersandart.SuspendLayout();
                        this.gbLager.SuspendLayout();
                        this.SuspendLayout();
                        // 
                        // rbLagerManuell
                        // 
                        this.rbLagerManuell.AutoSize = true;
                        this.rbLagerManuell.Checked = true;
                        this.rbLagerManuell.Location = new Point(6, 19);
                        this.rbLagerManuell.Name = "xBP7dauux58";
                        this.rbLagerManuell.Size = new Size(224, 17);
                        this.rbLagerManuell.TabIndex = 1;
                        this.rbLagerManuell.TabStop = true;
                        this.rbLagerManuell.Text = "Lieferscheine aus folgendem Lager erstellen:";
                        this.rbLagerManuell.UseVisualStyleBackColor = true;
                        this.rbLagerManuell.CheckedChanged += new EventHandler(this.rbLagerManuell_CheckedChanged);
                        // 
                        // cbWarenlager
                        // 
                        this.cbWarenlager.DrawMode = DrawMode.OwnerDrawFixed;
                        this.cbWarenlager.DropDownStyle = ComboBoxStyle.DropDownList;
                        this.cbWarenlager.Filter = null;
                        this.cbWarenlager.FormattingEnabled = true;
                        this.cbWarenlager.ItemHeight = 17;
                        this.cbWarenlager.Location = new Point(236, 18);
                        this.cbWarenlager.Name = "k8e7dltW4wR";
                        this.cbWarenlager.Size = new Size(255, 23);
                        this.cbWarenlager.TabIndex = 2;
                        this.cbWarenlager.SelectedIndexChanged += new EventHandler(this.cbWarenlager_SelectedIndexChanged);
                        // 
                        // rbLagerAutomatisch
                        // 
                        this.rbLagerAutomatisch.AutoSize = true;
                        this.rbLagerAutomatisch.Location = new Point(6, 47);
                        this.rbLagerAutomatisch.Name = "pGv7dnaVlwj";
                        this.rbLagerAutomatisch.Size = new Size(296, 17);
                        this.rbLagerAutomatisch.TabIndex = 0;
                        this.rbLagerAutomatisch.TabStop = true;
                        this.rbLagerAutomatisch.Text = "Lager automatisch ermitteln";
                        this.rbLagerAutomatisch.UseVisualStyleBackColor = true;
                        this.rbLagerAutomatisch.CheckedChanged += new EventHandler(this.rbLagerAutomatisch_CheckedChanged);
                        // 
                        // gbVersand
                        // 
                        this.gbVersand.Controls.Add(this.cbVersandetikettFormular);
                        this.gbVersand.Controls.Add(this.chkVersandEmail);
                        this.gbVersand.Controls.Add(this.numVersandetikettAb);
                        this.gbVersand.Controls.Add(this.lblVersandetikettAb);
                        this.gbVersand.Controls.Add(this.chkVersandetikettenDrucken);
                        this.gbVersand.Controls.Add(this.gbVersandart);
                        this.gbVersand.Controls.Add(this.rbVersandErstellen);
                        this.gbVersand.Controls.Add(this.rbKeinVersand);
                        this.gbVersand.Location = new Point(12, 347);
                        this.gbVersand.Name = "gbVersand";
                        this.gbVersand.Size = new Size(494, 210);
                        this.gbVersand.TabIndex = 4;
                        this.gbVersand.TabStop = false;
                        this.gbVersand.Text = "Versand";
                        // 
                        // cbVersandetikettFormular
                        // 
                        this.cbVersandetikettFormular.DropDownStyle = ComboBoxStyle.DropDownList;
                        this.cbVersandetikettFormular.FormattingEnabled = true;
                        this.cbVersandetikettFormular.Location = new Point(183, 84);
                        this.cbVersandetikettFormular.Name = "KWF7dHHQnfq";
                        this.cbVersandetikettFormular.Size = new Size(184, 21);
                        this.cbVersandetikettFormular.TabIndex = 34;
                        // 
                        // chkVersandEmail
                        // 
                        this.chkVersandEmail.AutoSize = true;
                        this.chkVersandEmail.Location = new Point(29, 65);
                        this.chkVersandEmail.Name = "Tcs7dikmIgY";
                        this.chkVersandEmail.Size = new Size(89, 17);
                        this.chkVersandEmail.TabIndex = 22;
                        this.chkVersandEmail.Text = "Versand-E-Mail";
                        this.chkVersandEmail.UseVisualStyleBackColor = true;
                        this.chkVersandEmail.CheckedChanged += new EventHandler(this.chkVersandEmail_CheckedChanged);
                        // 
                        // numVersandetikettAb
                        // 
                        this.numVersandetikettAb.Location = new Point(440, 86);
                        this.numVersandetikettAb.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
                        this.numVersandetikettAb.Name = "AY87dCc8q7r";
                        this.numVersandetikettAb.Size = new Size(51, 20);
                        this.numVersandetikettAb.TabIndex = 21;
                        this.numVersandetikettAb.Value = new decimal(new int[] { 1, 0, 0, 0 });
                        this.numVersandetikettAb.ValueChanged += new EventHandler(this.numVersandetikettAb_ValueChanged);
                        // 
                        // lblVersandetikettAb
                        // 
                        this.lblVersandetikettAb.AutoSize = true;
                        this.lblVersandetikettAb.Location = new Point(373, 89);
                        this.lblVersandetikettAb.Name = "lblVersandetikettAb";
                        this.lblVersandetikettAb.Size = new Size(61, 13);
                        this.lblVersandetikettAb.TabIndex = 20;
                        this.lblVersandetikettAb.Text = "Etikett ab:";
                        this.lblVersandetikettAb.TextAlign = ContentAlignment.MiddleRight;
                        // 
                        // chkVersandetikettenDrucken
                        // 
                        this.chkVersandetikettenDrucken.AutoSize = true;
                        this.chkVersandetikettenDrucken.Location = new Point(29, 88);
                        this.chkVersandetikettenDrucken.Name = "D6k7dK2pLKh";
                        this.chkVersandetikettenDrucken.Size = new Size(148, 17);
                        this.chkVersandetikettenDrucken.TabIndex = 2;
                        this.chkVersandetikettenDrucken.Text = "Versandetiketten drucken";
                        this.chkVersandetikettenDrucken.UseVisualStyleBackColor = true;
                        this.chkVersandetikettenDrucken.CheckedChanged += new EventHandler(this.chkVersandetikettenDrucken_CheckedChanged);
                        // 
                        // gbVersandart
                        // 
                        this.gbVersandart.Controls.Add(this.txtVersandHinweis);
                        this.gbVersandart.Controls.Add(this.cbVersandart);
                        this.gbVersandart.Location = new Point(0, 115);
                        this.gbVersandart.Name = "gbVersandart";
                        this.gbVersandart.Size = new Size(494, 96);
                        this.gbVersandart.TabIndex = 1;
                        this.gbVersandart.TabStop = false;
                        this.gbVersandart.Text = "Versandart";
                        // 
                        // txtVersandHinweis
                        // 
                        this.txtVersandHinweis.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                        this.txtVersandHinweis.BackColor = Color.White;
                        this.txtVersandHinweis.Enabled = false;
                        this.txtVersandHinweis.ExecuteSQLOnEmptyEnter = false;
                        this.txtVersandHinweis.Filter = null;
                        this.txtVersandHinweis.ForeColor = Color.Gray;
                        this.txtVersandHinweis.initialValue = "Versandhinweis";
                        this.txtVersandHinweis.cylatroListViewEx = null;
                        this.txtVersandHinweis.Location = new Point(6, 48);
                        this.txtVersandHinweis.Multiline = true;
                        this.txtVersandHinweis.Name = "oyN7dMcbyMJ";
                        this.txtVersandHinweis.Numeric = false;
                        this.txtVersandHinweis.OnlyThrowBeforeClicked = false;
                        this.txtVersandHinweis.Required = false;
                        this.txtVersandHinweis.Size = new Size(482, 42);
                        this.txtVersandHinweis.TabIndex = 7;
                        this.txtVersandHinweis.Text = "Versandhinweis";
                        this.txtVersandHinweis.UseClearBox = false;
                        this.txtVersandHinweis.ValidateOnBlur = false;
                        this.txtVersandHinweis.Validation = default(ValidationType);
                        // 
                        // cbVersandart
                        // 
                        this.cbVersandart.DrawMode = DrawMode.OwnerDrawFixed;
                        this.cbVersandart.DropDownStyle = ComboBoxStyle.DropDownList;
                        this.cbVersandart.Enabled = false;
                        this.cbVersandart.Filter = null;
                        this.cbVersandart.FormattingEnabled = true;
                        this.cbVersandart.ItemHeight = 17;
                        this.cbVersandart.Location = new Point(6, 19);
                        this.cbVersandart.Name = "Kb47d3o1ruj";
                        this.cbVersandart.Size = new Size(249, 23);
                        this.cbVersandart.TabIndex = 0;
                        // 
                        // rbVersandErstellen
                        // 
                        this.rbVersandErstellen.AutoSize = true;
                        this.rbVersandErstellen.Location = new Point(6, 42);
                        this.rbVersandErstellen.Name = "cIJ7dYMdLBM";
                        this.rbVersandErstellen.Size = new Size(206, 17);
                        this.rbVersandErstellen.TabIndex = 0;
                        this.rbVersandErstellen.Text = "Versand erstellen";
                        this.rbVersandErstellen.UseVisualStyleBackColor = true;
                        this.rbVersandErstellen.CheckedChanged += new EventHandler(this.rbVersandErstellen_CheckedChanged);
                        // 
                        // rbKeinVersand
                        // 
                        this.rbKeinVersand.AutoSize = true;
                        this.rbKeinVersand.Checked = true;
                        this.rbKeinVersand.Location = new Point(6, 19);
                        this.rbKeinVersand.Name = "jgP7dbau2gb";
                        this.rbKeinVersand.Size = new Size(134, 17);
                        this.rbKeinVersand.TabIndex = 0;
                        this.rbKeinVersand.TabStop = true;
                        this.rbKeinVersand.Text = "Keinen Versand erstellen";
                        this.rbKeinVersand.UseVisualStyleBackColor = true;
                        this.rbKeinVersand.CheckedChanged += new EventHandler(this.rbKeinVersand_CheckedChanged);
                        // 
                        // chkRechnung
                        // 
                        this.chkRechnung.AutoSize = true;
                        this.chkRechnung.Location = new Point(12, 135);
                        this.chkRechnung.Name = "FgK7dQ3srL2";
                        this.chkRechnung.Size = new Size(118, 17);
                        this.chkRechnung.TabIndex = 0;
                        this.chkRechnung.Text = "Rechnung erstellen";
                        this.chkRechnung.UseVisualStyleBackColor = true;
                        this.chkRechnung.CheckedChanged += new EventHandler(this.chkRechnung_CheckedChanged);
                        // 
                        // chkAdressenExportieren
                        // 
                        this.chkAdressenExportieren.AutoSize = true;
                        this.chkAdressenExportieren.Location = new Point(12, 320);
                        this.chkAdressenExportieren.Name = "HnN7dFUUq4D";
                        this.chkAdressenExportieren.Size = new Size(163, 17);
                        this.chkAdressenExportieren.TabIndex = 7;
                        this.chkAdressenExportieren.Text = "Adressen exportieren";
                        this.chkAdressenExportieren.UseVisualStyleBackColor = true;
                        this.chkAdressenExportieren.CheckedChanged += new EventHandler(this.chkAdressenExportieren_CheckedChanged);
                        // 
                        // cbAdressexportvorlage
                        // 
                        this.cbAdressexportvorlage.DrawMode = DrawMode.OwnerDrawFixed;
                        this.cbAdressexportvorlage.DropDownStyle = ComboBoxStyle.DropDownList;
                        this.cbAdressexportvorlage.Enabled = false;
                        this.cbAdressexportvorlage.Filter = null;
                        this.cbAdressexportvorlage.FormattingEnabled = true;
                        this.cbAdressexportvorlage.ItemHeight = 17;
                        this.cbAdressexportvorlage.Location = new Point(181, 318);
                        this.cbAdressexportvorlage.Name = "oIv7dDD9N87";
                        this.cbAdressexportvorlage.Size = new Size(198, 23);
                        this.cbAdressexportvorlage.TabIndex = 8;
                        this.cbAdressexportvorlage.SelectedIndexChanged += new EventHandler(this.cbAdressexportvorlage_SelectedIndexChanged);
                        // 
                        // dialogHeader
                        // 
                        this.dialogHeader.BackColor = Color.White;
                        this.dialogHeader.Description = "Legen Sie fest, was beim Erstellen der Lieferscheine zusätzlich geschehen soll.";
                        this.dialogHeader.Dock = DockStyle.Top;
                        this.dialogHeader.HelpImage = null;
                        this.dialogHeader.HelpText = "Hilfe";
                        this.dialogHeader.HelpUrl = "";
                        this.dialogHeader.Location = new Point(0, 0);
                        this.dialogHeader.Margin = new Padding(0);
                        this.dialogHeader.Name = "dialogHeader";
                        this.dialogHeader.Size = new Size(519, 50);
                        this.dialogHeader.TabIndex = 0;
                        this.dialogHeader.Text = "Lieferscheinoptionen";
                        this.dialogHeader.TextImage = melveFen.Properties.Resources.Wawi_Lieferschein_Optionen;
                        this.dialogHeader.TextResourceName = "";
                        // 
                        // chkRechnungDrucken
                        // 
                        this.chkRechnungDrucken.AutoSize = true;
                        this.chkRechnungDrucken.Enabled = false;
                        this.chkRechnungDrucken.Location = new Point(34, 158);
                        this.chkRechnungDrucken.Name = "Hdg7d5bGk1q";
                        this.chkRechnungDrucken.Size = new Size(118, 17);
                        this.chkRechnungDrucken.TabIndex = 0;
                        this.chkRechnungDrucken.Text = "Rechnung drucken";
                        this.chkRechnungDrucken.UseVisualStyleBackColor = true;
                        this.chkRechnungDrucken.CheckedChanged += new EventHandler(this.chkRechnungDrucken_CheckedChanged);
                        // 
                        // chkLieferscheinDrucken
                        // 
                        this.chkLieferscheinDrucken.AutoSize = true;
                        this.chkLieferscheinDrucken.Location = new Point(12, 227);
                        this.chkLieferscheinDrucken.Name = "wTQ7dIilNbs";
                        this.chkLieferscheinDrucken.Size = new Size(125, 17);
                        this.chkLieferscheinDrucken.TabIndex = 22;
                        this.chkLieferscheinDrucken.Text = "Lieferschein drucken";
                        this.chkLieferscheinDrucken.UseVisualStyleBackColor = true;
                        this.chkLieferscheinDrucken.CheckedChanged += new EventHandler(this.chkLieferscheinDrucken_CheckedChanged);
                        // 
                        // chkFBALieferschein
                        // 
                        this.chkFBALieferschein.AutoSize = true;
                        this.chkFBALieferschein.Location = new Point(12, 274);
                        this.chkFBALieferschein.Name = "VX97dZuclVm";
                        this.chkFBALieferschein.Size = new Size(247, 17);
                        this.chkFBALieferschein.TabIndex = 22;
                        this.chkFBALieferschein.Text = "FBA-Lieferscheine erstellen";
                        this.chkFBALieferschein.UseVisualStyleBackColor = true;
                        this.chkFBALieferschein.CheckedChanged += new EventHandler(this.chkFBALieferschein_CheckedChanged);
                        // 
                        // dialogFooter
                        // 
                        this.dialogFooter.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                        this.dialogFooter.BackColor = SystemColors.Control;
                        this.dialogFooter.Buttons.Add((cylatroFooterItem)resources.GetObject("dialogFooter.Buttons"));
                        this.dialogFooter.Buttons.Add((cylatroFooterItem)resources.GetObject("dialogFooter.Buttons1"));
                        this.dialogFooter.Location = new Point(0, 562);
                        this.dialogFooter.Name = "dialogFooter";
                        this.dialogFooter.Size = new Size(519, 42);
                        this.dialogFooter.TabIndex = 24;
                        this.dialogFooter.Text = "dialogFooter";
                        this.dialogFooter.ClickedOK += new EventHandler(this.dialogFooter_ClickedOK);
                        this.dialogFooter.ClickedCancel += new EventHandler(this.dialogFooter_ClickedCancel);
                        // 
                        // gbLager
                        // 
                        this.gbLager.Controls.Add(this.rbLagerManuell);
                        this.gbLager.Controls.Add(this.rbLagerAutomatisch);
                        this.gbLager.Controls.Add(this.cbWarenlager);
                        this.gbLager.Location = new Point(12, 56);
                        this.gbLager.Name = "gbLager";
                        this.gbLager.Size = new Size(494, 73);
                        this.gbLager.TabIndex = 25;
                        this.gbLager.TabStop = false;
                        this.gbLager.Text = "Lager";
                        // 
                        // chkRechnungEmail
                        // 
                        this.chkRechnungEmail.AutoSize = true;
                        this.chkRechnungEmail.Enabled = false;
                        this.chkRechnungEmail.Location = new Point(34, 204);
                        this.chkRechnungEmail.Name = "uZy7dpL9mnL";
                        this.chkRechnungEmail.Size = new Size(179, 17);
                        this.chkRechnungEmail.TabIndex = 26;
                        this.chkRechnungEmail.Text = "Rechnung per E-Mail versenden";
                        this.chkRechnungEmail.UseVisualStyleBackColor = true;
                        this.chkRechnungEmail.CheckedChanged += new EventHandler(this.chkRechnungEmail_CheckedChanged);
                        // 
                        // chkPacklisteDrucken
                        // 
                        this.chkPacklisteDrucken.AutoSize = true;
                        this.chkPacklisteDrucken.Location = new Point(12, 297);
                        this.chkPacklisteDrucken.Name = "hWs7dB8pK8B";
                        this.chkPacklisteDrucken.Size = new Size(165, 17);
                        this.chkPacklisteDrucken.TabIndex = 27;
                        this.chkPacklisteDrucken.Text = "Packliste drucken";
                        this.chkPacklisteDrucken.UseVisualStyleBackColor = true;
                        // 
                        // chkRechnungsVorlageAuto
                        // 
                        this.chkRechnungsVorlageAuto.AutoSize = true;
                        this.chkRechnungsVorlageAuto.Enabled = false;
                        this.chkRechnungsVorlageAuto.Location = new Point(50, 181);
                        this.chkRechnungsVorlageAuto.Name = "JSu7djAqyws";
                        this.chkRechnungsVorlageAuto.Size = new Size(164, 17);
                        this.chkRechnungsVorlageAuto.TabIndex = 28;
                        this.chkRechnungsVorlageAuto.Text = "Vorlage automatisch wählen";
                        this.chkRechnungsVorlageAuto.UseVisualStyleBackColor = true;
                        this.chkRechnungsVorlageAuto.CheckedChanged += new EventHandler(this.chkRechnungsVorlageAuto_CheckedChanged);
                        // 
                        // chkLieferscheinVorlageAuto
                        // 
                        this.chkLieferscheinVorlageAuto.AutoSize = true;
                        this.chkLieferscheinVorlageAuto.Enabled = false;
                        this.chkLieferscheinVorlageAuto.Location = new Point(50, 251);
                        this.chkLieferscheinVorlageAuto.Name = "kkC7dPW4VwG";
                        this.chkLieferscheinVorlageAuto.Size = new Size(164, 17);
                        this.chkLieferscheinVorlageAuto.TabIndex = 29;
                        this.chkLieferscheinVorlageAuto.Text = "Vorlage automatisch wählen";
                        this.chkLieferscheinVorlageAuto.UseVisualStyleBackColor = true;
                        this.chkLieferscheinVorlageAuto.CheckedChanged += new EventHandler(this.chkLieferscheinVorlageAuto_CheckedChanged);
                        // 
                        // chkExportDateiUeberschreiben
                        // 
                        this.chkExportDateiUeberschreiben.AutoSize = true;
                        this.chkExportDateiUeberschreiben.Checked = true;
                        this.chkExportDateiUeberschreiben.CheckState = CheckState.Checked;
                        this.chkExportDateiUeberschreiben.Location = new Point(382, 320);
                        this.chkExportDateiUeberschreiben.Name = "chkExportDateiUeberschreiben";
                        this.chkExportDateiUeberschreiben.Size = new Size(121, 17);
                        this.chkExportDateiUeberschreiben.TabIndex = 30;
                        this.chkExportDateiUeberschreiben.Text = "Neue Datei anlegen";
                        this.toolTip.SetToolTip(this.chkExportDateiUeberschreiben, "Für jeden Lieferscheinlauf eine neue Exportdatei anlegen, statt an die vorhandene Datei anzuhängen.");
                        this.chkExportDateiUeberschreiben.UseVisualStyleBackColor = true;
                        // 
                        // chkLagerPacklisteDrucken
                        // 
                        this.chkLagerPacklisteDrucken.AutoSize = true;
                        this.chkLagerPacklisteDrucken.Location = new Point(181, 297);
                        this.chkLagerPacklisteDrucken.Name = "vDm7d09As13";
                        this.chkLagerPacklisteDrucken.Size = new Size(253, 17);
                        this.chkLagerPacklisteDrucken.TabIndex = 31;
                        this.chkLagerPacklisteDrucken.Text = "Packliste je Lager drucken";
                        this.chkLagerPacklisteDrucken.UseVisualStyleBackColor = true;
                        // 
                        // cbRechnungsFormular
                        // 
                        this.cbRechnungsFormular.DropDownStyle = ComboBoxStyle.DropDownList;
                        this.cbRechnungsFormular.FormattingEnabled = true;
                        this.cbRechnungsFormular.Location = new Point(220, 177);
                        this.cbRechnungsFormular.Name = "cbRechnungsFormular";
                        this.cbRechnungsFormular.Size = new Size(280, 21);
                        this.cbRechnungsFormular.TabIndex = 32;
                        // 
                        // cbLieferscheinFormular
                        // 
                        this.cbLieferscheinFormular.DropDownStyle = ComboBoxStyle.DropDownList;
                        this.cbLieferscheinFormular.FormattingEnabled = true;
                        this.cbLieferscheinFormular.Location = new Point(220, 247);
                        this.cbLieferscheinFormular.Name = "cbLieferscheinFormular";
                        this.cbLieferscheinFormular.Size = new Size(280, 21);
                        this.cbLieferscheinFormular.TabIndex = 33;
                        // 
                        // LieferscheinSilentModeOptionenLieferschein
                        // 
                        this.AutoScaleDimensions = new SizeF(6f, 13f);
                        this.AutoScaleMode = AutoScaleMode.Font;
                        this.ClientSize = new Size(519, 601);
                        this.Controls.Add(this.cbLieferscheinFormular);
                        this.Controls.Add(this.cbRechnungsFormular);
                        this.Controls.Add(this.chkLagerPacklisteDrucken);
                        this.Controls.Add(this.chkExportDateiUeberschreiben);
                        this.Controls.Add(this.chkLieferscheinVorlageAuto);
                        this.Controls.Add(this.chkRechnungsVorlageAuto);
                        this.Controls.Add(this.chkPacklisteDrucken);
                        this.Controls.Add(this.chkRechnungEmail);
                        this.Controls.Add(this.gbLager);
                        this.Controls.Add(this.dialogFooter);
                        this.Controls.Add(this.chkFBALieferschein);
                        this.Controls.Add(this.chkLieferscheinDrucken);
                        this.Controls.Add(this.cbAdressexportvorlage);
                        this.Controls.Add(this.chkAdressenExportieren);
                        this.Controls.Add(this.chkRechnungDrucken);
                        this.Controls.Add(this.chkRechnung);
                        this.Controls.Add(this.gbVersand);
                        this.Controls.Add(this.dialogHeader);
                        this.MaximizeBox = false;
                        this.MaximumSize = new Size(535, 639);
                        this.MinimumSize = new Size(535, 639);
                        this.Name = "LieferscheinSilentModeOptionenLieferschein";
                        this.Text = "Lieferscheinoptionen";
                        this.FormClosing += new FormClosingEventHandler(this.LieferscheinSilentModeOptionenLieferschein_FormClosing);
                        this.gbVersand.ResumeLayout(false);
                        this.gbVersand.PerformLayout();
                        ((ISupportInitialize)this.numVersandetikettAb).EndInit();
                        this.gbVersandart.ResumeLayout(false);
                        this.gbVersandart.PerformLayout();
                        this.gbLager.ResumeLayout(false);
                        this.gbLager.PerformLayout();
                        this.ResumeLayout(false);
                        this.PerformLayout();
                    }

                    /// <summary>
                    /// True means the invoice template is picked automatically at print time, and
                    /// RechnungsFormular should then be ignored by the caller.
                    /// </summary>
                    public bool RechnungsVorlageAuto
                    {
                        get { return this.chkRechnungsVorlageAuto.Checked; }
                    }

                    /// <summary>
                    /// Counterpart of RechnungsVorlageAuto for delivery note templates, read live
                    /// from chkLieferscheinVorlageAuto. The box may be disabled and still checked.
                    /// </summary>
                    public bool LieferscheinVorlageAuto
                    {
                        get { return this.chkLieferscheinVorlageAuto.Checked; }
                    }

                    /// <summary>
                    /// Templates of type Versandschein used for invoice printing. The setter
                    /// enables the invoice print box and the combo only when at least one template
                    /// has print layouts. It reads the list back through the getter, which is the
                    /// DataSource just assigned.
                    /// </summary>
                    private IList<cylatroFormular> VersandzettelFormulare
                    {
                        // The cast holds because the setter assigns only IList values. Before the
                        // first assignment DataSource is null, and so is the result.
                        get { return (IList<cylatroFormular>)this.cbRechnungsFormular.DataSource; }
                        set
                        {
                            // Example: with two templates where only the second has a
                            // DruckVorlagen entry, Any returns true, so the combo and
                            // chkRechnungDrucken are both enabled. An empty list gives false and
                            // leaves both disabled.
                            this.cbRechnungsFormular.DataSource = value;
                            // DisplayMember is set after DataSource, so the drop-down shows each
                            // template's cName rather than the object's default text.
                            this.cbRechnungsFormular.DisplayMember = "cName";
                            // If the list is null or no template has a DruckVorlagen entry,
                            // invoice printing stays disabled.
                            this.cbRechnungsFormular.Enabled = this.chkRechnungDrucken.Enabled = (this.VersandzettelFormulare != null && this.VersandzettelFormulare.Any((cylatroFormular c) => c.DruckVorlagen.Any()));
                        }
                    }

                    /// <summary>
                    /// Null when the combo has no items or nothing is selected.
                    /// </summary>
                    public cylatroFormular RechnungsFormular
                    {
                        // SelectedItem is the bound cylatroFormular itself, so the cast holds.
                        // Binding a non-empty list selects its first entry, so the result is not
                        // null once templates exist.
                        get { return (cylatroFormular)this.cbRechnungsFormular.SelectedItem; }
                    }

                    /// <summary>
                    /// Same rule as VersandzettelFormulare, for delivery note templates. Without a
                    /// usable template, delivery note printing stays disabled.
                    /// </summary>
                    private IList<cylatroFormular> LieferscheinFormulare
                    {
                        get { return (IList<cylatroFormular>)this.cbLieferscheinFormular.DataSource; }
                        set
                        {
                            this.cbLieferscheinFormular.DataSource = value;
                            this.cbLieferscheinFormular.DisplayMember = "cName";
                            // chkLieferscheinVorlageAuto and chkFBALieferschein start disabled in
                            // the designer. They become usable only through
                            // chkLieferscheinDrucken_CheckedChanged, which needs this enabled
                            // print box to be checked.
                            this.cbLieferscheinFormular.Enabled = this.chkLieferscheinDrucken.Enabled = (this.LieferscheinFormulare != null && this.LieferscheinFormulare.Any((cylatroFormular c) => c.DruckVorlagen.Any()));
                        }
                    }

                    public cylatroFormular LieferscheinFormular
                    {
                        get { return (cylatroFormular)this.cbLieferscheinFormular.SelectedItem; }
                    }

                    /// <summary>
                    /// Public so a caller can replace the label templates. The setter disables the
                    /// print check box, the start position and the combo unless some template has
                    /// print layouts.
                    /// </summary>
                    public IList<cylatroFormular> VersandetikettFormulare
                    {
                        // Assigning a list after construction rebinds the combo, and binding moves
                        // the selection back to the first template, so a label template index
                        // restored by ReadSettings is replaced.
                        get { return (IList<cylatroFormular>)this.cbVersandetikettFormular.DataSource; }
                        set
                        {
                            this.cbVersandetikettFormular.DataSource = value;
                            this.cbVersandetikettFormular.DisplayMember = "cName";
                            // Uses the same template test as the private setters. Here one result
                            // drives three controls: the print box, the start position spin box
                            // and the template combo.
                            bool vorlagenVorhanden = (this.VersandetikettFormulare != null && this.VersandetikettFormulare.Any((cylatroFormular c) => c.DruckVorlagen.Any()));
                            this.chkVersandetikettenDrucken.Enabled = vorlagenVorhanden;
                            this.numVersandetikettAb.Enabled = this.cbVersandetikettFormular.Enabled = vorlagenVorhanden;
                        }
                    }

                    public cylatroFormular VersandetikettFormular
                    {
                        get { return (cylatroFormular)this.cbVersandetikettFormular.SelectedItem; }
                    }

                    /// <summary>
                    /// kWarenLager preselects that warehouse by its id when it is greater than 0.
                    /// The default of -1 leaves the first list entry selected. Saved settings are
                    /// read after this preselection, so a stored manual warehouse index can
                    /// override it.
                    /// </summary>
                    public LieferscheinSilentModeOptionenLieferschein(int kWarenLager = -1)
                    {
                        this.VersandEtikettAb = 1;
                        // VersandEtikettAb must be set before InitializeComponent, because the
                        // spin box Value assignment there may raise ValueChanged.
                        this.InitializeComponent();

                        // No stands for "closed without a decision", for example by the window
                        // close button. OK and Abort are set only by the footer buttons.
                        this.DialogResult = DialogResult.No;

                        // This raises rbVersandErstellen's unchecked state, so the shipping
                        // controls start disabled and Versand starts false.
                        this.rbKeinVersand.Checked = true;

                        // Sets the help link shown in the dialog header to the page for these
                        // shipping options.
                        this.dialogHeader.HelpUrl = "https://help.example/Wawi/Vorgaenge/Versand/Pakete_und_Lieferscheine_erstellen/Versandoptionen_vor_dem_Erstellen_des_Lieferscheins";

                        // init fills the combo from the list that the enum value selects. The
                        // cbVersandart and cbAdressexportvorlage calls below work the same way.
                        this.cbWarenlager.init(cylatroComboBoxAmazon.cylatroComboBoxSelect.WarenLager);
                        // Selecting index 0 fires cbWarenlager_SelectedIndexChanged, which stores
                        // that item's id in kWarenLager. This assumes the warehouse list is not
                        // empty.
                        this.cbWarenlager.SelectedIndex = 0;
                        // The parameter kWarenLager hides the field of the same name here. The
                        // field was already written by the SelectedIndex assignment above and
                        // changes again only if an item matches.
                        if(kWarenLager > 0)
                        {
                            // The designer already checks this radio, so this assignment may raise
                            // no event. In that case the warehouse combo keeps the enabled state
                            // it had.
                            this.rbLagerManuell.Checked = true;
                            // Items match by their string Value against the id's decimal text, for
                            // example 12 matches "12". If no item matches, index 0 stays selected.
                            foreach(cylatroComboBoxItemAmazon item in this.cbWarenlager.Items)
                            {
                                // Example: a parameter of 12 gives the text 12, which matches an
                                // item whose Value is exactly 12. Text with spaces or leading
                                // zeros would not match.
                                if(item.Value == kWarenLager.ToString())
                                {
                                    // Setting SelectedItem raises SelectedIndexChanged, which
                                    // rewrites the kWarenLager field from the matched item before
                                    // the loop stops.
                                    this.cbWarenlager.SelectedItem = item;
                                    break;
                                }
                            }
                        }

                        this.cbVersandart.init(cylatroComboBoxAmazon.cylatroComboBoxSelect.VersandartInternVersandLieferschein);
                        // Assumes at least one shipping method. An empty list makes this
                        // assignment throw.
                        this.cbVersandart.SelectedIndex = 0;

                        this.cbAdressexportvorlage.init(cylatroComboBoxAmazon.cylatroComboBoxSelect.AdressExportVorlage);
                        // Starts disabled. The direct handler call below recomputes it from
                        // chkAdressenExportieren, and ReadSettings can enable it by restoring that
                        // box.
                        this.cbAdressexportvorlage.Enabled = false;

                        // Templates are assigned before ReadSettings, because restoring the print
                        // check boxes relies on the enabled state these setters compute.
                        this.VersandzettelFormulare = cylatroFormularList.FindByTyp(cylatroFormular.Typen.Versandschein).ToList();
                        // ToList materializes each search result, so the setters get an IList they
                        // can bind as a DataSource and test with Any.
                        this.LieferscheinFormulare = cylatroFormularList.FindByTyp(cylatroFormular.Typen.Lieferschein).ToList();
                        this.VersandetikettFormulare = cylatroFormularList.FindByTyp(cylatroFormular.Typen.Versandetikett).ToList();

                        // Called by hand so the dependent controls get their enabled state even
                        // when no CheckedChanged event has fired yet.
                        this.rbVersandErstellen_CheckedChanged(null, null);
                        // With chkAdressenExportieren still unchecked at this point, this keeps
                        // the template combo disabled and sets ExportiereAdressen to false.
                        this.chkAdressenExportieren_CheckedChanged(null, null);

                        // Restores the last saved choices from the database. It must run after
                        // every combo is filled, because indexes are restored only if they are
                        // below the item count.
                        this.ReadSettings();

                        // The export file flag is kept in the registry, not in the settings table.
                        // Any value other than "FALSE" (case-insensitive) counts as checked.
                        // Registry errors are ignored and the designer default, checked, stays in
                        // place.
                        try
                        {
                            // This read comes after ReadSettings, so for this box the registry
                            // value replaces any state set while the address template was being
                            // restored.
                            if (lanvaFen.cylatroRegistry.SubKeyExists("LforfSOCO"))
                                this.chkExportDateiUeberschreiben.Checked = (lanvaFen.cylatroRegistry.Get("LforfSOCO").ToUpper() == "FALSE" ? false : true);
                        }
                        catch { }
                        // Attached only after loading, so restoring the value does not write it
                        // straight back to the registry.
                        this.chkExportDateiUeberschreiben.CheckedChanged += new EventHandler(this.chkExportDateiUeberschreiben_CheckedChanged);
                    }

                    private void dialogFooter_ClickedCancel(object c, EventArgs e)
                    {
                        // Abort marks an explicit cancel, so the caller can tell it apart from No,
                        // which the constructor sets for a close by other means.
                        this.DialogResult = DialogResult.Abort;
                        this.Close();
                    }

                    /// <summary>
                    /// Clears the other warehouse radio by hand even though both sit in one group
                    /// box. The handlers call each other once and stop, because setting an already
                    /// unchecked radio to false raises no event.
                    /// </summary>
                    private void rbLagerManuell_CheckedChanged(object c, EventArgs e)
                    {
                        // Example: clicking manual raises this with Checked true, which unchecks
                        // automatic. That raises rbLagerAutomatisch_CheckedChanged with Checked
                        // false, so its if block is skipped and the chain ends after one round.
                        if (this.rbLagerManuell.Checked)
                        {
                            this.rbLagerAutomatisch.Checked = !this.rbLagerManuell.Checked;
                            this.AutomatischLagerErmitteln = false;
                        }
                        // The warehouse combo is usable only in manual mode. Unchecking manual
                        // disables it.
                        this.cbWarenlager.Enabled = this.rbLagerManuell.Checked;
                    }

                    private void rbLagerAutomatisch_CheckedChanged(object c, EventArgs e)
                    {
                        // Checking automatic unchecks manual here. The manual handler then runs
                        // with Checked false and disables the warehouse combo, so this handler
                        // does not touch the combo itself.
                        if (this.rbLagerAutomatisch.Checked)
                        {
                            this.rbLagerManuell.Checked = !this.rbLagerAutomatisch.Checked;
                            this.AutomatischLagerErmitteln = true;
                        }
                    }

                    private void rbKeinVersand_CheckedChanged(object c, EventArgs e)
                    {
                        // Paired with rbVersandErstellen_CheckedChanged. Both write Versand from
                        // their own radio, so either event leaves it matching the shipping choice.
                        this.Versand = !this.rbKeinVersand.Checked;
                    }

                    /// <summary>
                    /// Copies the final state into the public fields. The order matters:
                    /// kWarenLager and kAdressExportVorlage are read only when their option is on,
                    /// so otherwise they keep the last value set by the change handlers.
                    /// </summary>
                    private void dialogFooter_ClickedOK(object c, EventArgs e)
                    {
                        // The shipping fields are filled only in this branch. With shipping off,
                        // Logistiker and cVersandHinweis keep whatever they held before.
                        if (this.rbVersandErstellen.Checked) //Versand ist angekreuzt
                        {
                            this.Versand = true;

                            // The text box shows its initialValue as a placeholder. That
                            // placeholder counts as no note, so an empty string is returned
                            // instead.
                            if (this.txtVersandHinweis.Text != this.txtVersandHinweis.initialValue)
                                this.cVersandHinweis = (this.txtVersandHinweis.Text);
                            else
                                this.cVersandHinweis = "";

                            // The cast relies on init having filled the combo with
                            // cylatroComboBoxItemAmazon items. Value is the text that is parsed
                            // into Logistiker below.
                            cylatroComboBoxItemAmazon tmpselektiertesVersandzettelFormular = (cylatroComboBoxItemAmazon)this.cbVersandart.SelectedItem;

                            // A non-numeric item value leaves Logistiker as 0, because TryParse
                            // writes 0 on failure.
                            int.TryParse(tmpselektiertesVersandzettelFormular.Value, out this.Logistiker);
                        }
                        else //Versand ist nicht angekreuzt
                            this.Versand = false;

                        // The change handler also sets this field. Reading it again here makes the
                        // final box state win, and the OK handler does the same for Rechnung and
                        // ExportiereAdressen.
                        this.DruckeVersandetiketten = this.chkVersandetikettenDrucken.Checked;
                        this.Rechnung = this.chkRechnung.Checked;
                        this.ExportiereAdressen = this.chkAdressenExportieren.Checked;
                        if (this.ExportiereAdressen)
                        {
                            // Without a selected template, kAdressExportVorlage keeps its
                            // current value.
                            cylatroComboBoxItemAmazon tmpselAdrExportVorlage = (cylatroComboBoxItemAmazon)this.cbAdressexportvorlage.SelectedItem;
                            if (tmpselAdrExportVorlage != null)
                                int.TryParse(tmpselAdrExportVorlage.Value, out this.kAdressExportVorlage);
                        }
                        

                        // The mode is decided from the radio rather than from the
                        // AutomatischLagerErmitteln field the handlers maintain. Both end with the
                        // same value, and the radio remains the source.
                        if (this.rbLagerManuell.Checked)
                        {
                            this.AutomatischLagerErmitteln = false;

                            cylatroComboBoxItemAmazon tmpSelektiertesWarenlager = (cylatroComboBoxItemAmazon)this.cbWarenlager.SelectedItem;
                            // A manual warehouse needs a selected item. A null SelectedItem would
                            // throw here.
                            int.TryParse(tmpSelektiertesWarenlager.Value, out this.kWarenLager);
                        }
                        else
                            this.AutomatischLagerErmitteln = true;

                        // OK is the only place these two fields are set, because their boxes have
                        // no change handlers.
                        this.PackListeDrucken = this.chkPacklisteDrucken.Checked;
                        this.LagerPacklisteDrucken = this.chkLagerPacklisteDrucken.Checked;

                        // VersandEmail, DruckeRechnung, LieferscheinDrucken, FBALieferschein,
                        // RechnungEmail and VersandEtikettAb are not read here. They hold whatever
                        // their change handlers last wrote, including values written while
                        // settings were restored.
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }

                    /// <summary>
                    /// Keeps kWarenLager in step with the combo. This also fires during
                    /// construction and restore.
                    /// </summary>
                    private void cbWarenlager_SelectedIndexChanged(object c, EventArgs e)
                    {
                        // Example: an item with Value 7 sets kWarenLager to 7, and a Value that is
                        // not a number sets it to 0.
                        cylatroComboBoxItemAmazon tmpSelektiertesWarenlager = (cylatroComboBoxItemAmazon)this.cbWarenlager.SelectedItem;
                        int.TryParse(tmpSelektiertesWarenlager.Value, out this.kWarenLager);
                    }

                    /// <summary>
                    /// Turning shipping off also unchecks the shipping e-mail, so VersandEmail
                    /// cannot stay true without a shipment.
                    /// </summary>
                    private void rbVersandErstellen_CheckedChanged(object c, EventArgs e)
                    {
                        // The constructor also calls this directly with null arguments, so it
                        // reads only the radio and never its parameters.
                        if (this.rbVersandErstellen.Checked)
                        {
                            this.Versand = true;
                            this.cbVersandart.Enabled = true;
                            this.txtVersandHinweis.Enabled = true;
                            this.gbVersandart.Enabled = true;
                            this.chkVersandEmail.Enabled = true;
                        }
                        else
                        {
                            this.Versand = false;
                            this.cbVersandart.Enabled = false;
                            this.txtVersandHinweis.Enabled = false;
                            this.gbVersandart.Enabled = false;
                            this.chkVersandEmail.Enabled = false;
                            this.chkVersandEmail.Checked = false;
                        }
                    }

                    /// <summary>
                    /// The constructor also calls this directly with null arguments. It reads only
                    /// the box, and unchecking it leaves kAdressExportVorlage as it was.
                    /// </summary>
                    private void chkAdressenExportieren_CheckedChanged(object c, EventArgs e)
                    {
                        this.cbAdressexportvorlage.Enabled = this.chkAdressenExportieren.Checked;
                        this.ExportiereAdressen = this.chkAdressenExportieren.Checked;
                    }

                    /// <summary>
                    /// Invoice e-mail and invoice printing need both an invoice and a usable
                    /// invoice template. Turning the invoice off does not uncheck them, it only
                    /// greys them out.
                    /// </summary>
                    private void chkRechnung_CheckedChanged(object sender, EventArgs e)
                    {
                        // The template test is repeated for each box rather than cached, so every
                        // evaluation uses the list currently bound to cbRechnungsFormular.
                        this.Rechnung = this.chkRechnung.Checked;
                        // Example: an invoice checked with one template that has a print layout
                        // enables e-mail and printing. An invoice checked with an empty template
                        // list leaves both disabled.
                        this.chkRechnungEmail.Enabled = this.chkRechnung.Checked && (this.VersandzettelFormulare != null && this.VersandzettelFormulare.Any((cylatroFormular c) => c.DruckVorlagen.Any()));
                        this.chkRechnungDrucken.Enabled = this.chkRechnung.Checked && (this.VersandzettelFormulare != null && this.VersandzettelFormulare.Any((cylatroFormular c) => c.DruckVorlagen.Any()));
                        // Automatic template choice is offered only when invoice printing is
                        // already checked.
                        this.chkRechnungsVorlageAuto.Enabled = this.chkRechnung.Checked && this.chkRechnungDrucken.Checked && (this.VersandzettelFormulare != null && this.VersandzettelFormulare.Any((cylatroFormular c) => c.DruckVorlagen.Any()));
                    }

                    /// <summary>
                    /// Assumes a selected item. A template id that is not numeric loads template 0.
                    /// </summary>
                    private void cbAdressexportvorlage_SelectedIndexChanged(object c, EventArgs e)
                    {

                        // This also runs while ReadSettings restores the saved index, before the
                        // export file handler is attached. Forcing the box on at that point writes
                        // nothing to the registry.
                        cylatroComboBoxItemAmazon tmpSelektierteAdressenExportVorlage = (cylatroComboBoxItemAmazon)this.cbAdressexportvorlage.SelectedItem;
                        int.TryParse(tmpSelektierteAdressenExportVorlage.Value, out this.kAdressExportVorlage);

                        // Neue Exportdatei erzwingen, falls die Vorlage eine Zusatzzeile verwendet
                        cylatroAdressexportvorlage VorlageAdresse = new cylatroAdressexportvorlage(this.kAdressExportVorlage);
                        // A template with a Zusatzzeile cannot append to an existing file, so "new
                        // file" is forced on and locked. A template with nZusatzzeile 0 unlocks
                        // the check box but keeps its current state.
                        this.chkExportDateiUeberschreiben.Enabled = (VorlageAdresse.nZusatzzeile == 0);
                        // After construction, forcing Checked to true raises
                        // chkExportDateiUeberschreiben_CheckedChanged, which stores TRUE in the
                        // registry at once.
                        if (!this.chkExportDateiUeberschreiben.Enabled)
                        {
                            this.chkExportDateiUeberschreiben.Checked = true;
                        }
                    }

                    private void chkVersandetikettenDrucken_CheckedChanged(object c, EventArgs e)
                    {
                        this.DruckeVersandetiketten = this.chkVersandetikettenDrucken.Checked;
                    }

                    private void numVersandetikettAb_ValueChanged(object c, EventArgs e)
                    {
                        // Goes through the decimal's text. This works only because the spin box
                        // has no decimal places, for example 3 becomes "3" and then 3.
                        this.VersandEtikettAb = int.Parse(this.numVersandetikettAb.Value.ToString());
                    }

                    /// <summary>
                    /// Example: with a usable template, checking the box sets DruckeRechnung to
                    /// true and enables the automatic choice. It also enables the template combo
                    /// while automatic choice is unchecked.
                    /// </summary>
                    private void chkRechnungDrucken_CheckedChanged(object sender, EventArgs e)
                    {
                        // DruckeRechnung stays false when no template has print layouts, even if
                        // the box is checked.
                        this.DruckeRechnung = this.chkRechnungDrucken.Checked && (this.VersandzettelFormulare != null && this.VersandzettelFormulare.Any((cylatroFormular c) => c.DruckVorlagen.Any()));
                        // Unchecking print disables the automatic box but keeps its check, so
                        // RechnungsVorlageAuto can still read true afterwards.
                        this.chkRechnungsVorlageAuto.Enabled = this.chkRechnungDrucken.Checked && (this.VersandzettelFormulare != null && this.VersandzettelFormulare.Any((cylatroFormular c) => c.DruckVorlagen.Any()));
                        // The template combo is usable only while printing is on and automatic
                        // choice is off.
                        this.cbRechnungsFormular.Enabled = !this.chkRechnungsVorlageAuto.Checked && this.chkRechnungDrucken.Checked;
                    }

                    private void chkVersandEmail_CheckedChanged(object c, EventArgs e)
                    {
                        // This also runs when rbVersandErstellen_CheckedChanged unchecks the box,
                        // so VersandEmail falls back to false together with shipping.
                        this.VersandEmail = this.chkVersandEmail.Checked;
                    }

                    /// <summary>
                    /// Example: checking the box with a usable template enables automatic choice
                    /// and the FBA box. The template combo is enabled unless automatic choice is
                    /// already checked.
                    /// </summary>
                    private void chkLieferscheinDrucken_CheckedChanged(object sender, EventArgs e)
                    {
                        this.LieferscheinDrucken = this.chkLieferscheinDrucken.Checked;
                        this.chkLieferscheinVorlageAuto.Enabled = this.chkLieferscheinDrucken.Checked && (this.LieferscheinFormulare != null && this.LieferscheinFormulare.Any((cylatroFormular c) => c.DruckVorlagen.Any()));
                        // FBA delivery notes are offered only while delivery note printing is on
                        // and a usable template exists.
                        this.chkFBALieferschein.Enabled = this.chkLieferscheinDrucken.Checked && (this.LieferscheinFormulare != null && this.LieferscheinFormulare.Any((cylatroFormular c) => c.DruckVorlagen.Any()));
                        this.cbLieferscheinFormular.Enabled = !this.chkLieferscheinVorlageAuto.Checked && this.chkLieferscheinDrucken.Checked;
                    }

                    private void chkFBALieferschein_CheckedChanged(object c, EventArgs e)
                    {
                        // Disabling chkFBALieferschein does not uncheck it, so FBALieferschein
                        // keeps its last value after delivery note printing is turned off.
                        this.FBALieferschein = this.chkFBALieferschein.Checked;
                    }

                    private void chkRechnungEmail_CheckedChanged(object c, EventArgs e)
                    {
                        // This follows the box alone. Unlike DruckeRechnung, it is not combined
                        // with the template test.
                        this.RechnungEmail = this.chkRechnungEmail.Checked;
                    }

                    /// <summary>
                    /// Replaces all rows for mode 'LF' with one row per control, keyed by its
                    /// designer Name. Check states are stored as "TRUE" or "FALSE". Combo boxes
                    /// store their SelectedIndex, not the item id, so a changed list order can
                    /// restore a different entry.
                    /// </summary>
                    private void WriteSettings()
                    {
                        // The old rows are deleted before the new rows are inserted. If the insert
                        // fails, the saved settings are lost.
                        DB.executeCommandSQL(@"DELETE FROM jtllieferscheinsetting WHERE cModus = 'LF'");
                        // All rows are collected here and written by one insertInDB call at the
                        // end, after the DELETE above.
                        cylatroLieferscheinsettingList List = new cylatroLieferscheinsettingList();
                        cylatroLieferscheinsetting tmpLieferscheinSetting = new cylatroLieferscheinsetting();

                        // Every row uses mode 'LF', the same mode the DELETE clears and
                        // ReadSettings selects.
                        tmpLieferscheinSetting.cModus = "LF";
                        // Each cControl key must equal the designer Name of the control whose
                        // state it holds. This one belongs to rbLagerAutomatisch and the next one
                        // to rbLagerManuell.
                        tmpLieferscheinSetting.cControl = "pGv7dnaVlwj";
                        tmpLieferscheinSetting.cValue = rbLagerAutomatisch.Checked ? "TRUE" : "FALSE";
                        List.Add(tmpLieferscheinSetting);

                        tmpLieferscheinSetting = new cylatroLieferscheinsetting();
                        tmpLieferscheinSetting.cModus = "LF";
                        tmpLieferscheinSetting.cControl = "xBP7dauux58";
                        tmpLieferscheinSetting.cValue = rbLagerManuell.Checked ? "TRUE" : "FALSE";
                        List.Add(tmpLieferscheinSetting);

                        tmpLieferscheinSetting = new cylatroLieferscheinsetting();
                        tmpLieferscheinSetting.cModus = "LF";
                        tmpLieferscheinSetting.cControl = "k8e7dltW4wR";
                        // Saved as index text, for example 2 for the third warehouse. Because it
                        // is neither TRUE nor FALSE, ReadSettings handles it in its last pass.
                        tmpLieferscheinSetting.cValue = cbWarenlager.SelectedIndex.ToString();
                        List.Add(tmpLieferscheinSetting);

                        tmpLieferscheinSetting = new cylatroLieferscheinsetting();
                        tmpLieferscheinSetting.cModus = "LF";
                        tmpLieferscheinSetting.cControl = "FgK7dQ3srL2";
                        tmpLieferscheinSetting.cValue = chkRechnung.Checked ? "TRUE" : "FALSE";
                        List.Add(tmpLieferscheinSetting);

                        tmpLieferscheinSetting = new cylatroLieferscheinsetting();
                        tmpLieferscheinSetting.cModus = "LF";
                        tmpLieferscheinSetting.cControl = "JSu7djAqyws";
                        tmpLieferscheinSetting.cValue = chkRechnungsVorlageAuto.Checked ? "TRUE" : "FALSE";
                        List.Add(tmpLieferscheinSetting);

                        tmpLieferscheinSetting = new cylatroLieferscheinsetting();
                        tmpLieferscheinSetting.cModus = "LF";
                        tmpLieferscheinSetting.cControl = "hWs7dB8pK8B";
                        tmpLieferscheinSetting.cValue = chkPacklisteDrucken.Checked ? "TRUE" : "FALSE";
                        List.Add(tmpLieferscheinSetting);

                        tmpLieferscheinSetting = new cylatroLieferscheinsetting();
                        tmpLieferscheinSetting.cModus = "LF";
                        tmpLieferscheinSetting.cControl = "vDm7d09As13";
                        tmpLieferscheinSetting.cValue = chkLagerPacklisteDrucken.Checked ? "TRUE" : "FALSE";
                        List.Add(tmpLieferscheinSetting);

                        tmpLieferscheinSetting = new cylatroLieferscheinsetting();
                        tmpLieferscheinSetting.cModus = "LF";
                        // Saved even while the box is disabled. ReadSettings restores it through
                        // its default case, which does not check chkRechnung.
                        tmpLieferscheinSetting.cControl = "Hdg7d5bGk1q";
                        tmpLieferscheinSetting.cValue = chkRechnungDrucken.Checked ? "TRUE" : "FALSE";
                        List.Add(tmpLieferscheinSetting);

                        tmpLieferscheinSetting = new cylatroLieferscheinsetting();
                        tmpLieferscheinSetting.cModus = "LF";
                        tmpLieferscheinSetting.cControl = "uZy7dpL9mnL";
                        tmpLieferscheinSetting.cValue = chkRechnungEmail.Checked ? "TRUE" : "FALSE";
                        List.Add(tmpLieferscheinSetting);

                        tmpLieferscheinSetting = new cylatroLieferscheinsetting();
                        tmpLieferscheinSetting.cModus = "LF";
                        tmpLieferscheinSetting.cControl = "HnN7dFUUq4D";
                        tmpLieferscheinSetting.cValue = chkAdressenExportieren.Checked ? "TRUE" : "FALSE";
                        List.Add(tmpLieferscheinSetting);

                        tmpLieferscheinSetting = new cylatroLieferscheinsetting();
                        tmpLieferscheinSetting.cModus = "LF";
                        tmpLieferscheinSetting.cControl = "oIv7dDD9N87";
                        // Saved whether or not address export is on. ReadSettings applies it only
                        // when chkAdressenExportieren was restored as checked.
                        tmpLieferscheinSetting.cValue = cbAdressexportvorlage.SelectedIndex.ToString();
                        List.Add(tmpLieferscheinSetting);

                        tmpLieferscheinSetting = new cylatroLieferscheinsetting();
                        tmpLieferscheinSetting.cModus = "LF";
                        tmpLieferscheinSetting.cControl = "wTQ7dIilNbs";
                        tmpLieferscheinSetting.cValue = chkLieferscheinDrucken.Checked ? "TRUE" : "FALSE";
                        List.Add(tmpLieferscheinSetting);

                        tmpLieferscheinSetting = new cylatroLieferscheinsetting();
                        tmpLieferscheinSetting.cModus = "LF";
                        tmpLieferscheinSetting.cControl = "kkC7dPW4VwG";
                        tmpLieferscheinSetting.cValue = chkLieferscheinVorlageAuto.Checked ? "TRUE" : "FALSE";
                        List.Add(tmpLieferscheinSetting);

                        tmpLieferscheinSetting = new cylatroLieferscheinsetting();
                        tmpLieferscheinSetting.cModus = "LF";
                        tmpLieferscheinSetting.cControl = "VX97dZuclVm";
                        tmpLieferscheinSetting.cValue = chkFBALieferschein.Checked ? "TRUE" : "FALSE";
                        List.Add(tmpLieferscheinSetting);

                        tmpLieferscheinSetting = new cylatroLieferscheinsetting();
                        tmpLieferscheinSetting.cModus = "LF";
                        tmpLieferscheinSetting.cControl = "jgP7dbau2gb";
                        // Both shipping radios get a row. On restore only the TRUE row counts, and
                        // checking that radio unchecks its partner in gbVersand.
                        tmpLieferscheinSetting.cValue = rbKeinVersand.Checked ? "TRUE" : "FALSE";
                        List.Add(tmpLieferscheinSetting);

                        tmpLieferscheinSetting = new cylatroLieferscheinsetting();
                        tmpLieferscheinSetting.cModus = "LF";
                        tmpLieferscheinSetting.cControl = "cIJ7dYMdLBM";
                        tmpLieferscheinSetting.cValue = rbVersandErstellen.Checked ? "TRUE" : "FALSE";
                        List.Add(tmpLieferscheinSetting);

                        tmpLieferscheinSetting = new cylatroLieferscheinsetting();
                        tmpLieferscheinSetting.cModus = "LF";
                        tmpLieferscheinSetting.cControl = "Tcs7dikmIgY";
                        tmpLieferscheinSetting.cValue = chkVersandEmail.Checked ? "TRUE" : "FALSE";
                        List.Add(tmpLieferscheinSetting);

                        tmpLieferscheinSetting = new cylatroLieferscheinsetting();
                        tmpLieferscheinSetting.cModus = "LF";
                        tmpLieferscheinSetting.cControl = "D6k7dK2pLKh";
                        tmpLieferscheinSetting.cValue = chkVersandetikettenDrucken.Checked ? "TRUE" : "FALSE";
                        List.Add(tmpLieferscheinSetting);

                        tmpLieferscheinSetting = new cylatroLieferscheinsetting();
                        tmpLieferscheinSetting.cModus = "LF";
                        tmpLieferscheinSetting.cControl = "AY87dCc8q7r";
                        // Saved even when label printing is off. ReadSettings applies it only when
                        // chkVersandetikettenDrucken was restored as checked.
                        tmpLieferscheinSetting.cValue = numVersandetikettAb.Value.ToString();
                        List.Add(tmpLieferscheinSetting);

                        tmpLieferscheinSetting = new cylatroLieferscheinsetting();
                        // SelectedIndex is -1 when nothing is selected. ReadSettings later reads
                        // that back as -1, and Items.Count > -1 passes, so the selection is
                        // cleared.
                        tmpLieferscheinSetting.cModus = "LF";
                        tmpLieferscheinSetting.cControl = "Kb47d3o1ruj";
                        tmpLieferscheinSetting.cValue = cbVersandart.SelectedIndex.ToString();
                        List.Add(tmpLieferscheinSetting);

                        tmpLieferscheinSetting = new cylatroLieferscheinsetting();
                        tmpLieferscheinSetting.cModus = "LF";
                        tmpLieferscheinSetting.cControl = "oyN7dMcbyMJ";
                        // The placeholder text is saved as it is shown, so restoring puts the
                        // placeholder back as real text.
                        tmpLieferscheinSetting.cValue = txtVersandHinweis.Text;
                        // A note whose whole text is true or false in any letter case is treated
                        // as a flag row on restore and is not put back as text.
                        List.Add(tmpLieferscheinSetting);

                        tmpLieferscheinSetting = new cylatroLieferscheinsetting();
                        tmpLieferscheinSetting.cModus = "LF";
                        tmpLieferscheinSetting.cControl = "KWF7dHHQnfq";
                        // Only the label template combo is saved. cbRechnungsFormular and
                        // cbLieferscheinFormular get no row, so each dialog starts with their
                        // first bound template.
                        tmpLieferscheinSetting.cValue = cbVersandetikettFormular.SelectedIndex.ToString();
                        List.Add(tmpLieferscheinSetting);

                        System.Diagnostics.Debug.WriteLine("Lieferscheinsettings werden gespeichert");
                        // The list holds 22 rows at this point, one for each cControl key assigned
                        // above.
                        List.insertInDB(false);
                    }

                    /// <summary>
                    /// Restores in passes: radio buttons, then the two parent check boxes, then the
                    /// dependent check boxes, then the values that are neither "TRUE" nor "FALSE".
                    /// The order matters, because each pass looks at the state set by the one
                    /// before it.
                    /// </summary>
                    private void ReadSettings()
                    {
                        // The list is filled once and then queried several times with LINQ in the
                        // passes below.
                        cylatroLieferscheinsettingList List = new cylatroLieferscheinsettingList();
                        System.Diagnostics.Debug.WriteLine("Lieferscheinsettings werden geladen");

                        List.fillListFromDB(string.Format("SELECT * FROM jtllieferscheinsetting WHERE cModus = 'LF'"), true);

                        //Radiobuttons
                        foreach (Control ctrl in gbLager.Controls)
                        {
                            // Only radio buttons that are direct children of gbLager or gbVersand
                            // are matched by Name. A radio saved as "FALSE" is never unchecked
                            // directly, but checking its partner unchecks it.
                            if ((ctrl != null) && (ctrl.GetType() == typeof(RadioButton)))
                            {
                                // Checking a radio raises its CheckedChanged handler. This updates
                                // AutomatischLagerErmitteln and the warehouse combo here, and
                                // later Versand and the shipping controls for gbVersand.
                                if ((
                                    from c in List
                                    where c.cValue.ToUpper() == "TRUE"
                                    select c.cControl).Contains(ctrl.Name))
                                {
                                    ((RadioButton)ctrl).Checked = true;
                                }
                            }
                        }

                        // Only the two shipping radios pass the type test here. The check boxes in
                        // this group are restored by name in the dependent pass.
                        foreach (Control ctrl in gbVersand.Controls)
                        {
                            if ((ctrl != null) && (ctrl.GetType() == typeof(RadioButton)))
                            {
                                if ((
                                    from c in List
                                    where c.cValue.ToUpper() == "TRUE"
                                    select c.cControl).Contains(ctrl.Name))
                                {
                                    ((RadioButton)ctrl).Checked = true;
                                }
                            }
                        }

                        //Checkboxen die das dazugehörige Feld ein- / ausgrauen
                        this.chkRechnung.Checked = (from c in List
                                                    where c.cValue.ToUpper() == "TRUE"
                                                    select c.cControl).Contains("FgK7dQ3srL2");

                        // Setting each parent raises its handler, which enables or disables the
                        // dependent boxes before the next pass sets them. A missing row or a FALSE
                        // row unchecks the parent.
                        this.chkLieferscheinDrucken.Checked = (from c in List
                                                    where c.cValue.ToUpper() == "TRUE"
                                                    select c.cControl).Contains("wTQ7dIilNbs");

                        // The parents were set above. The dependent boxes are only checked when
                        // their parent is checked, so a saved child without its parent stays off.
                        foreach (cylatroLieferscheinsetting item in (from c in List
                                                                 where
                                                                             (c.cControl != "wTQ7dIilNbs")
                                                                             && (c.cControl != "FgK7dQ3srL2")
                                                                             && (c.cValue.ToUpper() == "TRUE")
                                                                 select c))
                        {
                            // Example: a TRUE row for uZy7dpL9mnL with chkRechnung restored as
                            // checked checks chkRechnungEmail. With chkRechnung unchecked, the
                            // same row sets the box to false.
                            switch (item.cControl)
                            {
                                // The automatic invoice template box is restored only when an
                                // invoice is created.
                                case "JSu7djAqyws":
                                    this.chkRechnungsVorlageAuto.Checked = this.chkRechnung.Checked;
                                    break;

                                case "uZy7dpL9mnL":
                                    this.chkRechnungEmail.Checked = this.chkRechnung.Checked;
                                    break;

                                case "VX97dZuclVm":
                                    this.chkFBALieferschein.Checked = this.chkLieferscheinDrucken.Checked;
                                    break;

                                // This box and D6k7dK2pLKh sit inside gbVersand. The default case
                                // searches only the form's direct controls and would not find
                                // them, so they have their own cases.
                                case "Tcs7dikmIgY":
                                    this.chkVersandEmail.Checked = this.rbVersandErstellen.Checked;
                                    break;

                                case "D6k7dK2pLKh":
                                    // This is an exact-case comparison, unlike the ToUpper filter
                                    // above. A lowercase "true" reaches this case but leaves the
                                    // box unchecked.
                                    this.chkVersandetikettenDrucken.Checked = (item.cValue == "TRUE");
                                    break;

                                // Reached for chkRechnungDrucken, chkPacklisteDrucken,
                                // chkLagerPacklisteDrucken, chkAdressenExportieren and
                                // chkLieferscheinVorlageAuto. Checking chkAdressenExportieren here
                                // enables its template combo before the index pass reads it.
                                default:
                                    // Looks up check boxes on the form itself by Name. Boxes
                                    // inside group boxes are not found here. Rows for radios,
                                    // which were handled above, fall through this case and are
                                    // ignored.
                                    if ((this.Controls[item.cControl] != null) && (this.Controls[item.cControl].GetType() == typeof(CheckBox)))
                                    {
                                        ((CheckBox)this.Controls[item.cControl]).Checked = true;
                                    }
                                    break;
                            }

                        }

                        // Non-boolean values are index or text settings. Indexes are used only
                        // when they are below the item count, and an unparsable value becomes 0.
                        int intWert;
                        // Each case reads check box and radio states set in the earlier passes, so
                        // this pass must stay last.
                        foreach (var item in
                            (from c in List
                             where
                                         (c.cValue.ToUpper() != "TRUE")
                                         && (c.cValue.ToUpper() != "FALSE")
                             select c))
                        {
                            switch (item.cControl)
                            {
                                // Example: a stored 3 with five warehouses selects the fourth and
                                // updates kWarenLager through the change handler. A stored 7
                                // leaves the selection unchanged.
                                case "k8e7dltW4wR":
                                    // The warehouse index is restored only in manual mode. This
                                    // can override the warehouse id passed to the constructor.
                                    if (this.rbLagerManuell.Checked)
                                    {
                                        int.TryParse(item.cValue, out intWert);
                                        if (this.cbWarenlager.Items.Count > intWert)
                                        {
                                            this.cbWarenlager.SelectedIndex = intWert;
                                        }
                                    }
                                    break;

                                // Selecting the index raises
                                // cbAdressexportvorlage_SelectedIndexChanged, which may force the
                                // export file box on and lock it.
                                case "oIv7dDD9N87":
                                    if (this.chkAdressenExportieren.Checked)
                                    {
                                        int.TryParse(item.cValue, out intWert);
                                        if (this.cbAdressexportvorlage.Items.Count > intWert)
                                        {
                                            this.cbAdressexportvorlage.SelectedIndex = intWert;
                                        }
                                    }
                                    break;

                                // The label template index is restored whatever the state of the
                                // label print box.
                                case "KWF7dHHQnfq":
                                    int.TryParse(item.cValue, out intWert);
                                    if (this.cbVersandetikettFormular.Items.Count > intWert)
                                    {
                                        this.cbVersandetikettFormular.SelectedIndex = intWert;
                                    }
                                    break;

                                case "AY87dCc8q7r":
                                    if (this.chkVersandetikettenDrucken.Checked)
                                    {
                                        int.TryParse(item.cValue, out intWert);
                                        // Assigning a value below the minimum of 1 throws, for
                                        // example a stored "0" or unparsable text. This happens
                                        // only when label printing was restored as checked.
                                        this.numVersandetikettAb.Value = intWert;
                                    }
                                    break;

                                case "Kb47d3o1ruj":
                                    int.TryParse(item.cValue, out intWert);
                                    if (this.cbVersandart.Items.Count > intWert)
                                    {
                                        this.cbVersandart.SelectedIndex = intWert;
                                    }
                                    break;

                                case "oyN7dMcbyMJ":
                                    // The saved text replaces the placeholder as it is. A note
                                    // saved as an empty string also lands in this pass, because an
                                    // empty value is neither TRUE nor FALSE.
                                    this.txtVersandHinweis.Text = item.cValue;
                                    break;

                                default:
                                    break;
                            }
                        }
                    }


                    /// <summary>
                    /// Settings are saved on every close, including Cancel and the window close
                    /// button, so even unconfirmed changes persist.
                    /// </summary>
                    private void LieferscheinSilentModeOptionenLieferschein_FormClosing(object c, FormClosingEventArgs e)
                    {
                        // e.Cancel is never set, so saving does not hold the form open, whatever
                        // DialogResult the close carries.
                        this.WriteSettings();
                    }

                    /// <summary>
                    /// True means a new export file is created for each run instead of appending to
                    /// the existing one, as the tool tip says.
                    /// </summary>
                    public bool OverrideExportFile
                    {
                        // Read live from the box, so it also reflects a value forced on by an
                        // address template with a Zusatzzeile.
                        get { return this.chkExportDateiUeberschreiben.Checked; }
                    }

                    /// <summary>
                    /// Writes the flag to the registry right away, separate from WriteSettings.
                    /// Registry errors are ignored, so the choice may not persist.
                    /// </summary>
                    private void chkExportDateiUeberschreiben_CheckedChanged(object c, EventArgs e)
                    {
                        try
                        {
                            // Example: checking the box writes TRUE and unchecking writes FALSE,
                            // the two values the constructor tests when it reads the flag back.
                            if (!lanvaFen.cylatroRegistry.SubKeyExists("LforfSOCO"))
                                lanvaFen.cylatroRegistry.CreateSubKey("LforfSOCO");
                            lanvaFen.cylatroRegistry.Set("LforfSOCO", (this.chkExportDateiUeberschreiben.Checked ? "TRUE" : "FALSE"));
                        }
                        catch { }
                        return;
                    }

                    private void chkRechnungsVorlageAuto_CheckedChanged(object c, EventArgs e)
                    {
                        // Unlike chkRechnungDrucken_CheckedChanged, this does not check whether
                        // printing is on. Unchecking automatic choice can enable the combo while
                        // printing is off.
                        this.cbRechnungsFormular.Enabled = !this.chkRechnungsVorlageAuto.Checked;
                    }

                    private void chkLieferscheinVorlageAuto_CheckedChanged(object c, EventArgs e)
                    {
                        // Like its invoice counterpart, this looks only at the automatic box and
                        // not at whether delivery note printing is on.
                        this.cbLieferscheinFormular.Enabled = !this.chkLieferscheinVorlageAuto.Checked;
                    }
                }
            }
        }
    }
}
