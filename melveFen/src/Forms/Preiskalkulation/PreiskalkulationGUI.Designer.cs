namespace melveFen.Forms.Preiskalkulation
{
    partial class PreiskalkulationGUI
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.oToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.cmsVorschau = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsLogbuch = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsLogbuchDetails = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpPrice = new System.Windows.Forms.TabPage();
            this.tpGlaettung = new System.Windows.Forms.TabPage();
            this.tpSonderpreis = new System.Windows.Forms.TabPage();
            this.tpShop = new System.Windows.Forms.TabPage();
            this.tpVorschau = new System.Windows.Forms.TabPage();
            this.tpLogbuch = new System.Windows.Forms.TabPage();
            this.cbPreisAlt = new talteNor.cylatroComboBoxAmazon();
            this.lblPreisAltKundengruppe = new System.Windows.Forms.Label();
            this.cbPreisAltKundengruppe = new talteNor.cylatroComboBoxAmazon();
            this.lblPreisAltMarktplatz = new System.Windows.Forms.Label();
            this.cbMarktplatzAlt = new talteNor.cylatroComboBoxAmazon();
            this.cbPreisNeu = new talteNor.cylatroComboBoxAmazon();
            this.lblPreisNeuKundengruppe = new System.Windows.Forms.Label();
            this.cbPreisNeuKundengruppe = new talteNor.cylatroComboBoxAmazon();
            this.lblPreisNeuMarktplatz = new System.Windows.Forms.Label();
            this.cbPreisNeuMarktplatz = new talteNor.cylatroComboBoxAmazon();
            this.lvModifikatoren = new privaNix.ListViewEx();
            this.tbEdit = new System.Windows.Forms.TextBox();
            this.cbEdit = new System.Windows.Forms.ComboBox();
            this.btnLoadModifiers = new System.Windows.Forms.Button();
            this.btnSaveModifiers = new System.Windows.Forms.Button();
            this.btnResetModifiers = new System.Windows.Forms.Button();
            this.gbVarKombiVater = new System.Windows.Forms.GroupBox();
            this.cbVarKombiVater = new System.Windows.Forms.CheckBox();
            this.cbVarkombi = new talteNor.cylatroComboBoxAmazon();
            this.cbPreisBis10 = new talteNor.cylatroComboBoxAmazon();
            this.cbPreisBis100 = new talteNor.cylatroComboBoxAmazon();
            this.cbPreisBis1000 = new talteNor.cylatroComboBoxAmazon();
            this.cbPreisBis10000 = new talteNor.cylatroComboBoxAmazon();
            this.cbSonderpreis = new System.Windows.Forms.CheckBox();
            this.dtpSonderpreisAb = new System.Windows.Forms.DateTimePicker();
            this.cbSonderpreisBis = new System.Windows.Forms.CheckBox();
            this.dtpSonderpreisBis = new System.Windows.Forms.DateTimePicker();
            this.cbSonderpreisBisLageranzahl = new System.Windows.Forms.CheckBox();
            this.tbLageranzahl = new System.Windows.Forms.TextBox();
            this.cbSonderpreisPlattform = new talteNor.cylatroComboBoxAmazon();
            this.cbSonderpreisKundengruppe = new talteNor.cylatroComboBoxAmazon();
            this.cbSonderpreisDeaktivieren = new System.Windows.Forms.CheckBox();
            this.btnSonderpreisVerwaltung = new System.Windows.Forms.Button();
            this.preiskalkulationStaffelControl1 = new PreiskalkulationStaffelControl();
            this.lvVorschau = new talteNor.cylatroListView();
            this.cbPlattform = new System.Windows.Forms.ComboBox();
            this.tbSuche = new talteNor.cylatroTextBox();
            this.btnFilterLoesen = new System.Windows.Forms.Button();
            this.lvLogbuch = new talteNor.cylatroListView();
            this.lvDetails = new talteNor.cylatroListView();
            this.cylatroDialogFooter1 = new privaNix.cylatroDialogFooter();
            this.HeaderPreiskalkulation = new melveFen.WPF.DialogHeader.DialogHeader();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tpPrice
            // 
            this.tabControl1.Controls.Add(this.tpPrice);
            this.tpPrice.Padding = new System.Windows.Forms.Padding(3);
            this.tpPrice.UseVisualStyleBackColor = true;
            this.tpPrice.Name = "tpPrice";
            this.tpPrice.TabIndex = 0;
            this.tpPrice.Text = "Preisgrundlage";
            // 
            // tpGlaettung
            // 
            this.tabControl1.Controls.Add(this.tpGlaettung);
            this.tpGlaettung.Padding = new System.Windows.Forms.Padding(3);
            this.tpGlaettung.UseVisualStyleBackColor = true;
            this.tpGlaettung.Name = "tpGlaettung";
            this.tpGlaettung.TabIndex = 1;
            this.tpGlaettung.Text = "Preisglättung";
            // 
            // tpSonderpreis
            // 
            this.tabControl1.Controls.Add(this.tpSonderpreis);
            this.tpSonderpreis.Padding = new System.Windows.Forms.Padding(3);
            this.tpSonderpreis.UseVisualStyleBackColor = true;
            this.tpSonderpreis.Name = "tpSonderpreis";
            this.tpSonderpreis.TabIndex = 2;
            this.tpSonderpreis.Text = "Sonderpreise";
            // 
            // tpShop
            // 
            this.tabControl1.Controls.Add(this.tpShop);
            this.tpShop.Padding = new System.Windows.Forms.Padding(3);
            this.tpShop.UseVisualStyleBackColor = true;
            this.tpShop.Name = "tpShop";
            this.tpShop.TabIndex = 3;
            this.tpShop.Text = "Staffelpreise";
            // 
            // tpVorschau
            // 
            this.tabControl1.Controls.Add(this.tpVorschau);
            this.tpVorschau.Padding = new System.Windows.Forms.Padding(3);
            this.tpVorschau.UseVisualStyleBackColor = true;
            this.tpVorschau.Name = "tpVorschau";
            this.tpVorschau.TabIndex = 4;
            this.tpVorschau.Text = "Vorschau";
            // 
            // tpLogbuch
            // 
            this.tabControl1.Controls.Add(this.tpLogbuch);
            this.tpLogbuch.Padding = new System.Windows.Forms.Padding(3);
            this.tpLogbuch.UseVisualStyleBackColor = true;
            this.tpLogbuch.Name = "tpLogbuch";
            this.tpLogbuch.TabIndex = 5;
            this.tpLogbuch.Text = "Logbuch";
            // 
            // cbPreisAlt
            // 
            this.tpPrice.Controls.Add(this.cbPreisAlt);
            this.cbPreisAlt.Location = new System.Drawing.Point(12, 12);
            this.cbPreisAlt.Size = new System.Drawing.Size(300, 21);
            this.cbPreisAlt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPreisAlt.Name = "cbPreisAlt";
            this.cbPreisAlt.TabIndex = 0;
            this.cbPreisAlt.SelectedIndexChanged += new System.EventHandler(this.cbPreisAlt_SelectedIndexChanged);
            // 
            // lblPreisAltKundengruppe
            // 
            this.tpPrice.Controls.Add(this.lblPreisAltKundengruppe);
            this.lblPreisAltKundengruppe.Location = new System.Drawing.Point(12, 41);
            this.lblPreisAltKundengruppe.Size = new System.Drawing.Size(180, 15);
            this.lblPreisAltKundengruppe.Name = "lblPreisAltKundengruppe";
            this.lblPreisAltKundengruppe.TabIndex = 1;
            this.lblPreisAltKundengruppe.Text = "";
            // 
            // cbPreisAltKundengruppe
            // 
            this.tpPrice.Controls.Add(this.cbPreisAltKundengruppe);
            this.cbPreisAltKundengruppe.Location = new System.Drawing.Point(12, 64);
            this.cbPreisAltKundengruppe.Size = new System.Drawing.Size(300, 21);
            this.cbPreisAltKundengruppe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPreisAltKundengruppe.Name = "cbPreisAltKundengruppe";
            this.cbPreisAltKundengruppe.TabIndex = 2;
            this.cbPreisAltKundengruppe.SelectedIndexChanged += new System.EventHandler(this.cbPreisAltKundengruppe_SelectedIndexChanged);
            // 
            // lblPreisAltMarktplatz
            // 
            this.tpPrice.Controls.Add(this.lblPreisAltMarktplatz);
            this.lblPreisAltMarktplatz.Location = new System.Drawing.Point(12, 93);
            this.lblPreisAltMarktplatz.Size = new System.Drawing.Size(180, 15);
            this.lblPreisAltMarktplatz.Name = "lblPreisAltMarktplatz";
            this.lblPreisAltMarktplatz.TabIndex = 3;
            this.lblPreisAltMarktplatz.Text = "";
            // 
            // cbMarktplatzAlt
            // 
            this.tpPrice.Controls.Add(this.cbMarktplatzAlt);
            this.cbMarktplatzAlt.Location = new System.Drawing.Point(12, 116);
            this.cbMarktplatzAlt.Size = new System.Drawing.Size(300, 21);
            this.cbMarktplatzAlt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMarktplatzAlt.Name = "cbMarktplatzAlt";
            this.cbMarktplatzAlt.TabIndex = 4;
            this.cbMarktplatzAlt.SelectedIndexChanged += new System.EventHandler(this.cbMarktplatzAlt_SelectedIndexChanged);
            // 
            // cbPreisNeu
            // 
            this.tpPrice.Controls.Add(this.cbPreisNeu);
            this.cbPreisNeu.Location = new System.Drawing.Point(12, 145);
            this.cbPreisNeu.Size = new System.Drawing.Size(300, 21);
            this.cbPreisNeu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPreisNeu.Name = "cbPreisNeu";
            this.cbPreisNeu.TabIndex = 5;
            this.cbPreisNeu.SelectedIndexChanged += new System.EventHandler(this.cbPreisNeu_SelectedIndexChanged);
            // 
            // lblPreisNeuKundengruppe
            // 
            this.tpPrice.Controls.Add(this.lblPreisNeuKundengruppe);
            this.lblPreisNeuKundengruppe.Location = new System.Drawing.Point(12, 174);
            this.lblPreisNeuKundengruppe.Size = new System.Drawing.Size(180, 15);
            this.lblPreisNeuKundengruppe.Name = "lblPreisNeuKundengruppe";
            this.lblPreisNeuKundengruppe.TabIndex = 6;
            this.lblPreisNeuKundengruppe.Text = "";
            // 
            // cbPreisNeuKundengruppe
            // 
            this.tpPrice.Controls.Add(this.cbPreisNeuKundengruppe);
            this.cbPreisNeuKundengruppe.Location = new System.Drawing.Point(12, 197);
            this.cbPreisNeuKundengruppe.Size = new System.Drawing.Size(300, 21);
            this.cbPreisNeuKundengruppe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPreisNeuKundengruppe.Name = "cbPreisNeuKundengruppe";
            this.cbPreisNeuKundengruppe.TabIndex = 7;
            this.cbPreisNeuKundengruppe.SelectedIndexChanged += new System.EventHandler(this.cbPreisNeuKundengruppe_SelectedIndexChanged);
            // 
            // lblPreisNeuMarktplatz
            // 
            this.tpPrice.Controls.Add(this.lblPreisNeuMarktplatz);
            this.lblPreisNeuMarktplatz.Location = new System.Drawing.Point(12, 226);
            this.lblPreisNeuMarktplatz.Size = new System.Drawing.Size(180, 15);
            this.lblPreisNeuMarktplatz.Name = "lblPreisNeuMarktplatz";
            this.lblPreisNeuMarktplatz.TabIndex = 8;
            this.lblPreisNeuMarktplatz.Text = "";
            // 
            // cbPreisNeuMarktplatz
            // 
            this.tpPrice.Controls.Add(this.cbPreisNeuMarktplatz);
            this.cbPreisNeuMarktplatz.Location = new System.Drawing.Point(12, 249);
            this.cbPreisNeuMarktplatz.Size = new System.Drawing.Size(300, 21);
            this.cbPreisNeuMarktplatz.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPreisNeuMarktplatz.Name = "cbPreisNeuMarktplatz";
            this.cbPreisNeuMarktplatz.TabIndex = 9;
            this.cbPreisNeuMarktplatz.SelectedIndexChanged += new System.EventHandler(this.cbPreisNeuMarktplatz_SelectedIndexChanged);
            // 
            // lvModifikatoren
            // 
            this.tpPrice.Controls.Add(this.lvModifikatoren);
            this.lvModifikatoren.Location = new System.Drawing.Point(12, 278);
            this.lvModifikatoren.Size = new System.Drawing.Size(740, 240);
            this.lvModifikatoren.View = System.Windows.Forms.View.Details;
            this.lvModifikatoren.FullRowSelect = true;
            this.lvModifikatoren.Name = "lvModifikatoren";
            this.lvModifikatoren.TabIndex = 10;
            this.lvModifikatoren.SubItemEndEditing += new privaNix.SubItemEndEditingEventHandler(this.lvModifikatoren_SubItemEndEditing);
            this.lvModifikatoren.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvModifikatoren_MouseDoubleClick);
            // 
            // tbEdit
            // 
            this.tpPrice.Controls.Add(this.tbEdit);
            this.tbEdit.Location = new System.Drawing.Point(12, 526);
            this.tbEdit.Size = new System.Drawing.Size(200, 20);
            this.tbEdit.Visible = false;
            this.tbEdit.Name = "tbEdit";
            this.tbEdit.TabIndex = 11;
            this.tbEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbEdit_KeyDown);
            // 
            // cbEdit
            // 
            this.tpPrice.Controls.Add(this.cbEdit);
            this.cbEdit.Location = new System.Drawing.Point(12, 554);
            this.cbEdit.Size = new System.Drawing.Size(300, 21);
            this.cbEdit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEdit.Visible = false;
            this.cbEdit.Name = "cbEdit";
            this.cbEdit.TabIndex = 12;
            // 
            // btnLoadModifiers
            // 
            this.tpPrice.Controls.Add(this.btnLoadModifiers);
            this.btnLoadModifiers.Location = new System.Drawing.Point(12, 583);
            this.btnLoadModifiers.Size = new System.Drawing.Size(150, 25);
            this.btnLoadModifiers.Name = "btnLoadModifiers";
            this.btnLoadModifiers.TabIndex = 13;
            this.btnLoadModifiers.Text = "Laden";
            this.btnLoadModifiers.Click += new System.EventHandler(this.btnLoadModifiers_Click);
            // 
            // btnSaveModifiers
            // 
            this.tpPrice.Controls.Add(this.btnSaveModifiers);
            this.btnSaveModifiers.Location = new System.Drawing.Point(12, 616);
            this.btnSaveModifiers.Size = new System.Drawing.Size(150, 25);
            this.btnSaveModifiers.Name = "btnSaveModifiers";
            this.btnSaveModifiers.TabIndex = 14;
            this.btnSaveModifiers.Text = "Speichern";
            this.btnSaveModifiers.Click += new System.EventHandler(this.btnSaveModifiers_Click);
            // 
            // btnResetModifiers
            // 
            this.tpPrice.Controls.Add(this.btnResetModifiers);
            this.btnResetModifiers.Location = new System.Drawing.Point(12, 649);
            this.btnResetModifiers.Size = new System.Drawing.Size(150, 25);
            this.btnResetModifiers.Name = "btnResetModifiers";
            this.btnResetModifiers.TabIndex = 15;
            this.btnResetModifiers.Text = "Zurücksetzen";
            this.btnResetModifiers.Click += new System.EventHandler(this.btnResetModifiers_Click);
            // 
            // gbVarKombiVater
            // 
            this.tpPrice.Controls.Add(this.gbVarKombiVater);
            this.gbVarKombiVater.Location = new System.Drawing.Point(12, 682);
            this.gbVarKombiVater.Size = new System.Drawing.Size(400, 90);
            this.gbVarKombiVater.Name = "gbVarKombiVater";
            this.gbVarKombiVater.TabIndex = 16;
            this.gbVarKombiVater.Text = "VarKombi";
            // 
            // cbVarKombiVater
            // 
            this.gbVarKombiVater.Controls.Add(this.cbVarKombiVater);
            this.cbVarKombiVater.Location = new System.Drawing.Point(12, 20);
            this.cbVarKombiVater.Size = new System.Drawing.Size(200, 20);
            this.cbVarKombiVater.Name = "cbVarKombiVater";
            this.cbVarKombiVater.TabIndex = 0;
            this.cbVarKombiVater.Text = "VarKombi-Vater";
            this.cbVarKombiVater.CheckedChanged += new System.EventHandler(this.cbVarKombiVater_CheckedChanged);
            // 
            // cbVarkombi
            // 
            this.gbVarKombiVater.Controls.Add(this.cbVarkombi);
            this.cbVarkombi.Location = new System.Drawing.Point(12, 48);
            this.cbVarkombi.Size = new System.Drawing.Size(300, 21);
            this.cbVarkombi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVarkombi.Name = "cbVarkombi";
            this.cbVarkombi.TabIndex = 1;
            this.cbVarkombi.SelectedIndexChanged += new System.EventHandler(this.cbVarkombi_SelectedIndexChanged);
            // 
            // cbPreisBis10
            // 
            this.tpGlaettung.Controls.Add(this.cbPreisBis10);
            this.cbPreisBis10.Location = new System.Drawing.Point(12, 12);
            this.cbPreisBis10.Size = new System.Drawing.Size(300, 21);
            this.cbPreisBis10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPreisBis10.Name = "cbPreisBis10";
            this.cbPreisBis10.TabIndex = 0;
            this.cbPreisBis10.SelectedIndexChanged += new System.EventHandler(this.cbPreisBis10_SelectedIndexChanged);
            // 
            // cbPreisBis100
            // 
            this.tpGlaettung.Controls.Add(this.cbPreisBis100);
            this.cbPreisBis100.Location = new System.Drawing.Point(12, 41);
            this.cbPreisBis100.Size = new System.Drawing.Size(300, 21);
            this.cbPreisBis100.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPreisBis100.Name = "cbPreisBis100";
            this.cbPreisBis100.TabIndex = 1;
            this.cbPreisBis100.SelectedIndexChanged += new System.EventHandler(this.cbPreisBis100_SelectedIndexChanged);
            // 
            // cbPreisBis1000
            // 
            this.tpGlaettung.Controls.Add(this.cbPreisBis1000);
            this.cbPreisBis1000.Location = new System.Drawing.Point(12, 70);
            this.cbPreisBis1000.Size = new System.Drawing.Size(300, 21);
            this.cbPreisBis1000.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPreisBis1000.Name = "cbPreisBis1000";
            this.cbPreisBis1000.TabIndex = 2;
            this.cbPreisBis1000.SelectedIndexChanged += new System.EventHandler(this.cbPreisBis1000_SelectedIndexChanged);
            // 
            // cbPreisBis10000
            // 
            this.tpGlaettung.Controls.Add(this.cbPreisBis10000);
            this.cbPreisBis10000.Location = new System.Drawing.Point(12, 99);
            this.cbPreisBis10000.Size = new System.Drawing.Size(300, 21);
            this.cbPreisBis10000.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPreisBis10000.Name = "cbPreisBis10000";
            this.cbPreisBis10000.TabIndex = 3;
            this.cbPreisBis10000.SelectedIndexChanged += new System.EventHandler(this.cbPreisBis10000_SelectedIndexChanged);
            // 
            // cbSonderpreis
            // 
            this.tpSonderpreis.Controls.Add(this.cbSonderpreis);
            this.cbSonderpreis.Location = new System.Drawing.Point(12, 12);
            this.cbSonderpreis.Size = new System.Drawing.Size(200, 20);
            this.cbSonderpreis.Name = "cbSonderpreis";
            this.cbSonderpreis.TabIndex = 0;
            this.cbSonderpreis.Text = "Sonderpreis";
            this.cbSonderpreis.CheckedChanged += new System.EventHandler(this.cbSonderpreis_CheckedChanged);
            // 
            // dtpSonderpreisAb
            // 
            this.tpSonderpreis.Controls.Add(this.dtpSonderpreisAb);
            this.dtpSonderpreisAb.Location = new System.Drawing.Point(12, 40);
            this.dtpSonderpreisAb.Size = new System.Drawing.Size(200, 20);
            this.dtpSonderpreisAb.Name = "dtpSonderpreisAb";
            this.dtpSonderpreisAb.TabIndex = 1;
            this.dtpSonderpreisAb.ValueChanged += new System.EventHandler(this.dtpSonderpreisAb_ValueChanged);
            // 
            // cbSonderpreisBis
            // 
            this.tpSonderpreis.Controls.Add(this.cbSonderpreisBis);
            this.cbSonderpreisBis.Location = new System.Drawing.Point(12, 68);
            this.cbSonderpreisBis.Size = new System.Drawing.Size(200, 20);
            this.cbSonderpreisBis.Name = "cbSonderpreisBis";
            this.cbSonderpreisBis.TabIndex = 2;
            this.cbSonderpreisBis.Text = "bis";
            this.cbSonderpreisBis.CheckedChanged += new System.EventHandler(this.cbSonderpreisBis_CheckedChanged);
            // 
            // dtpSonderpreisBis
            // 
            this.tpSonderpreis.Controls.Add(this.dtpSonderpreisBis);
            this.dtpSonderpreisBis.Location = new System.Drawing.Point(12, 96);
            this.dtpSonderpreisBis.Size = new System.Drawing.Size(200, 20);
            this.dtpSonderpreisBis.Name = "dtpSonderpreisBis";
            this.dtpSonderpreisBis.TabIndex = 3;
            this.dtpSonderpreisBis.ValueChanged += new System.EventHandler(this.dtpSonderpreisBis_ValueChanged);
            // 
            // cbSonderpreisBisLageranzahl
            // 
            this.tpSonderpreis.Controls.Add(this.cbSonderpreisBisLageranzahl);
            this.cbSonderpreisBisLageranzahl.Location = new System.Drawing.Point(12, 124);
            this.cbSonderpreisBisLageranzahl.Size = new System.Drawing.Size(200, 20);
            this.cbSonderpreisBisLageranzahl.Name = "cbSonderpreisBisLageranzahl";
            this.cbSonderpreisBisLageranzahl.TabIndex = 4;
            this.cbSonderpreisBisLageranzahl.Text = "bis Lageranzahl";
            this.cbSonderpreisBisLageranzahl.CheckedChanged += new System.EventHandler(this.cbSonderpreisBisLageranzahl_CheckedChanged);
            // 
            // tbLageranzahl
            // 
            this.tpSonderpreis.Controls.Add(this.tbLageranzahl);
            this.tbLageranzahl.Location = new System.Drawing.Point(12, 152);
            this.tbLageranzahl.Size = new System.Drawing.Size(200, 20);
            this.tbLageranzahl.Name = "tbLageranzahl";
            this.tbLageranzahl.TabIndex = 5;
            this.tbLageranzahl.TextChanged += new System.EventHandler(this.tbLageranzahl_TextChanged);
            // 
            // cbSonderpreisPlattform
            // 
            this.tpSonderpreis.Controls.Add(this.cbSonderpreisPlattform);
            this.cbSonderpreisPlattform.Location = new System.Drawing.Point(12, 180);
            this.cbSonderpreisPlattform.Size = new System.Drawing.Size(300, 21);
            this.cbSonderpreisPlattform.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSonderpreisPlattform.Name = "cbSonderpreisPlattform";
            this.cbSonderpreisPlattform.TabIndex = 6;
            this.cbSonderpreisPlattform.SelectedIndexChanged += new System.EventHandler(this.cbSonderpreisPlattform_SelectedIndexChanged);
            // 
            // cbSonderpreisKundengruppe
            // 
            this.tpSonderpreis.Controls.Add(this.cbSonderpreisKundengruppe);
            this.cbSonderpreisKundengruppe.Location = new System.Drawing.Point(12, 209);
            this.cbSonderpreisKundengruppe.Size = new System.Drawing.Size(300, 21);
            this.cbSonderpreisKundengruppe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSonderpreisKundengruppe.Name = "cbSonderpreisKundengruppe";
            this.cbSonderpreisKundengruppe.TabIndex = 7;
            this.cbSonderpreisKundengruppe.SelectedIndexChanged += new System.EventHandler(this.cbSonderpreisKundengruppe_SelectedIndexChanged);
            // 
            // cbSonderpreisDeaktivieren
            // 
            this.tpSonderpreis.Controls.Add(this.cbSonderpreisDeaktivieren);
            this.cbSonderpreisDeaktivieren.Location = new System.Drawing.Point(12, 238);
            this.cbSonderpreisDeaktivieren.Size = new System.Drawing.Size(200, 20);
            this.cbSonderpreisDeaktivieren.Name = "cbSonderpreisDeaktivieren";
            this.cbSonderpreisDeaktivieren.TabIndex = 8;
            this.cbSonderpreisDeaktivieren.Text = "Sonderpreis deaktivieren";
            this.cbSonderpreisDeaktivieren.CheckedChanged += new System.EventHandler(this.cbSonderpreisDeaktivieren_CheckedChanged);
            // 
            // btnSonderpreisVerwaltung
            // 
            this.tpSonderpreis.Controls.Add(this.btnSonderpreisVerwaltung);
            this.btnSonderpreisVerwaltung.Location = new System.Drawing.Point(12, 266);
            this.btnSonderpreisVerwaltung.Size = new System.Drawing.Size(150, 25);
            this.btnSonderpreisVerwaltung.Name = "btnSonderpreisVerwaltung";
            this.btnSonderpreisVerwaltung.TabIndex = 9;
            this.btnSonderpreisVerwaltung.Text = "Sonderpreisverwaltung";
            this.btnSonderpreisVerwaltung.Click += new System.EventHandler(this.btnSonderpreisVerwaltung_Click);
            // 
            // preiskalkulationStaffelControl1
            // 
            this.tpShop.Controls.Add(this.preiskalkulationStaffelControl1);
            this.preiskalkulationStaffelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.preiskalkulationStaffelControl1.Name = "preiskalkulationStaffelControl1";
            this.preiskalkulationStaffelControl1.TabIndex = 0;
            // 
            // lvVorschau
            // 
            this.tpVorschau.Controls.Add(this.lvVorschau);
            this.lvVorschau.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvVorschau.View = System.Windows.Forms.View.Details;
            this.lvVorschau.FullRowSelect = true;
            this.lvVorschau.VirtualMode = false;
            this.lvVorschau.ContextMenuStrip = this.cmsVorschau;
            this.lvVorschau.Name = "lvVorschau";
            this.lvVorschau.TabIndex = 0;
            // 
            // cbPlattform
            // 
            this.tpLogbuch.Controls.Add(this.cbPlattform);
            this.cbPlattform.Location = new System.Drawing.Point(12, 12);
            this.cbPlattform.Size = new System.Drawing.Size(300, 21);
            this.cbPlattform.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPlattform.Name = "cbPlattform";
            this.cbPlattform.TabIndex = 0;
            this.cbPlattform.SelectedIndexChanged += new System.EventHandler(this.cbPlattform_SelectedIndexChanged);
            // 
            // tbSuche
            // 
            this.tpLogbuch.Controls.Add(this.tbSuche);
            this.tbSuche.Location = new System.Drawing.Point(12, 41);
            this.tbSuche.Size = new System.Drawing.Size(300, 21);
            this.tbSuche.Name = "tbSuche";
            this.tbSuche.TabIndex = 1;
            this.tbSuche.TextChanged += new System.EventHandler(this.tbSuche_TextChanged);
            // 
            // btnFilterLoesen
            // 
            this.tpLogbuch.Controls.Add(this.btnFilterLoesen);
            this.btnFilterLoesen.Location = new System.Drawing.Point(12, 70);
            this.btnFilterLoesen.Size = new System.Drawing.Size(150, 25);
            this.btnFilterLoesen.Name = "btnFilterLoesen";
            this.btnFilterLoesen.TabIndex = 2;
            this.btnFilterLoesen.Text = "Filter lösen";
            this.btnFilterLoesen.Click += new System.EventHandler(this.btnFilterLoesen_Click);
            // 
            // lvLogbuch
            // 
            this.tpLogbuch.Controls.Add(this.lvLogbuch);
            this.lvLogbuch.Location = new System.Drawing.Point(12, 103);
            this.lvLogbuch.Size = new System.Drawing.Size(740, 200);
            this.lvLogbuch.View = System.Windows.Forms.View.Details;
            this.lvLogbuch.FullRowSelect = true;
            this.lvLogbuch.ContextMenuStrip = this.cmsLogbuch;
            this.lvLogbuch.Name = "lvLogbuch";
            this.lvLogbuch.TabIndex = 3;
            this.lvLogbuch.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvLogbuch_MouseClick);
            // 
            // lvDetails
            // 
            this.tpLogbuch.Controls.Add(this.lvDetails);
            this.lvDetails.Location = new System.Drawing.Point(12, 311);
            this.lvDetails.Size = new System.Drawing.Size(740, 200);
            this.lvDetails.View = System.Windows.Forms.View.Details;
            this.lvDetails.FullRowSelect = true;
            this.lvDetails.ContextMenuStrip = this.cmsLogbuchDetails;
            this.lvDetails.Name = "lvDetails";
            this.lvDetails.TabIndex = 4;
            // 
            // cylatroDialogFooter1
            // 
            this.cylatroDialogFooter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cylatroDialogFooter1.Size = new System.Drawing.Size(784, 42);
            this.cylatroDialogFooter1.Buttons.Add(new privaNix.cylatroFooterItem(privaNix.cylatroFooterType.Button1, "Vorschau"));
            this.cylatroDialogFooter1.Buttons.Add(new privaNix.cylatroFooterItem(privaNix.cylatroFooterType.Button_2, "Speichern"));
            this.cylatroDialogFooter1.Buttons.Add(new privaNix.cylatroFooterItem(privaNix.cylatroFooterType.Cancel, "Abbrechen"));
            this.cylatroDialogFooter1.getButton(privaNix.cylatroFooterType.Button1).Click += new System.EventHandler(this.btnVorschau_Click);
            this.cylatroDialogFooter1.getButton(privaNix.cylatroFooterType.Button_2).Click += new System.EventHandler(this.btnSpeichern_Click);
            this.cylatroDialogFooter1.getButton(privaNix.cylatroFooterType.Cancel).Click += new System.EventHandler(this.btnAbbrechen_Click);
            this.cylatroDialogFooter1.Name = "cylatroDialogFooter1";
            this.cylatroDialogFooter1.TabIndex = 1;
            // 
            // HeaderPreiskalkulation
            // 
            this.HeaderPreiskalkulation.Dock = System.Windows.Forms.DockStyle.Top;
            this.HeaderPreiskalkulation.Name = "HeaderPreiskalkulation";
            this.HeaderPreiskalkulation.TabIndex = 2;
            // 
            // oToolTip
            // 
            // 
            // cmsVorschau
            // 
            this.cmsVorschau.Name = "cmsVorschau";
            this.cmsVorschau.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            // 
            // cmsLogbuch
            // 
            this.cmsLogbuch.Name = "cmsLogbuch";
            this.cmsLogbuch.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsLogbuch_ItemClicked);
            // 
            // cmsLogbuchDetails
            // 
            this.cmsLogbuchDetails.Name = "cmsLogbuchDetails";
            this.cmsLogbuchDetails.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsLogbuchDetails_ItemClicked);
            // 
            // PreiskalkulationGUI
            // 
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.cylatroDialogFooter1);
            this.Controls.Add(this.HeaderPreiskalkulation);
            this.Name = "PreiskalkulationGUI";
            this.Text = "Preiskalkulation";
            this.Load += new System.EventHandler(this.PreiskalkulationGUI_Load);
            this.SizeChanged += new System.EventHandler(this.PreiskalkulationGUI_SizeChanged);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolTip oToolTip;
        private System.Windows.Forms.ContextMenuStrip cmsVorschau;
        private System.Windows.Forms.ContextMenuStrip cmsLogbuch;
        private System.Windows.Forms.ContextMenuStrip cmsLogbuchDetails;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpPrice;
        private System.Windows.Forms.TabPage tpGlaettung;
        private System.Windows.Forms.TabPage tpSonderpreis;
        private System.Windows.Forms.TabPage tpShop;
        private System.Windows.Forms.TabPage tpVorschau;
        private System.Windows.Forms.TabPage tpLogbuch;
        private talteNor.cylatroComboBoxAmazon cbPreisAlt;
        private System.Windows.Forms.Label lblPreisAltKundengruppe;
        private talteNor.cylatroComboBoxAmazon cbPreisAltKundengruppe;
        private System.Windows.Forms.Label lblPreisAltMarktplatz;
        private talteNor.cylatroComboBoxAmazon cbMarktplatzAlt;
        private talteNor.cylatroComboBoxAmazon cbPreisNeu;
        private System.Windows.Forms.Label lblPreisNeuKundengruppe;
        private talteNor.cylatroComboBoxAmazon cbPreisNeuKundengruppe;
        private System.Windows.Forms.Label lblPreisNeuMarktplatz;
        private talteNor.cylatroComboBoxAmazon cbPreisNeuMarktplatz;
        private privaNix.ListViewEx lvModifikatoren;
        private System.Windows.Forms.TextBox tbEdit;
        private System.Windows.Forms.ComboBox cbEdit;
        private System.Windows.Forms.Button btnLoadModifiers;
        private System.Windows.Forms.Button btnSaveModifiers;
        private System.Windows.Forms.Button btnResetModifiers;
        private System.Windows.Forms.GroupBox gbVarKombiVater;
        private System.Windows.Forms.CheckBox cbVarKombiVater;
        private talteNor.cylatroComboBoxAmazon cbVarkombi;
        private talteNor.cylatroComboBoxAmazon cbPreisBis10;
        private talteNor.cylatroComboBoxAmazon cbPreisBis100;
        private talteNor.cylatroComboBoxAmazon cbPreisBis1000;
        private talteNor.cylatroComboBoxAmazon cbPreisBis10000;
        private System.Windows.Forms.CheckBox cbSonderpreis;
        private System.Windows.Forms.DateTimePicker dtpSonderpreisAb;
        private System.Windows.Forms.CheckBox cbSonderpreisBis;
        private System.Windows.Forms.DateTimePicker dtpSonderpreisBis;
        private System.Windows.Forms.CheckBox cbSonderpreisBisLageranzahl;
        private System.Windows.Forms.TextBox tbLageranzahl;
        private talteNor.cylatroComboBoxAmazon cbSonderpreisPlattform;
        private talteNor.cylatroComboBoxAmazon cbSonderpreisKundengruppe;
        private System.Windows.Forms.CheckBox cbSonderpreisDeaktivieren;
        private System.Windows.Forms.Button btnSonderpreisVerwaltung;
        private PreiskalkulationStaffelControl preiskalkulationStaffelControl1;
        private talteNor.cylatroListView lvVorschau;
        private System.Windows.Forms.ComboBox cbPlattform;
        private talteNor.cylatroTextBox tbSuche;
        private System.Windows.Forms.Button btnFilterLoesen;
        private talteNor.cylatroListView lvLogbuch;
        private talteNor.cylatroListView lvDetails;
        private privaNix.cylatroDialogFooter cylatroDialogFooter1;
        private melveFen.WPF.DialogHeader.DialogHeader HeaderPreiskalkulation;
    }
}
