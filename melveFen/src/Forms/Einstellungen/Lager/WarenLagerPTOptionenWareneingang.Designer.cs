namespace melveFen.Forms.Einstellungen.Lager;

using System.Windows.Forms;

partial class WarenLagerPTOptionenWareneingang
{
    /// <summary>
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Verwendete Ressourcen bereinigen.
    /// </summary>
    /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Vom Komponenten-Designer generierter Code

    /// <summary> 
    /// Erforderliche Methode für die Designerunterstützung. 
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WarenLagerPTOptionenWareneingang));
            this.WEMengeInArtikelFeld = new System.Windows.Forms.CheckBox();
            this.cbWEAusFremdenLaegern = new System.Windows.Forms.CheckBox();
            this.cbAbgelaufenesMHDNichtEinbuchen = new System.Windows.Forms.CheckBox();
            this.rbUeberlieferungNO = new System.Windows.Forms.RadioButton();
            this.rbUeberlieferungQuestion = new System.Windows.Forms.RadioButton();
            this.rbUeberlieferungOK = new System.Windows.Forms.RadioButton();
            this.cbLieferantenArtikelAutoZuordnung = new System.Windows.Forms.CheckBox();
            this.cbWENeuenArtikelAnlegen = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.lblKategorieNeueArtikel = new System.Windows.Forms.Label();
            this.tbKategorie = new System.Windows.Forms.TextBox();
            this.btKategorie = new System.Windows.Forms.Button();
            this.oErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.cbIstKeineLiefNachfrage = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.cmbLiefNachfrage = new System.Windows.Forms.ComboBox();
            this.cmbFreierWeEKUnbekanntHandling = new System.Windows.Forms.ComboBox();
            this.lblEinkaufpreise = new System.Windows.Forms.Label();
            this.gbWareneingangLiefe = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.gbFreierWE = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.cbWEOffeneBestellungsmengenZeigen = new System.Windows.Forms.CheckBox();
            this.cbWESortByAngelegt = new System.Windows.Forms.CheckBox();
            this.VersandOptionenControl1 = new melveFen.Forms.Einstellungen.Lager.VersandOptionenControl();
            this.PackhinweiseOptionenControl1 = new melveFen.Forms.Einstellungen.Lager.PackhinweiseOptionenControl();
            this.toolTipWarenLagerPTOptionenWareneingang = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oErrorProvider)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.gbWareneingangLiefe.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.gbFreierWE.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.flowLayoutPanel6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // WEMengeInArtikelFeld
            // 
            resources.ApplyResources(this.WEMengeInArtikelFeld, "WEMengeInArtikelFeld");
            this.WEMengeInArtikelFeld.Name = "WEMengeInArtikelFeld";
            this.toolTipWarenLagerPTOptionenWareneingang.SetToolTip(this.WEMengeInArtikelFeld, resources.GetString("WEMengeInArtikelFeld.ToolTip"));
            this.WEMengeInArtikelFeld.UseVisualStyleBackColor = true;
            // 
            // cbWEAusFremdenLaegern
            // 
            resources.ApplyResources(this.cbWEAusFremdenLaegern, "cbWEAusFremdenLaegern");
            this.cbWEAusFremdenLaegern.Name = "cbWEAusFremdenLaegern";
            this.toolTipWarenLagerPTOptionenWareneingang.SetToolTip(this.cbWEAusFremdenLaegern, resources.GetString("cbWEAusFremdenLaegern.ToolTip"));
            this.cbWEAusFremdenLaegern.UseVisualStyleBackColor = true;
            // 
            // cbAbgelaufenesMHDNichtEinbuchen
            // 
            resources.ApplyResources(this.cbAbgelaufenesMHDNichtEinbuchen, "cbAbgelaufenesMHDNichtEinbuchen");
            this.cbAbgelaufenesMHDNichtEinbuchen.Name = "cbAbgelaufenesMHDNichtEinbuchen";
            this.toolTipWarenLagerPTOptionenWareneingang.SetToolTip(this.cbAbgelaufenesMHDNichtEinbuchen, resources.GetString("cbAbgelaufenesMHDNichtEinbuchen.ToolTip"));
            this.cbAbgelaufenesMHDNichtEinbuchen.UseVisualStyleBackColor = true;
            // 
            // rbUeberlieferungNO
            // 
            resources.ApplyResources(this.rbUeberlieferungNO, "rbUeberlieferungNO");
            this.rbUeberlieferungNO.Name = "rbUeberlieferungNO";
            this.rbUeberlieferungNO.TabStop = true;
            this.toolTipWarenLagerPTOptionenWareneingang.SetToolTip(this.rbUeberlieferungNO, resources.GetString("rbUeberlieferungNO.ToolTip"));
            this.rbUeberlieferungNO.UseVisualStyleBackColor = true;
            // 
            // rbUeberlieferungQuestion
            // 
            resources.ApplyResources(this.rbUeberlieferungQuestion, "rbUeberlieferungQuestion");
            this.rbUeberlieferungQuestion.Name = "rbUeberlieferungQuestion";
            this.rbUeberlieferungQuestion.TabStop = true;
            this.toolTipWarenLagerPTOptionenWareneingang.SetToolTip(this.rbUeberlieferungQuestion, resources.GetString("rbUeberlieferungQuestion.ToolTip"));
            this.rbUeberlieferungQuestion.UseVisualStyleBackColor = true;
            // 
            // rbUeberlieferungOK
            // 
            resources.ApplyResources(this.rbUeberlieferungOK, "rbUeberlieferungOK");
            this.rbUeberlieferungOK.Name = "rbUeberlieferungOK";
            this.rbUeberlieferungOK.TabStop = true;
            this.toolTipWarenLagerPTOptionenWareneingang.SetToolTip(this.rbUeberlieferungOK, resources.GetString("rbUeberlieferungOK.ToolTip"));
            this.rbUeberlieferungOK.UseVisualStyleBackColor = true;
            // 
            // cbLieferantenArtikelAutoZuordnung
            // 
            resources.ApplyResources(this.cbLieferantenArtikelAutoZuordnung, "cbLieferantenArtikelAutoZuordnung");
            this.cbLieferantenArtikelAutoZuordnung.Name = "cbLieferantenArtikelAutoZuordnung";
            this.toolTipWarenLagerPTOptionenWareneingang.SetToolTip(this.cbLieferantenArtikelAutoZuordnung, resources.GetString("cbLieferantenArtikelAutoZuordnung.ToolTip"));
            this.cbLieferantenArtikelAutoZuordnung.UseVisualStyleBackColor = true;
            // 
            // cbWENeuenArtikelAnlegen
            // 
            resources.ApplyResources(this.cbWENeuenArtikelAnlegen, "cbWENeuenArtikelAnlegen");
            this.cbWENeuenArtikelAnlegen.Name = "cbWENeuenArtikelAnlegen";
            this.toolTipWarenLagerPTOptionenWareneingang.SetToolTip(this.cbWENeuenArtikelAnlegen, resources.GetString("cbWENeuenArtikelAnlegen.ToolTip"));
            this.cbWENeuenArtikelAnlegen.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.lblKategorieNeueArtikel, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.tbKategorie, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.btKategorie, 2, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // lblKategorieNeueArtikel
            // 
            resources.ApplyResources(this.lblKategorieNeueArtikel, "lblKategorieNeueArtikel");
            this.lblKategorieNeueArtikel.Name = "lblKategorieNeueArtikel";
            this.toolTipWarenLagerPTOptionenWareneingang.SetToolTip(this.lblKategorieNeueArtikel, resources.GetString("lblKategorieNeueArtikel.ToolTip"));
            // 
            // tbKategorie
            // 
            resources.ApplyResources(this.tbKategorie, "tbKategorie");
            this.tbKategorie.Name = "tbKategorie";
            this.tbKategorie.ReadOnly = true;
            this.toolTipWarenLagerPTOptionenWareneingang.SetToolTip(this.tbKategorie, resources.GetString("tbKategorie.ToolTip"));
            // 
            // btKategorie
            // 
            resources.ApplyResources(this.btKategorie, "btKategorie");
            this.btKategorie.Name = "btKategorie";
            this.toolTipWarenLagerPTOptionenWareneingang.SetToolTip(this.btKategorie, resources.GetString("btKategorie.ToolTip"));
            this.btKategorie.UseVisualStyleBackColor = true;
            // 
            // oErrorProvider
            // 
            this.oErrorProvider.ContainerControl = this;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.flowLayoutPanel2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.cbAbgelaufenesMHDNichtEinbuchen);
            this.flowLayoutPanel2.Controls.Add(this.WEMengeInArtikelFeld);
            this.flowLayoutPanel2.Controls.Add(this.cbIstKeineLiefNachfrage);
            this.flowLayoutPanel2.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // cbIstKeineLiefNachfrage
            // 
            resources.ApplyResources(this.cbIstKeineLiefNachfrage, "cbIstKeineLiefNachfrage");
            this.cbIstKeineLiefNachfrage.Name = "cbIstKeineLiefNachfrage";
            this.toolTipWarenLagerPTOptionenWareneingang.SetToolTip(this.cbIstKeineLiefNachfrage, resources.GetString("cbIstKeineLiefNachfrage.ToolTip"));
            this.cbIstKeineLiefNachfrage.UseVisualStyleBackColor = true;
            this.cbIstKeineLiefNachfrage.CheckedChanged += new System.EventHandler(this.cbIstKeineLiefNachfrage_CheckedChanged);
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.cmbLiefNachfrage, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.cmbFreierWeEKUnbekanntHandling, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblEinkaufpreise, 0, 1);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // cmbLiefNachfrage
            // 
            resources.ApplyResources(this.cmbLiefNachfrage, "cmbLiefNachfrage");
            this.cmbLiefNachfrage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLiefNachfrage.FormattingEnabled = true;
            this.cmbLiefNachfrage.Name = "cmbLiefNachfrage";
            this.cmbLiefNachfrage.DropDown += new System.EventHandler(this.cmbLiefNachfrage_DropDown);
            // 
            // cmbFreierWeEKUnbekanntHandling
            // 
            resources.ApplyResources(this.cmbFreierWeEKUnbekanntHandling, "cmbFreierWeEKUnbekanntHandling");
            this.cmbFreierWeEKUnbekanntHandling.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFreierWeEKUnbekanntHandling.FormattingEnabled = true;
            this.cmbFreierWeEKUnbekanntHandling.Name = "cmbFreierWeEKUnbekanntHandling";
            // 
            // lblEinkaufpreise
            // 
            resources.ApplyResources(this.lblEinkaufpreise, "lblEinkaufpreise");
            this.lblEinkaufpreise.Name = "lblEinkaufpreise";
            this.toolTipWarenLagerPTOptionenWareneingang.SetToolTip(this.lblEinkaufpreise, resources.GetString("lblEinkaufpreise.ToolTip"));
            // 
            // gbWareneingangLiefe
            // 
            this.gbWareneingangLiefe.Controls.Add(this.flowLayoutPanel3);
            resources.ApplyResources(this.gbWareneingangLiefe, "gbWareneingangLiefe");
            this.gbWareneingangLiefe.Name = "gbWareneingangLiefe";
            this.gbWareneingangLiefe.TabStop = false;
            // 
            // flowLayoutPanel3
            // 
            resources.ApplyResources(this.flowLayoutPanel3, "flowLayoutPanel3");
            this.flowLayoutPanel3.Controls.Add(this.cbWEAusFremdenLaegern);
            this.flowLayoutPanel3.Controls.Add(this.groupBox6);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.rbUeberlieferungOK);
            this.groupBox6.Controls.Add(this.rbUeberlieferungQuestion);
            this.groupBox6.Controls.Add(this.rbUeberlieferungNO);
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            this.toolTipWarenLagerPTOptionenWareneingang.SetToolTip(this.groupBox6, resources.GetString("groupBox6.ToolTip"));
            // 
            // gbFreierWE
            // 
            this.gbFreierWE.Controls.Add(this.flowLayoutPanel4);
            resources.ApplyResources(this.gbFreierWE, "gbFreierWE");
            this.gbFreierWE.Name = "gbFreierWE";
            this.gbFreierWE.TabStop = false;
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.Controls.Add(this.cbWENeuenArtikelAnlegen);
            this.flowLayoutPanel4.Controls.Add(this.tableLayoutPanel4);
            this.flowLayoutPanel4.Controls.Add(this.cbLieferantenArtikelAutoZuordnung);
            resources.ApplyResources(this.flowLayoutPanel4, "flowLayoutPanel4");
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            // 
            // flowLayoutPanel6
            // 
            this.flowLayoutPanel6.Controls.Add(this.groupBox1);
            this.flowLayoutPanel6.Controls.Add(this.gbWareneingangLiefe);
            this.flowLayoutPanel6.Controls.Add(this.gbFreierWE);
            this.flowLayoutPanel6.Controls.Add(this.groupBox7);
            this.flowLayoutPanel6.Controls.Add(this.VersandOptionenControl1);
            this.flowLayoutPanel6.Controls.Add(this.PackhinweiseOptionenControl1);
            resources.ApplyResources(this.flowLayoutPanel6, "flowLayoutPanel6");
            this.flowLayoutPanel6.Name = "flowLayoutPanel6";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.flowLayoutPanel1);
            this.flowLayoutPanel6.SetFlowBreak(this.groupBox7, true);
            resources.ApplyResources(this.groupBox7, "groupBox7");
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabStop = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.cbWEOffeneBestellungsmengenZeigen);
            this.flowLayoutPanel1.Controls.Add(this.cbWESortByAngelegt);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // cbWEOffeneBestellungsmengenZeigen
            // 
            resources.ApplyResources(this.cbWEOffeneBestellungsmengenZeigen, "cbWEOffeneBestellungsmengenZeigen");
            this.cbWEOffeneBestellungsmengenZeigen.Name = "cbWEOffeneBestellungsmengenZeigen";
            this.toolTipWarenLagerPTOptionenWareneingang.SetToolTip(this.cbWEOffeneBestellungsmengenZeigen, resources.GetString("cbWEOffeneBestellungsmengenZeigen.ToolTip"));
            this.cbWEOffeneBestellungsmengenZeigen.UseVisualStyleBackColor = true;
            // 
            // cbWESortByAngelegt
            // 
            resources.ApplyResources(this.cbWESortByAngelegt, "cbWESortByAngelegt");
            this.cbWESortByAngelegt.Name = "cbWESortByAngelegt";
            this.toolTipWarenLagerPTOptionenWareneingang.SetToolTip(this.cbWESortByAngelegt, resources.GetString("cbWESortByAngelegt.ToolTip"));
            this.cbWESortByAngelegt.UseVisualStyleBackColor = true;
            // 
            // VersandOptionenControl1
            // 
            this.VersandOptionenControl1.IstWADirektAusWE1Artikel = false;
            resources.ApplyResources(this.VersandOptionenControl1, "VersandOptionenControl1");
            this.VersandOptionenControl1.Name = "VersandOptionenControl1";
            // 
            // PackhinweiseOptionenControl1
            // 
            this.PackhinweiseOptionenControl1.DataSource = null;
            resources.ApplyResources(this.PackhinweiseOptionenControl1, "PackhinweiseOptionenControl1");
            this.PackhinweiseOptionenControl1.Name = "PackhinweiseOptionenControl1";
            // 
            // toolTipWarenLagerPTOptionenWareneingang
            // 
            this.toolTipWarenLagerPTOptionenWareneingang.AutoPopDelay = 10000;
            this.toolTipWarenLagerPTOptionenWareneingang.InitialDelay = 200;
            this.toolTipWarenLagerPTOptionenWareneingang.ReshowDelay = 500;
            this.toolTipWarenLagerPTOptionenWareneingang.ShowAlways = true;
            // 
            // WarenLagerPTOptionenWareneingang
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel6);
            this.Name = "WarenLagerPTOptionenWareneingang";
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oErrorProvider)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.gbWareneingangLiefe.ResumeLayout(false);
            this.gbWareneingangLiefe.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.gbFreierWE.ResumeLayout(false);
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            this.flowLayoutPanel6.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
    }

    #endregion
    private System.Windows.Forms.CheckBox cbAbgelaufenesMHDNichtEinbuchen;
    private System.Windows.Forms.CheckBox WEMengeInArtikelFeld;
    private System.Windows.Forms.RadioButton rbUeberlieferungNO;
    private System.Windows.Forms.RadioButton rbUeberlieferungQuestion;
    private System.Windows.Forms.RadioButton rbUeberlieferungOK;
    private System.Windows.Forms.ErrorProvider oErrorProvider;
    private System.Windows.Forms.CheckBox cbWEAusFremdenLaegern;
    private System.Windows.Forms.CheckBox cbWENeuenArtikelAnlegen;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
    private System.Windows.Forms.Button btKategorie;
    private System.Windows.Forms.CheckBox cbLieferantenArtikelAutoZuordnung;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
    private System.Windows.Forms.GroupBox gbWareneingangLiefe;
    private System.Windows.Forms.GroupBox gbFreierWE;
    private System.Windows.Forms.Label lblKategorieNeueArtikel;
    private System.Windows.Forms.TextBox tbKategorie;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel6;
    private System.Windows.Forms.GroupBox groupBox6;
    private melveFen.Forms.Einstellungen.Lager.PackhinweiseOptionenControl PackhinweiseOptionenControl1;
    private VersandOptionenControl VersandOptionenControl1;
    private System.Windows.Forms.ToolTip toolTipWarenLagerPTOptionenWareneingang;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
    private System.Windows.Forms.ComboBox cmbLiefNachfrage;
    private System.Windows.Forms.CheckBox cbIstKeineLiefNachfrage;
    private System.Windows.Forms.ComboBox cmbFreierWeEKUnbekanntHandling;
    private System.Windows.Forms.Label lblEinkaufpreise;
    private System.Windows.Forms.GroupBox groupBox7;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    private System.Windows.Forms.CheckBox cbWEOffeneBestellungsmengenZeigen;
    private System.Windows.Forms.CheckBox cbWESortByAngelegt;
}
