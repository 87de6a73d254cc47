#pragma warning disable 1591

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Allgemein
{
    partial class ArtikelLagerSonstigesControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpLagerSonstiges = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label9 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtLagerSonstigesPopularitaet = new System.Windows.Forms.TextBox();
            this.txtLagerSonstigesEvenTakktTime = new System.Windows.Forms.TextBox();
            this.txtLagerSonstigesNachforderung = new System.Windows.Forms.TextBox();
            this.txtLagerSonstigesMindestbestellmenge = new System.Windows.Forms.TextBox();
            this.txtLagerSonstigesAbteilung = new System.Windows.Forms.TextBox();
            this.txtLagerSonstigesKundenlager = new System.Windows.Forms.TextBox();
            this.cbLagerSonstigesLoseinheit = new System.Windows.Forms.CheckBox();
            this.txtLagerSonstigesBestellintervall = new System.Windows.Forms.TextBox();
            this.btnLagerSonstigesBlattschreiberStandardeinheit = new System.Windows.Forms.Button();
            this.btnLagerSonstigesEinheitBilden = new System.Windows.Forms.Button();
            this.btnLagerSonstigesDelete = new System.Windows.Forms.Button();
            this.btnLagerSonstigesSave = new System.Windows.Forms.Button();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.cbLagerSonstigesPackstueckstueck = new System.Windows.Forms.CheckBox();
            this.cbLagerSonstigesPackeinheitfuerzahlungseingang = new System.Windows.Forms.CheckBox();
            this.cbLagerSonstigesPackstueckpadisc = new System.Windows.Forms.CheckBox();
            this.cbLagerSonstigesParentescalepraesenz = new System.Windows.Forms.CheckBox();
            this.cbLagerSonstigesShoparmel = new System.Windows.Forms.CheckBox();
            this.cbLagerSonstigesVerrechnungseinheitvvveinheitext = new System.Windows.Forms.CheckBox();
            this.cbLagerSonstigesVerpackungseinheitvvveinzelteil = new System.Windows.Forms.CheckBox();
            this.cbLagerSonstigesAnduebergroesse = new System.Windows.Forms.CheckBox();
            this.grpLagerSonstiges.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpLagerSonstiges
            // 
            this.grpLagerSonstiges.AutoSize = true;
            this.grpLagerSonstiges.Controls.Add(this.tableLayoutPanel1);
            this.grpLagerSonstiges.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpLagerSonstiges.Location = new System.Drawing.Point(0, 0);
            this.grpLagerSonstiges.Name = "grpLagerSonstiges";
            this.grpLagerSonstiges.Size = new System.Drawing.Size(487, 206);
            this.grpLagerSonstiges.TabIndex = 0;
            this.grpLagerSonstiges.TabStop = false;
            this.grpLagerSonstiges.Text = "Lager / Sonstiges";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.label9, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label2, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label6, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label5, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.label4, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.label3, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.txtLagerSonstigesPopularitaet, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtLagerSonstigesEvenTakktTime, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtLagerSonstigesNachforderung, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtLagerSonstigesMindestbestellmenge, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.txtLagerSonstigesAbteilung, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.txtLagerSonstigesKundenlager, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.cbLagerSonstigesLoseinheit, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtLagerSonstigesBestellintervall, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnLagerSonstigesBlattschreiberStandardeinheit, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnLagerSonstigesEinheitBilden, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnLagerSonstigesDelete, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.btnLagerSonstigesSave, 3, 6);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(481, 187);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.Location = new System.Drawing.Point(237, 23);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(104, 22);
            this.label9.TabIndex = 0;
            this.label9.Text = "Popularität";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(237, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 22);
            this.label2.TabIndex = 1;
            this.label2.Text = "EvenTakktTime";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Location = new System.Drawing.Point(237, 67);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(104, 22);
            this.label6.TabIndex = 2;
            this.label6.Text = "Nachford.";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Location = new System.Drawing.Point(237, 89);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(104, 22);
            this.label5.TabIndex = 3;
            this.label5.Text = "Mindestbest.";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Location = new System.Drawing.Point(237, 111);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 22);
            this.label4.TabIndex = 4;
            this.label4.Text = "Abteilung";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(237, 133);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(104, 23);
            this.label3.TabIndex = 5;
            this.label3.Text = "Kundenlager";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtLagerSonstigesPopularitaet
            // 
            this.txtLagerSonstigesPopularitaet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLagerSonstigesPopularitaet.Location = new System.Drawing.Point(347, 24);
            this.txtLagerSonstigesPopularitaet.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.txtLagerSonstigesPopularitaet.Name = "txtLagerSonstigesPopularitaet";
            this.txtLagerSonstigesPopularitaet.Size = new System.Drawing.Size(76, 20);
            this.txtLagerSonstigesPopularitaet.TabIndex = 6;
            // 
            // txtLagerSonstigesEvenTakktTime
            // 
            this.txtLagerSonstigesEvenTakktTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLagerSonstigesEvenTakktTime.Location = new System.Drawing.Point(347, 46);
            this.txtLagerSonstigesEvenTakktTime.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.txtLagerSonstigesEvenTakktTime.Name = "txtLagerSonstigesEvenTakktTime";
            this.txtLagerSonstigesEvenTakktTime.Size = new System.Drawing.Size(76, 20);
            this.txtLagerSonstigesEvenTakktTime.TabIndex = 7;
            // 
            // txtLagerSonstigesNachforderung
            // 
            this.txtLagerSonstigesNachforderung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLagerSonstigesNachforderung.Location = new System.Drawing.Point(347, 68);
            this.txtLagerSonstigesNachforderung.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.txtLagerSonstigesNachforderung.Name = "txtLagerSonstigesNachforderung";
            this.txtLagerSonstigesNachforderung.Size = new System.Drawing.Size(76, 20);
            this.txtLagerSonstigesNachforderung.TabIndex = 8;
            // 
            // txtLagerSonstigesMindestbestellmenge
            // 
            this.txtLagerSonstigesMindestbestellmenge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLagerSonstigesMindestbestellmenge.Location = new System.Drawing.Point(347, 90);
            this.txtLagerSonstigesMindestbestellmenge.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.txtLagerSonstigesMindestbestellmenge.Name = "txtLagerSonstigesMindestbestellmenge";
            this.txtLagerSonstigesMindestbestellmenge.Size = new System.Drawing.Size(76, 20);
            this.txtLagerSonstigesMindestbestellmenge.TabIndex = 9;
            // 
            // txtLagerSonstigesAbteilung
            // 
            this.txtLagerSonstigesAbteilung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLagerSonstigesAbteilung.Location = new System.Drawing.Point(347, 112);
            this.txtLagerSonstigesAbteilung.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.txtLagerSonstigesAbteilung.Name = "txtLagerSonstigesAbteilung";
            this.txtLagerSonstigesAbteilung.Size = new System.Drawing.Size(76, 20);
            this.txtLagerSonstigesAbteilung.TabIndex = 10;
            // 
            // txtLagerSonstigesKundenlager
            // 
            this.txtLagerSonstigesKundenlager.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLagerSonstigesKundenlager.Location = new System.Drawing.Point(347, 134);
            this.txtLagerSonstigesKundenlager.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.txtLagerSonstigesKundenlager.Name = "txtLagerSonstigesKundenlager";
            this.txtLagerSonstigesKundenlager.Size = new System.Drawing.Size(76, 20);
            this.txtLagerSonstigesKundenlager.TabIndex = 11;
            // 
            // cbLagerSonstigesLoseinheit
            // 
            this.cbLagerSonstigesLoseinheit.AutoSize = true;
            this.cbLagerSonstigesLoseinheit.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbLagerSonstigesLoseinheit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbLagerSonstigesLoseinheit.Location = new System.Drawing.Point(237, 3);
            this.cbLagerSonstigesLoseinheit.Name = "cbLagerSonstigesLoseinheit";
            this.cbLagerSonstigesLoseinheit.Size = new System.Drawing.Size(104, 17);
            this.cbLagerSonstigesLoseinheit.TabIndex = 12;
            this.cbLagerSonstigesLoseinheit.Text = "Bestellintervall:";
            this.cbLagerSonstigesLoseinheit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbLagerSonstigesLoseinheit.UseVisualStyleBackColor = true;
            // 
            // txtLagerSonstigesBestellintervall
            // 
            this.txtLagerSonstigesBestellintervall.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLagerSonstigesBestellintervall.Location = new System.Drawing.Point(347, 1);
            this.txtLagerSonstigesBestellintervall.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.txtLagerSonstigesBestellintervall.Name = "txtLagerSonstigesBestellintervall";
            this.txtLagerSonstigesBestellintervall.Size = new System.Drawing.Size(76, 20);
            this.txtLagerSonstigesBestellintervall.TabIndex = 13;
            // 
            // btnLagerSonstigesBlattschreiberStandardeinheit
            // 
            this.btnLagerSonstigesBlattschreiberStandardeinheit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLagerSonstigesBlattschreiberStandardeinheit.Location = new System.Drawing.Point(429, 24);
            this.btnLagerSonstigesBlattschreiberStandardeinheit.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.btnLagerSonstigesBlattschreiberStandardeinheit.Name = "btnLagerSonstigesBlattschreiberStandardeinheit";
            this.btnLagerSonstigesBlattschreiberStandardeinheit.Size = new System.Drawing.Size(49, 20);
            this.btnLagerSonstigesBlattschreiberStandardeinheit.TabIndex = 14;
            this.btnLagerSonstigesBlattschreiberStandardeinheit.Text = "교교";
            this.btnLagerSonstigesBlattschreiberStandardeinheit.UseVisualStyleBackColor = true;
            // 
            // btnLagerSonstigesEinheitBilden
            // 
            this.btnLagerSonstigesEinheitBilden.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLagerSonstigesEinheitBilden.Location = new System.Drawing.Point(429, 46);
            this.btnLagerSonstigesEinheitBilden.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.btnLagerSonstigesEinheitBilden.Name = "btnLagerSonstigesEinheitBilden";
            this.tableLayoutPanel1.SetRowSpan(this.btnLagerSonstigesEinheitBilden, 2);
            this.btnLagerSonstigesEinheitBilden.Size = new System.Drawing.Size(49, 42);
            this.btnLagerSonstigesEinheitBilden.TabIndex = 15;
            this.btnLagerSonstigesEinheitBilden.Text = "Einheit bilden";
            this.btnLagerSonstigesEinheitBilden.UseVisualStyleBackColor = true;
            // 
            // btnLagerSonstigesDelete
            // 
            this.btnLagerSonstigesDelete.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLagerSonstigesDelete.Location = new System.Drawing.Point(429, 112);
            this.btnLagerSonstigesDelete.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.btnLagerSonstigesDelete.Name = "btnLagerSonstigesDelete";
            this.btnLagerSonstigesDelete.Size = new System.Drawing.Size(49, 20);
            this.btnLagerSonstigesDelete.TabIndex = 16;
            this.btnLagerSonstigesDelete.Text = "del";
            this.btnLagerSonstigesDelete.UseVisualStyleBackColor = true;
            // 
            // btnLagerSonstigesSave
            // 
            this.btnLagerSonstigesSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLagerSonstigesSave.Location = new System.Drawing.Point(429, 134);
            this.btnLagerSonstigesSave.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.btnLagerSonstigesSave.Name = "btnLagerSonstigesSave";
            this.btnLagerSonstigesSave.Size = new System.Drawing.Size(49, 21);
            this.btnLagerSonstigesSave.TabIndex = 17;
            this.btnLagerSonstigesSave.Text = "save";
            this.btnLagerSonstigesSave.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.cbLagerSonstigesAnduebergroesse, 0, 7);
            this.tableLayoutPanel3.Controls.Add(this.cbLagerSonstigesVerpackungseinheitvvveinzelteil, 0, 6);
            this.tableLayoutPanel3.Controls.Add(this.cbLagerSonstigesVerrechnungseinheitvvveinheitext, 0, 5);
            this.tableLayoutPanel3.Controls.Add(this.cbLagerSonstigesShoparmel, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.cbLagerSonstigesParentescalepraesenz, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.cbLagerSonstigesPackstueckpadisc, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.cbLagerSonstigesPackeinheitfuerzahlungseingang, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.cbLagerSonstigesPackstueckstueck, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 8;
            this.tableLayoutPanel1.SetRowSpan(this.tableLayoutPanel3, 7);
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(228, 150);
            this.tableLayoutPanel3.TabIndex = 18;
            // 
            // cbLagerSonstigesPackstueckstueck
            // 
            this.cbLagerSonstigesPackstueckstueck.AutoSize = true;
            this.cbLagerSonstigesPackstueckstueck.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbLagerSonstigesPackstueckstueck.Location = new System.Drawing.Point(3, 1);
            this.cbLagerSonstigesPackstueckstueck.Margin = new System.Windows.Forms.Padding(3, 1, 3, 0);
            this.cbLagerSonstigesPackstueckstueck.Name = "cbLagerSonstigesPackstueckstueck";
            this.cbLagerSonstigesPackstueckstueck.Size = new System.Drawing.Size(222, 17);
            this.cbLagerSonstigesPackstueckstueck.TabIndex = 0;
            this.cbLagerSonstigesPackstueckstueck.Text = "Packstück=Stück";
            this.cbLagerSonstigesPackstueckstueck.UseVisualStyleBackColor = true;
            // 
            // cbLagerSonstigesPackeinheitfuerzahlungseingang
            // 
            this.cbLagerSonstigesPackeinheitfuerzahlungseingang.AutoSize = true;
            this.cbLagerSonstigesPackeinheitfuerzahlungseingang.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbLagerSonstigesPackeinheitfuerzahlungseingang.Location = new System.Drawing.Point(3, 19);
            this.cbLagerSonstigesPackeinheitfuerzahlungseingang.Margin = new System.Windows.Forms.Padding(3, 1, 3, 2);
            this.cbLagerSonstigesPackeinheitfuerzahlungseingang.Name = "cbLagerSonstigesPackeinheitfuerzahlungseingang";
            this.cbLagerSonstigesPackeinheitfuerzahlungseingang.Size = new System.Drawing.Size(222, 17);
            this.cbLagerSonstigesPackeinheitfuerzahlungseingang.TabIndex = 1;
            this.cbLagerSonstigesPackeinheitfuerzahlungseingang.Text = "Packeinheit=Zahlungeingang";
            this.cbLagerSonstigesPackeinheitfuerzahlungseingang.UseVisualStyleBackColor = true;
            // 
            // cbLagerSonstigesPackstueckpadisc
            // 
            this.cbLagerSonstigesPackstueckpadisc.AutoSize = true;
            this.cbLagerSonstigesPackstueckpadisc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbLagerSonstigesPackstueckpadisc.Location = new System.Drawing.Point(3, 39);
            this.cbLagerSonstigesPackstueckpadisc.Margin = new System.Windows.Forms.Padding(3, 1, 3, 0);
            this.cbLagerSonstigesPackstueckpadisc.Name = "cbLagerSonstigesPackstueckpadisc";
            this.cbLagerSonstigesPackstueckpadisc.Size = new System.Drawing.Size(222, 17);
            this.cbLagerSonstigesPackstueckpadisc.TabIndex = 2;
            this.cbLagerSonstigesPackstueckpadisc.Text = "Packstück=Track Live Table/ PA Disc";
            this.cbLagerSonstigesPackstueckpadisc.UseVisualStyleBackColor = true;
            // 
            // cbLagerSonstigesParentescalepraesenz
            // 
            this.cbLagerSonstigesParentescalepraesenz.AutoSize = true;
            this.cbLagerSonstigesParentescalepraesenz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbLagerSonstigesParentescalepraesenz.Location = new System.Drawing.Point(3, 57);
            this.cbLagerSonstigesParentescalepraesenz.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.cbLagerSonstigesParentescalepraesenz.Name = "cbLagerSonstigesParentescalepraesenz";
            this.cbLagerSonstigesParentescalepraesenz.Size = new System.Drawing.Size(222, 17);
            this.cbLagerSonstigesParentescalepraesenz.TabIndex = 3;
            this.cbLagerSonstigesParentescalepraesenz.Text = "ParentSc=Präsens";
            this.cbLagerSonstigesParentescalepraesenz.UseVisualStyleBackColor = true;
            // 
            // cbLagerSonstigesShoparmel
            // 
            this.cbLagerSonstigesShoparmel.AutoSize = true;
            this.cbLagerSonstigesShoparmel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbLagerSonstigesShoparmel.Location = new System.Drawing.Point(3, 76);
            this.cbLagerSonstigesShoparmel.Margin = new System.Windows.Forms.Padding(3, 1, 3, 0);
            this.cbLagerSonstigesShoparmel.Name = "cbLagerSonstigesShoparmel";
            this.cbLagerSonstigesShoparmel.Size = new System.Drawing.Size(222, 17);
            this.cbLagerSonstigesShoparmel.TabIndex = 4;
            this.cbLagerSonstigesShoparmel.Text = "Shop= arme Staaten (LvS-Plugin, nur in Czechis 0-SC-Schild, Schirm, Posterrohr";
            this.cbLagerSonstigesShoparmel.UseVisualStyleBackColor = true;
            // 
            // cbLagerSonstigesVerrechnungseinheitvvveinheitext
            // 
            this.cbLagerSonstigesVerrechnungseinheitvvveinheitext.AutoSize = true;
            this.cbLagerSonstigesVerrechnungseinheitvvveinheitext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbLagerSonstigesVerrechnungseinheitvvveinheitext.Location = new System.Drawing.Point(3, 94);
            this.cbLagerSonstigesVerrechnungseinheitvvveinheitext.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.cbLagerSonstigesVerrechnungseinheitvvveinheitext.Name = "cbLagerSonstigesVerrechnungseinheitvvveinheitext";
            this.cbLagerSonstigesVerrechnungseinheitvvveinheitext.Size = new System.Drawing.Size(222, 17);
            this.cbLagerSonstigesVerrechnungseinheitvvveinheitext.TabIndex = 5;
            this.cbLagerSonstigesVerrechnungseinheitvvveinheitext.Text = "Verrechnungseinheit=VVVeinheit (ext)";
            this.cbLagerSonstigesVerrechnungseinheitvvveinheitext.UseVisualStyleBackColor = true;
            // 
            // cbLagerSonstigesVerpackungseinheitvvveinzelteil
            // 
            this.cbLagerSonstigesVerpackungseinheitvvveinzelteil.AutoSize = true;
            this.cbLagerSonstigesVerpackungseinheitvvveinzelteil.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbLagerSonstigesVerpackungseinheitvvveinzelteil.Location = new System.Drawing.Point(3, 113);
            this.cbLagerSonstigesVerpackungseinheitvvveinzelteil.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.cbLagerSonstigesVerpackungseinheitvvveinzelteil.Name = "cbLagerSonstigesVerpackungseinheitvvveinzelteil";
            this.cbLagerSonstigesVerpackungseinheitvvveinzelteil.Size = new System.Drawing.Size(222, 17);
            this.cbLagerSonstigesVerpackungseinheitvvveinzelteil.TabIndex = 6;
            this.cbLagerSonstigesVerpackungseinheitvvveinzelteil.Text = "VPE=VVVEin=Einzelteil";
            this.cbLagerSonstigesVerpackungseinheitvvveinzelteil.UseVisualStyleBackColor = true;
            // 
            // cbLagerSonstigesAnduebergroesse
            // 
            this.cbLagerSonstigesAnduebergroesse.AutoSize = true;
            this.cbLagerSonstigesAnduebergroesse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbLagerSonstigesAnduebergroesse.Location = new System.Drawing.Point(3, 132);
            this.cbLagerSonstigesAnduebergroesse.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.cbLagerSonstigesAnduebergroesse.Name = "cbLagerSonstigesAnduebergroesse";
            this.cbLagerSonstigesAnduebergroesse.Size = new System.Drawing.Size(222, 17);
            this.cbLagerSonstigesAnduebergroesse.TabIndex = 7;
            this.cbLagerSonstigesAnduebergroesse.Text = "Artikel ist für Analog&Übergröße";
            this.cbLagerSonstigesAnduebergroesse.UseMnemonic = false;
            this.cbLagerSonstigesAnduebergroesse.UseVisualStyleBackColor = true;
            // 
            // ArtikelLagerSonstigesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpLagerSonstiges);
            this.Name = "ArtikelLagerSonstigesControl";
            this.Size = new System.Drawing.Size(487, 206);
            this.grpLagerSonstiges.ResumeLayout(false);
            this.grpLagerSonstiges.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private System.Windows.Forms.GroupBox grpLagerSonstiges;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtLagerSonstigesPopularitaet;
        private System.Windows.Forms.TextBox txtLagerSonstigesEvenTakktTime;
        private System.Windows.Forms.TextBox txtLagerSonstigesNachforderung;
        private System.Windows.Forms.TextBox txtLagerSonstigesMindestbestellmenge;
        private System.Windows.Forms.TextBox txtLagerSonstigesAbteilung;
        private System.Windows.Forms.TextBox txtLagerSonstigesKundenlager;
        private System.Windows.Forms.CheckBox cbLagerSonstigesLoseinheit;
        private System.Windows.Forms.TextBox txtLagerSonstigesBestellintervall;
        private System.Windows.Forms.Button btnLagerSonstigesBlattschreiberStandardeinheit;
        private System.Windows.Forms.Button btnLagerSonstigesEinheitBilden;
        private System.Windows.Forms.Button btnLagerSonstigesDelete;
        private System.Windows.Forms.Button btnLagerSonstigesSave;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.CheckBox cbLagerSonstigesPackstueckstueck;
        private System.Windows.Forms.CheckBox cbLagerSonstigesPackeinheitfuerzahlungseingang;
        private System.Windows.Forms.CheckBox cbLagerSonstigesPackstueckpadisc;
        private System.Windows.Forms.CheckBox cbLagerSonstigesParentescalepraesenz;
        private System.Windows.Forms.CheckBox cbLagerSonstigesShoparmel;
        private System.Windows.Forms.CheckBox cbLagerSonstigesVerrechnungseinheitvvveinheitext;
        private System.Windows.Forms.CheckBox cbLagerSonstigesVerpackungseinheitvvveinzelteil;
        private System.Windows.Forms.CheckBox cbLagerSonstigesAnduebergroesse;
    }
}
#pragma warning restore 1591
