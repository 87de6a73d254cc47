namespace melveFen.Forms.Statistik
{
partial class StatistikverwaltungForm
{
    void InitializeComponentPart3()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatistikverwaltungForm));
        this.tcEinkauf.TextSelectedColor = System.Drawing.Color.Black;
        // 
        // tpEinkaufLieferanten
        // 
        this.tpEinkaufLieferanten.Controls.Add(this.gbEinkaufLieferanten);
        this.tpEinkaufLieferanten.Location = new System.Drawing.Point(4, 22);
        this.tpEinkaufLieferanten.Name = "tpEinkaufLieferanten";
        this.tpEinkaufLieferanten.Size = new System.Drawing.Size(410, 368);
        this.tpEinkaufLieferanten.TabIndex = 6;
        this.tpEinkaufLieferanten.Text = "Lieferanten";
        this.tpEinkaufLieferanten.UseVisualStyleBackColor = true;
        // 
        // gbEinkaufLieferanten
        // 
        this.gbEinkaufLieferanten.Controls.Add(this.clbEinkaufLieferanten);
        this.gbEinkaufLieferanten.Controls.Add(this.lblEinkaufLieferantenAuswahl);
        this.gbEinkaufLieferanten.Controls.Add(this.rbEinkaufLieferantenAuswahlAusschliessen);
        this.gbEinkaufLieferanten.Controls.Add(this.rbEinkaufLieferantenNurAuswahl);
        this.gbEinkaufLieferanten.Controls.Add(this.rbEinkaufLieferantenAlle);
        this.gbEinkaufLieferanten.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gbEinkaufLieferanten.Location = new System.Drawing.Point(0, 0);
        this.gbEinkaufLieferanten.Name = "gbEinkaufLieferanten";
        this.gbEinkaufLieferanten.Size = new System.Drawing.Size(410, 368);
        this.gbEinkaufLieferanten.TabIndex = 6;
        this.gbEinkaufLieferanten.TabStop = false;
        this.gbEinkaufLieferanten.Text = "Lieferanten";
        // 
        // clbEinkaufLieferanten
        // 
        this.clbEinkaufLieferanten.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.clbEinkaufLieferanten.CheckOnClick = true;
        this.clbEinkaufLieferanten.Enabled = false;
        this.clbEinkaufLieferanten.FormattingEnabled = true;
        this.clbEinkaufLieferanten.Location = new System.Drawing.Point(9, 112);
        this.clbEinkaufLieferanten.Name = "clbEinkaufLieferanten";
        this.clbEinkaufLieferanten.Size = new System.Drawing.Size(386, 214);
        this.clbEinkaufLieferanten.TabIndex = 5;
        this.clbEinkaufLieferanten.EnabledChanged += new System.EventHandler(this.clbEinkaufLieferanten_EnabledChanged);
        // 
        // lblEinkaufLieferantenAuswahl
        // 
        this.lblEinkaufLieferantenAuswahl.AutoSize = true;
        this.lblEinkaufLieferantenAuswahl.Location = new System.Drawing.Point(6, 96);
        this.lblEinkaufLieferantenAuswahl.Name = "lblEinkaufLieferantenAuswahl";
        this.lblEinkaufLieferantenAuswahl.Size = new System.Drawing.Size(50, 13);
        this.lblEinkaufLieferantenAuswahl.TabIndex = 4;
        this.lblEinkaufLieferantenAuswahl.Text = "Auswahl:";
        // 
        // rbEinkaufLieferantenAuswahlAusschliessen
        // 
        this.rbEinkaufLieferantenAuswahlAusschliessen.AutoSize = true;
        this.rbEinkaufLieferantenAuswahlAusschliessen.Location = new System.Drawing.Point(6, 65);
        this.rbEinkaufLieferantenAuswahlAusschliessen.Name = "rbEinkaufLieferantenAuswahlAusschliessen";
        this.rbEinkaufLieferantenAuswahlAusschliessen.Size = new System.Drawing.Size(270, 17);
        this.rbEinkaufLieferantenAuswahlAusschliessen.TabIndex = 3;
        this.rbEinkaufLieferantenAuswahlAusschliessen.Text = "Die ausgewählten Lieferanten nicht berücksichtigen";
        this.rbEinkaufLieferantenAuswahlAusschliessen.UseVisualStyleBackColor = true;
        this.rbEinkaufLieferantenAuswahlAusschliessen.CheckedChanged += new System.EventHandler(this.rbEinkaufLieferantenAuswahlAusschliessen_CheckedChanged);
        // 
        // rbEinkaufLieferantenNurAuswahl
        // 
        this.rbEinkaufLieferantenNurAuswahl.AutoSize = true;
        this.rbEinkaufLieferantenNurAuswahl.Location = new System.Drawing.Point(6, 42);
        this.rbEinkaufLieferantenNurAuswahl.Name = "rbEinkaufLieferantenNurAuswahl";
        this.rbEinkaufLieferantenNurAuswahl.Size = new System.Drawing.Size(239, 17);
        this.rbEinkaufLieferantenNurAuswahl.TabIndex = 2;
        this.rbEinkaufLieferantenNurAuswahl.Text = "Nur ausgewählte Lieferanten berücksichtigen";
        this.rbEinkaufLieferantenNurAuswahl.UseVisualStyleBackColor = true;
        this.rbEinkaufLieferantenNurAuswahl.CheckedChanged += new System.EventHandler(this.rbEinkaufLieferantenNurAuswahl_CheckedChanged);
        // 
        // rbEinkaufLieferantenAlle
        // 
        this.rbEinkaufLieferantenAlle.AutoSize = true;
        this.rbEinkaufLieferantenAlle.Checked = true;
        this.rbEinkaufLieferantenAlle.Location = new System.Drawing.Point(6, 19);
        this.rbEinkaufLieferantenAlle.Name = "rbEinkaufLieferantenAlle";
        this.rbEinkaufLieferantenAlle.Size = new System.Drawing.Size(176, 17);
        this.rbEinkaufLieferantenAlle.TabIndex = 1;
        this.rbEinkaufLieferantenAlle.TabStop = true;
        this.rbEinkaufLieferantenAlle.Text = "Alle Lieferanten berücksichtigen";
        this.rbEinkaufLieferantenAlle.UseVisualStyleBackColor = true;
        this.rbEinkaufLieferantenAlle.CheckedChanged += new System.EventHandler(this.rbEinkaufLieferantenAlle_CheckedChanged);
        // 
        // tpEinkaufLaeger
        // 
        this.tpEinkaufLaeger.AutoScroll = true;
        this.tpEinkaufLaeger.Controls.Add(this.gbEinkaufLaeger);
        this.tpEinkaufLaeger.Location = new System.Drawing.Point(4, 22);
        this.tpEinkaufLaeger.Name = "tpEinkaufLaeger";
        this.tpEinkaufLaeger.Size = new System.Drawing.Size(410, 368);
        this.tpEinkaufLaeger.TabIndex = 1;
        this.tpEinkaufLaeger.Text = "Läger";
        this.tpEinkaufLaeger.UseVisualStyleBackColor = true;
        // 
        // gbEinkaufLaeger
        // 
        this.gbEinkaufLaeger.Controls.Add(this.clbEinkaufLaeger);
        this.gbEinkaufLaeger.Controls.Add(this.lblEinkaufLaegerAuswahl);
        this.gbEinkaufLaeger.Controls.Add(this.rbEinkaufLaegerAuswahlAusschließen);
        this.gbEinkaufLaeger.Controls.Add(this.rbEinkaufLaegerNurAuswahl);
        this.gbEinkaufLaeger.Controls.Add(this.rbEinkaufLaegerAlle);
        this.gbEinkaufLaeger.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gbEinkaufLaeger.Location = new System.Drawing.Point(0, 0);
        this.gbEinkaufLaeger.Name = "gbEinkaufLaeger";
        this.gbEinkaufLaeger.Size = new System.Drawing.Size(410, 368);
        this.gbEinkaufLaeger.TabIndex = 5;
        this.gbEinkaufLaeger.TabStop = false;
        this.gbEinkaufLaeger.Text = "Läger";
        // 
        // clbEinkaufLaeger
        // 
        this.clbEinkaufLaeger.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.clbEinkaufLaeger.CheckOnClick = true;
        this.clbEinkaufLaeger.Enabled = false;
        this.clbEinkaufLaeger.FormattingEnabled = true;
        this.clbEinkaufLaeger.Location = new System.Drawing.Point(9, 112);
        this.clbEinkaufLaeger.Name = "clbEinkaufLaeger";
        this.clbEinkaufLaeger.Size = new System.Drawing.Size(386, 214);
        this.clbEinkaufLaeger.TabIndex = 5;
        this.clbEinkaufLaeger.EnabledChanged += new System.EventHandler(this.clbEinkaufLaeger_EnabledChanged);
        // 
        // lblEinkaufLaegerAuswahl
        // 
        this.lblEinkaufLaegerAuswahl.AutoSize = true;
        this.lblEinkaufLaegerAuswahl.Location = new System.Drawing.Point(6, 96);
        this.lblEinkaufLaegerAuswahl.Name = "lblEinkaufLaegerAuswahl";
        this.lblEinkaufLaegerAuswahl.Size = new System.Drawing.Size(50, 13);
        this.lblEinkaufLaegerAuswahl.TabIndex = 4;
        this.lblEinkaufLaegerAuswahl.Text = "Auswahl:";
        // 
        // rbEinkaufLaegerAuswahlAusschließen
        // 
        this.rbEinkaufLaegerAuswahlAusschließen.AutoSize = true;
        this.rbEinkaufLaegerAuswahlAusschließen.Location = new System.Drawing.Point(6, 65);
        this.rbEinkaufLaegerAuswahlAusschließen.Name = "rbEinkaufLaegerAuswahlAusschließen";
        this.rbEinkaufLaegerAuswahlAusschließen.Size = new System.Drawing.Size(244, 17);
        this.rbEinkaufLaegerAuswahlAusschließen.TabIndex = 3;
        this.rbEinkaufLaegerAuswahlAusschließen.Text = "Die ausgewählten Läger nicht berücksichtigen";
        this.rbEinkaufLaegerAuswahlAusschließen.UseVisualStyleBackColor = true;
        this.rbEinkaufLaegerAuswahlAusschließen.CheckedChanged += new System.EventHandler(this.rbEinkaufLaegerAuswahlAusschließen_CheckedChanged);
        // 
        // rbEinkaufLaegerNurAuswahl
        // 
        this.rbEinkaufLaegerNurAuswahl.AutoSize = true;
        this.rbEinkaufLaegerNurAuswahl.Location = new System.Drawing.Point(6, 42);
        this.rbEinkaufLaegerNurAuswahl.Name = "rbEinkaufLaegerNurAuswahl";
        this.rbEinkaufLaegerNurAuswahl.Size = new System.Drawing.Size(213, 17);
        this.rbEinkaufLaegerNurAuswahl.TabIndex = 2;
        this.rbEinkaufLaegerNurAuswahl.Text = "Nur ausgewählte Läger berücksichtigen";
        this.rbEinkaufLaegerNurAuswahl.UseVisualStyleBackColor = true;
        this.rbEinkaufLaegerNurAuswahl.CheckedChanged += new System.EventHandler(this.rbEinkaufLaegerNurAuswahl_CheckedChanged);
        // 
        // rbEinkaufLaegerAlle
        // 
        this.rbEinkaufLaegerAlle.AutoSize = true;
        this.rbEinkaufLaegerAlle.Checked = true;
        this.rbEinkaufLaegerAlle.Location = new System.Drawing.Point(6, 19);
        this.rbEinkaufLaegerAlle.Name = "rbEinkaufLaegerAlle";
        this.rbEinkaufLaegerAlle.Size = new System.Drawing.Size(150, 17);
        this.rbEinkaufLaegerAlle.TabIndex = 1;
        this.rbEinkaufLaegerAlle.TabStop = true;
        this.rbEinkaufLaegerAlle.Text = "Alle Läger berücksichtigen";
        this.rbEinkaufLaegerAlle.UseVisualStyleBackColor = true;
        this.rbEinkaufLaegerAlle.CheckedChanged += new System.EventHandler(this.rbEinkaufLaegerAlle_CheckedChanged);
        // 
        // tpEinkaufFirmen
        // 
        this.tpEinkaufFirmen.AutoScroll = true;
        this.tpEinkaufFirmen.Controls.Add(this.gbEinkaufFirmen);
        this.tpEinkaufFirmen.Location = new System.Drawing.Point(4, 22);
        this.tpEinkaufFirmen.Name = "tpEinkaufFirmen";
        this.tpEinkaufFirmen.Size = new System.Drawing.Size(410, 368);
        this.tpEinkaufFirmen.TabIndex = 2;
        this.tpEinkaufFirmen.Text = "Firmen";
        this.tpEinkaufFirmen.UseVisualStyleBackColor = true;
        // 
        // gbEinkaufFirmen
        // 
        this.gbEinkaufFirmen.Controls.Add(this.clbEinkaufFirmen);
        this.gbEinkaufFirmen.Controls.Add(this.lblEinkaufFirmenAuswahl);
        this.gbEinkaufFirmen.Controls.Add(this.rbEinkaufFirmenAuswahlAusschließen);
        this.gbEinkaufFirmen.Controls.Add(this.rbEinkaufFirmenNurAuswahl);
        this.gbEinkaufFirmen.Controls.Add(this.rbEinkaufFirmenAlle);
        this.gbEinkaufFirmen.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gbEinkaufFirmen.Location = new System.Drawing.Point(0, 0);
        this.gbEinkaufFirmen.Name = "gbEinkaufFirmen";
        this.gbEinkaufFirmen.Size = new System.Drawing.Size(410, 368);
        this.gbEinkaufFirmen.TabIndex = 6;
        this.gbEinkaufFirmen.TabStop = false;
        this.gbEinkaufFirmen.Text = "Firmen";
        // 
        // clbEinkaufFirmen
        // 
        this.clbEinkaufFirmen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.clbEinkaufFirmen.CheckOnClick = true;
        this.clbEinkaufFirmen.Enabled = false;
        this.clbEinkaufFirmen.FormattingEnabled = true;
        this.clbEinkaufFirmen.Location = new System.Drawing.Point(9, 112);
        this.clbEinkaufFirmen.Name = "clbEinkaufFirmen";
        this.clbEinkaufFirmen.Size = new System.Drawing.Size(386, 214);
        this.clbEinkaufFirmen.TabIndex = 5;
        this.clbEinkaufFirmen.EnabledChanged += new System.EventHandler(this.clbEinkaufFirmen_EnabledChanged);
        // 
        // lblEinkaufFirmenAuswahl
        // 
        this.lblEinkaufFirmenAuswahl.AutoSize = true;
        this.lblEinkaufFirmenAuswahl.Location = new System.Drawing.Point(6, 96);
        this.lblEinkaufFirmenAuswahl.Name = "lblEinkaufFirmenAuswahl";
        this.lblEinkaufFirmenAuswahl.Size = new System.Drawing.Size(50, 13);
        this.lblEinkaufFirmenAuswahl.TabIndex = 4;
        this.lblEinkaufFirmenAuswahl.Text = "Auswahl:";
        // 
        // rbEinkaufFirmenAuswahlAusschließen
        // 
        this.rbEinkaufFirmenAuswahlAusschließen.AutoSize = true;
        this.rbEinkaufFirmenAuswahlAusschließen.Location = new System.Drawing.Point(6, 65);
        this.rbEinkaufFirmenAuswahlAusschließen.Name = "rbEinkaufFirmenAuswahlAusschließen";
        this.rbEinkaufFirmenAuswahlAusschließen.Size = new System.Drawing.Size(248, 17);
        this.rbEinkaufFirmenAuswahlAusschließen.TabIndex = 3;
        this.rbEinkaufFirmenAuswahlAusschließen.Text = "Die ausgewählten Firmen nicht berücksichtigen";
        this.rbEinkaufFirmenAuswahlAusschließen.UseVisualStyleBackColor = true;
        this.rbEinkaufFirmenAuswahlAusschließen.CheckedChanged += new System.EventHandler(this.rbEinkaufFirmenAuswahlAusschließen_CheckedChanged);
        // 
        // rbEinkaufFirmenNurAuswahl
        // 
        this.rbEinkaufFirmenNurAuswahl.AutoSize = true;
        this.rbEinkaufFirmenNurAuswahl.Location = new System.Drawing.Point(6, 42);
        this.rbEinkaufFirmenNurAuswahl.Name = "rbEinkaufFirmenNurAuswahl";
        this.rbEinkaufFirmenNurAuswahl.Size = new System.Drawing.Size(217, 17);
        this.rbEinkaufFirmenNurAuswahl.TabIndex = 2;
        this.rbEinkaufFirmenNurAuswahl.Text = "Nur ausgewählte Firmen berücksichtigen";
        this.rbEinkaufFirmenNurAuswahl.UseVisualStyleBackColor = true;
        this.rbEinkaufFirmenNurAuswahl.CheckedChanged += new System.EventHandler(this.rbEinkaufFirmenNurAuswahl_CheckedChanged);
        // 
        // rbEinkaufFirmenAlle
        // 
        this.rbEinkaufFirmenAlle.AutoSize = true;
        this.rbEinkaufFirmenAlle.Checked = true;
        this.rbEinkaufFirmenAlle.Location = new System.Drawing.Point(6, 19);
        this.rbEinkaufFirmenAlle.Name = "rbEinkaufFirmenAlle";
        this.rbEinkaufFirmenAlle.Size = new System.Drawing.Size(154, 17);
        this.rbEinkaufFirmenAlle.TabIndex = 1;
        this.rbEinkaufFirmenAlle.TabStop = true;
        this.rbEinkaufFirmenAlle.Text = "Alle Firmen berücksichtigen";
        this.rbEinkaufFirmenAlle.UseVisualStyleBackColor = true;
        this.rbEinkaufFirmenAlle.CheckedChanged += new System.EventHandler(this.rbEinkaufFirmenAlle_CheckedChanged);
        // 
        // tpEinkaufStatusse
        // 
        this.tpEinkaufStatusse.AutoScroll = true;
        this.tpEinkaufStatusse.Controls.Add(this.gbEinkaufStatus);
        this.tpEinkaufStatusse.Location = new System.Drawing.Point(4, 22);
        this.tpEinkaufStatusse.Name = "tpEinkaufStatusse";
        this.tpEinkaufStatusse.Size = new System.Drawing.Size(410, 368);
        this.tpEinkaufStatusse.TabIndex = 5;
        this.tpEinkaufStatusse.Text = "Status";
        this.tpEinkaufStatusse.UseVisualStyleBackColor = true;
        // 
        // gbEinkaufStatus
        // 
        this.gbEinkaufStatus.Controls.Add(this.clbEinkaufStatus);
        this.gbEinkaufStatus.Controls.Add(this.lblEinkaufStatusAuswahl);
        this.gbEinkaufStatus.Controls.Add(this.rbEinkaufStatusAuswahlAusschließen);
        this.gbEinkaufStatus.Controls.Add(this.rbEinkaufStatusNurAuswahl);
        this.gbEinkaufStatus.Controls.Add(this.rbEinkaufStatusAlle);
        this.gbEinkaufStatus.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gbEinkaufStatus.Location = new System.Drawing.Point(0, 0);
        this.gbEinkaufStatus.Name = "gbEinkaufStatus";
        this.gbEinkaufStatus.Size = new System.Drawing.Size(410, 368);
        this.gbEinkaufStatus.TabIndex = 7;
        this.gbEinkaufStatus.TabStop = false;
        this.gbEinkaufStatus.Text = "Status";
        // 
        // clbEinkaufStatus
        // 
        this.clbEinkaufStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.clbEinkaufStatus.CheckOnClick = true;
        this.clbEinkaufStatus.Enabled = false;
        this.clbEinkaufStatus.FormattingEnabled = true;
        this.clbEinkaufStatus.Location = new System.Drawing.Point(9, 112);
        this.clbEinkaufStatus.Name = "clbEinkaufStatus";
        this.clbEinkaufStatus.Size = new System.Drawing.Size(386, 214);
        this.clbEinkaufStatus.TabIndex = 5;
        this.clbEinkaufStatus.EnabledChanged += new System.EventHandler(this.clbEinkaufStatus_EnabledChanged);
        // 
        // lblEinkaufStatusAuswahl
        // 
        this.lblEinkaufStatusAuswahl.AutoSize = true;
        this.lblEinkaufStatusAuswahl.Location = new System.Drawing.Point(6, 96);
        this.lblEinkaufStatusAuswahl.Name = "lblEinkaufStatusAuswahl";
        this.lblEinkaufStatusAuswahl.Size = new System.Drawing.Size(50, 13);
        this.lblEinkaufStatusAuswahl.TabIndex = 4;
        this.lblEinkaufStatusAuswahl.Text = "Auswahl:";
        // 
        // rbEinkaufStatusAuswahlAusschließen
        // 
        this.rbEinkaufStatusAuswahlAusschließen.AutoSize = true;
        this.rbEinkaufStatusAuswahlAusschließen.Location = new System.Drawing.Point(6, 65);
        this.rbEinkaufStatusAuswahlAusschließen.Name = "rbEinkaufStatusAuswahlAusschließen";
        this.rbEinkaufStatusAuswahlAusschließen.Size = new System.Drawing.Size(260, 17);
        this.rbEinkaufStatusAuswahlAusschließen.TabIndex = 3;
        this.rbEinkaufStatusAuswahlAusschließen.Text = "Jeden ausgewählten Status nicht berücksichtigen";
        this.rbEinkaufStatusAuswahlAusschließen.UseVisualStyleBackColor = true;
        this.rbEinkaufStatusAuswahlAusschließen.CheckedChanged += new System.EventHandler(this.rbEinkaufStatusAuswahlAusschließen_CheckedChanged);
        // 
        // rbEinkaufStatusNurAuswahl
        // 
        this.rbEinkaufStatusNurAuswahl.AutoSize = true;
        this.rbEinkaufStatusNurAuswahl.Location = new System.Drawing.Point(6, 42);
        this.rbEinkaufStatusNurAuswahl.Name = "rbEinkaufStatusNurAuswahl";
        this.rbEinkaufStatusNurAuswahl.Size = new System.Drawing.Size(251, 17);
        this.rbEinkaufStatusNurAuswahl.TabIndex = 2;
        this.rbEinkaufStatusNurAuswahl.Text = "Nur jeden ausgewählten Status berücksichtigen";
        this.rbEinkaufStatusNurAuswahl.UseVisualStyleBackColor = true;
        this.rbEinkaufStatusNurAuswahl.CheckedChanged += new System.EventHandler(this.rbEinkaufStatusNurAuswahl_CheckedChanged);
        // 
        // rbEinkaufStatusAlle
        // 
        this.rbEinkaufStatusAlle.AutoSize = true;
        this.rbEinkaufStatusAlle.Checked = true;
        this.rbEinkaufStatusAlle.Location = new System.Drawing.Point(6, 19);
        this.rbEinkaufStatusAlle.Name = "rbEinkaufStatusAlle";
        this.rbEinkaufStatusAlle.Size = new System.Drawing.Size(165, 17);
        this.rbEinkaufStatusAlle.TabIndex = 1;
        this.rbEinkaufStatusAlle.TabStop = true;
        this.rbEinkaufStatusAlle.Text = "Jeden Status berücksichtigen";
        this.rbEinkaufStatusAlle.UseVisualStyleBackColor = true;
        this.rbEinkaufStatusAlle.CheckedChanged += new System.EventHandler(this.rbEinkaufStatusAlle_CheckedChanged);
        // 
        // tpEinkaufSprachen
        // 
        this.tpEinkaufSprachen.AutoScroll = true;
        this.tpEinkaufSprachen.Controls.Add(this.gbEinkaufSprachen);
        this.tpEinkaufSprachen.Location = new System.Drawing.Point(4, 22);
        this.tpEinkaufSprachen.Name = "tpEinkaufSprachen";
        this.tpEinkaufSprachen.Size = new System.Drawing.Size(410, 368);
        this.tpEinkaufSprachen.TabIndex = 4;
        this.tpEinkaufSprachen.Text = "Sprachen";
        this.tpEinkaufSprachen.UseVisualStyleBackColor = true;
        // 
        // gbEinkaufSprachen
        // 
        this.gbEinkaufSprachen.Controls.Add(this.clbEinkaufSprachen);
        this.gbEinkaufSprachen.Controls.Add(this.lblEinkaufSprachenAuswahl);
        this.gbEinkaufSprachen.Controls.Add(this.rbEinkaufSprachenAuswahlAusschließen);
        this.gbEinkaufSprachen.Controls.Add(this.rbEinkaufSprachenNurAuswahl);
        this.gbEinkaufSprachen.Controls.Add(this.rbEinkaufSprachenAlle);
        this.gbEinkaufSprachen.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gbEinkaufSprachen.Location = new System.Drawing.Point(0, 0);
        this.gbEinkaufSprachen.Name = "gbEinkaufSprachen";
        this.gbEinkaufSprachen.Size = new System.Drawing.Size(410, 368);
        this.gbEinkaufSprachen.TabIndex = 7;
        this.gbEinkaufSprachen.TabStop = false;
        this.gbEinkaufSprachen.Text = "Sprachen";
        // 
        // clbEinkaufSprachen
        // 
        this.clbEinkaufSprachen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.clbEinkaufSprachen.CheckOnClick = true;
        this.clbEinkaufSprachen.Enabled = false;
        this.clbEinkaufSprachen.FormattingEnabled = true;
        this.clbEinkaufSprachen.Location = new System.Drawing.Point(9, 112);
        this.clbEinkaufSprachen.Name = "clbEinkaufSprachen";
        this.clbEinkaufSprachen.Size = new System.Drawing.Size(386, 214);
        this.clbEinkaufSprachen.TabIndex = 5;
        this.clbEinkaufSprachen.EnabledChanged += new System.EventHandler(this.clbEinkaufSprachen_EnabledChanged);
        // 
        // lblEinkaufSprachenAuswahl
        // 
        this.lblEinkaufSprachenAuswahl.AutoSize = true;
        this.lblEinkaufSprachenAuswahl.Location = new System.Drawing.Point(6, 96);
        this.lblEinkaufSprachenAuswahl.Name = "lblEinkaufSprachenAuswahl";
        this.lblEinkaufSprachenAuswahl.Size = new System.Drawing.Size(50, 13);
        this.lblEinkaufSprachenAuswahl.TabIndex = 4;
        this.lblEinkaufSprachenAuswahl.Text = "Auswahl:";
        // 
        // rbEinkaufSprachenAuswahlAusschließen
        // 
        this.rbEinkaufSprachenAuswahlAusschließen.AutoSize = true;
        this.rbEinkaufSprachenAuswahlAusschließen.Location = new System.Drawing.Point(6, 65);
        this.rbEinkaufSprachenAuswahlAusschließen.Name = "rbEinkaufSprachenAuswahlAusschließen";
        this.rbEinkaufSprachenAuswahlAusschließen.Size = new System.Drawing.Size(263, 17);
        this.rbEinkaufSprachenAuswahlAusschließen.TabIndex = 3;
        this.rbEinkaufSprachenAuswahlAusschließen.Text = "Die ausgewählten Sprachen nicht berücksichtigen";
        this.rbEinkaufSprachenAuswahlAusschließen.UseVisualStyleBackColor = true;
        this.rbEinkaufSprachenAuswahlAusschließen.CheckedChanged += new System.EventHandler(this.rbEinkaufSprachenAuswahlAusschließen_CheckedChanged);
        // 
        // rbEinkaufSprachenNurAuswahl
        // 
        this.rbEinkaufSprachenNurAuswahl.AutoSize = true;
        this.rbEinkaufSprachenNurAuswahl.Location = new System.Drawing.Point(6, 42);
        this.rbEinkaufSprachenNurAuswahl.Name = "rbEinkaufSprachenNurAuswahl";
        this.rbEinkaufSprachenNurAuswahl.Size = new System.Drawing.Size(232, 17);
        this.rbEinkaufSprachenNurAuswahl.TabIndex = 2;
        this.rbEinkaufSprachenNurAuswahl.Text = "Nur ausgewählte Sprachen berücksichtigen";
        this.rbEinkaufSprachenNurAuswahl.UseVisualStyleBackColor = true;
        this.rbEinkaufSprachenNurAuswahl.CheckedChanged += new System.EventHandler(this.rbEinkaufSprachenNurAuswahl_CheckedChanged);
        // 
        // rbEinkaufSprachenAlle
        // 
        this.rbEinkaufSprachenAlle.AutoSize = true;
        this.rbEinkaufSprachenAlle.Checked = true;
        this.rbEinkaufSprachenAlle.Location = new System.Drawing.Point(6, 19);
        this.rbEinkaufSprachenAlle.Name = "rbEinkaufSprachenAlle";
        this.rbEinkaufSprachenAlle.Size = new System.Drawing.Size(169, 17);
        this.rbEinkaufSprachenAlle.TabIndex = 1;
        this.rbEinkaufSprachenAlle.TabStop = true;
        this.rbEinkaufSprachenAlle.Text = "Alle Sprachen berücksichtigen";
        this.rbEinkaufSprachenAlle.UseVisualStyleBackColor = true;
        this.rbEinkaufSprachenAlle.CheckedChanged += new System.EventHandler(this.rbEinkaufSprachenAlle_CheckedChanged);
        // 
        // tpEinkaufBenutzer
        // 
        this.tpEinkaufBenutzer.AutoScroll = true;
        this.tpEinkaufBenutzer.Controls.Add(this.gbEinkaufBenutzer);
        this.tpEinkaufBenutzer.Location = new System.Drawing.Point(4, 22);
        this.tpEinkaufBenutzer.Name = "tpEinkaufBenutzer";
        this.tpEinkaufBenutzer.Size = new System.Drawing.Size(410, 368);
        this.tpEinkaufBenutzer.TabIndex = 3;
        this.tpEinkaufBenutzer.Text = "Benutzer";
        this.tpEinkaufBenutzer.UseVisualStyleBackColor = true;
        // 
        // gbEinkaufBenutzer
        // 
        this.gbEinkaufBenutzer.Controls.Add(this.clbEinkaufBenutzer);
        this.gbEinkaufBenutzer.Controls.Add(this.lblEinkaufBenutzerAuswahl);
        this.gbEinkaufBenutzer.Controls.Add(this.rbEinkaufBenutzerAuswahlAusschließen);
        this.gbEinkaufBenutzer.Controls.Add(this.rbEinkaufBenutzerNurAuswahl);
        this.gbEinkaufBenutzer.Controls.Add(this.rbEinkaufBenutzerAlle);
        this.gbEinkaufBenutzer.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gbEinkaufBenutzer.Location = new System.Drawing.Point(0, 0);
        this.gbEinkaufBenutzer.Name = "gbEinkaufBenutzer";
        this.gbEinkaufBenutzer.Size = new System.Drawing.Size(410, 368);
        this.gbEinkaufBenutzer.TabIndex = 8;
        this.gbEinkaufBenutzer.TabStop = false;
        this.gbEinkaufBenutzer.Text = "Benutzer";
        // 
        // clbEinkaufBenutzer
        // 
        this.clbEinkaufBenutzer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.clbEinkaufBenutzer.CheckOnClick = true;
        this.clbEinkaufBenutzer.Enabled = false;
        this.clbEinkaufBenutzer.FormattingEnabled = true;
        this.clbEinkaufBenutzer.Location = new System.Drawing.Point(9, 112);
        this.clbEinkaufBenutzer.Name = "clbEinkaufBenutzer";
        this.clbEinkaufBenutzer.Size = new System.Drawing.Size(386, 214);
        this.clbEinkaufBenutzer.TabIndex = 5;
        this.clbEinkaufBenutzer.EnabledChanged += new System.EventHandler(this.clbEinkaufBenutzer_EnabledChanged);
        // 
        // lblEinkaufBenutzerAuswahl
        // 
        this.lblEinkaufBenutzerAuswahl.AutoSize = true;
        this.lblEinkaufBenutzerAuswahl.Location = new System.Drawing.Point(6, 96);
        this.lblEinkaufBenutzerAuswahl.Name = "lblEinkaufBenutzerAuswahl";
        this.lblEinkaufBenutzerAuswahl.Size = new System.Drawing.Size(50, 13);
        this.lblEinkaufBenutzerAuswahl.TabIndex = 4;
        this.lblEinkaufBenutzerAuswahl.Text = "Auswahl:";
        // 
        // rbEinkaufBenutzerAuswahlAusschließen
        // 
        this.rbEinkaufBenutzerAuswahlAusschließen.AutoSize = true;
        this.rbEinkaufBenutzerAuswahlAusschließen.Location = new System.Drawing.Point(6, 65);
        this.rbEinkaufBenutzerAuswahlAusschließen.Name = "rbEinkaufBenutzerAuswahlAusschließen";
        this.rbEinkaufBenutzerAuswahlAusschließen.Size = new System.Drawing.Size(259, 17);
        this.rbEinkaufBenutzerAuswahlAusschließen.TabIndex = 3;
        this.rbEinkaufBenutzerAuswahlAusschließen.Text = "Die ausgewählten Benutzer nicht berücksichtigen";
        this.rbEinkaufBenutzerAuswahlAusschließen.UseVisualStyleBackColor = true;
        this.rbEinkaufBenutzerAuswahlAusschließen.CheckedChanged += new System.EventHandler(this.rbEinkaufBenutzerAuswahlAusschließen_CheckedChanged);
        // 
        // rbEinkaufBenutzerNurAuswahl
        // 
        this.rbEinkaufBenutzerNurAuswahl.AutoSize = true;
        this.rbEinkaufBenutzerNurAuswahl.Location = new System.Drawing.Point(6, 42);
        this.rbEinkaufBenutzerNurAuswahl.Name = "rbEinkaufBenutzerNurAuswahl";
        this.rbEinkaufBenutzerNurAuswahl.Size = new System.Drawing.Size(228, 17);
        this.rbEinkaufBenutzerNurAuswahl.TabIndex = 2;
        this.rbEinkaufBenutzerNurAuswahl.Text = "Nur ausgewählte Benutzer berücksichtigen";
        this.rbEinkaufBenutzerNurAuswahl.UseVisualStyleBackColor = true;
        this.rbEinkaufBenutzerNurAuswahl.CheckedChanged += new System.EventHandler(this.rbEinkaufBenutzerNurAuswahl_CheckedChanged);
        // 
        // rbEinkaufBenutzerAlle
        // 
        this.rbEinkaufBenutzerAlle.AutoSize = true;
        this.rbEinkaufBenutzerAlle.Checked = true;
        this.rbEinkaufBenutzerAlle.Location = new System.Drawing.Point(6, 19);
        this.rbEinkaufBenutzerAlle.Name = "rbEinkaufBenutzerAlle";
        this.rbEinkaufBenutzerAlle.Size = new System.Drawing.Size(165, 17);
        this.rbEinkaufBenutzerAlle.TabIndex = 1;
        this.rbEinkaufBenutzerAlle.TabStop = true;
        this.rbEinkaufBenutzerAlle.Text = "Alle Benutzer berücksichtigen";
        this.rbEinkaufBenutzerAlle.UseVisualStyleBackColor = true;
        this.rbEinkaufBenutzerAlle.CheckedChanged += new System.EventHandler(this.rbEinkaufBenutzerAlle_CheckedChanged);
        // 
        // tpKunden
        // 
        this.tpKunden.Controls.Add(this.tcKunden);
        this.tpKunden.Location = new System.Drawing.Point(4, 22);
        this.tpKunden.Margin = new System.Windows.Forms.Padding(2);
        this.tpKunden.Name = "tpKunden";
        this.tpKunden.Size = new System.Drawing.Size(418, 394);
        this.tpKunden.TabIndex = 1;
        this.tpKunden.Text = "Kunden";
        this.tpKunden.UseVisualStyleBackColor = true;
        // 
        // tcKunden
        // 
        this.tcKunden.Controls.Add(this.tpKundenauswahl);
        this.tcKunden.Controls.Add(this.tpKundengruppen);
        this.tcKunden.Controls.Add(this.tpKundenkategorien);
        this.tcKunden.Controls.Add(this.tpLieferadresse);
        this.tcKunden.Controls.Add(this.tpRechnungsadresse);
        this.tcKunden.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tcKunden.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(232)))), ((int)(((byte)(246)))));
        this.tcKunden.Location = new System.Drawing.Point(0, 0);
        this.tcKunden.Name = "tcKunden";
        this.tcKunden.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(201)))), ((int)(((byte)(228)))));
        this.tcKunden.SelectedIndex = 0;
        this.tcKunden.Size = new System.Drawing.Size(418, 394);
        this.tcKunden.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
        this.tcKunden.TabIndex = 2;
        this.tcKunden.TextColor = System.Drawing.Color.Black;
        this.tcKunden.TextHoverColor = System.Drawing.Color.Black;
        this.tcKunden.TextSelectedColor = System.Drawing.Color.Black;
        // 
        // tpKundenauswahl
        // 
        this.tpKundenauswahl.AutoScroll = true;
        this.tpKundenauswahl.Controls.Add(this.gbKundenAuswahl);
        this.tpKundenauswahl.Location = new System.Drawing.Point(4, 22);
        this.tpKundenauswahl.Name = "tpKundenauswahl";
        this.tpKundenauswahl.Size = new System.Drawing.Size(410, 368);
        this.tpKundenauswahl.TabIndex = 3;
        this.tpKundenauswahl.Text = "Kundenauswahl";
        this.tpKundenauswahl.UseVisualStyleBackColor = true;
        // 
        // gbKundenAuswahl
        // 
        this.gbKundenAuswahl.Controls.Add(this.lvKundenAuswahl);
        this.gbKundenAuswahl.Controls.Add(this.btnKundenAuswahlDeleteAll);
        this.gbKundenAuswahl.Controls.Add(this.btnKundenAuswahlDelete);
        this.gbKundenAuswahl.Controls.Add(this.rbKundenAuswahlAuswahlAusschließen);
        this.gbKundenAuswahl.Controls.Add(this.rbKundenAuswahlNurAuswahl);
        this.gbKundenAuswahl.Controls.Add(this.rbKundenAuswahlAlle);
        this.gbKundenAuswahl.Controls.Add(this.btnKundenAuswahlAuswahl);
        this.gbKundenAuswahl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gbKundenAuswahl.Location = new System.Drawing.Point(0, 0);
        this.gbKundenAuswahl.Name = "gbKundenAuswahl";
        this.gbKundenAuswahl.Size = new System.Drawing.Size(410, 368);
        this.gbKundenAuswahl.TabIndex = 0;
        this.gbKundenAuswahl.TabStop = false;
        this.gbKundenAuswahl.Text = "Kundenauswahl";
        // 
        // lvKundenAuswahl
        // 
        this.lvKundenAuswahl.AllowColumnReorder = true;
        this.lvKundenAuswahl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.lvKundenAuswahl.AutoEvents = true;
        this.lvKundenAuswahl.AutoResizeLastColumn = false;
        this.lvKundenAuswahl.DataCountSummary = "";
        this.lvKundenAuswahl.DontMoveEditControl = false;
        this.lvKundenAuswahl.DontUseNotEditableRows = false;
        this.lvKundenAuswahl.EditableCellColor = System.Drawing.Color.LightPink;
        this.lvKundenAuswahl.FilterVerunden = true;
        this.lvKundenAuswahl.FullRowSelect = true;
        this.lvKundenAuswahl.GridLines = true;
        this.lvKundenAuswahl.HeaderImageWidth = 16;
        this.lvKundenAuswahl.HelpButton = null;
        this.lvKundenAuswahl.HelpURL = "http://wiki.example/";
        this.lvKundenAuswahl.HelpURLMulti = null;
        this.lvKundenAuswahl.HideSelection = false;
        this.lvKundenAuswahl.InitalCheckedStatus = true;
        this.lvKundenAuswahl.ItemHeight = 16;
        this.lvKundenAuswahl.CYLATROCheckBoxes = false;
        this.lvKundenAuswahl.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
        this.lvKundenAuswahl.cylatroObjectType = null;
        this.lvKundenAuswahl.ListViewID = 0;
        this.lvKundenAuswahl.Location = new System.Drawing.Point(6, 123);
        this.lvKundenAuswahl.Name = "lvKundenAuswahl";
        this.lvKundenAuswahl.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("lvKundenAuswahl.NotEditableRows")));
        this.lvKundenAuswahl.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("lvKundenAuswahl.OptSQL")));
        this.lvKundenAuswahl.RefreshAllowed = true;
        this.lvKundenAuswahl.SaveButton = null;
        this.lvKundenAuswahl.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.All;
        this.lvKundenAuswahl.ShowEditToolTip = false;
        this.lvKundenAuswahl.ShowEditToolTipDuration = 2000;
        this.lvKundenAuswahl.Size = new System.Drawing.Size(398, 239);
        this.lvKundenAuswahl.SQLFrame = null;
        this.lvKundenAuswahl.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("lvKundenAuswahl.SQLOverFill")));
        this.lvKundenAuswahl.SummaryControl = null;
        this.lvKundenAuswahl.TabIndex = 7;
        this.lvKundenAuswahl.ToggleWhiteAndGray = false;
        this.lvKundenAuswahl.TopConstraintForSqlMode = 0;
        this.lvKundenAuswahl.UseCompatibleStateImageBehavior = false;
        this.lvKundenAuswahl.View = System.Windows.Forms.View.Details;
        this.lvKundenAuswahl.VirtualMode = true;
        this.lvKundenAuswahl.VisibleRows = 60;
        // 
        // btnKundenAuswahlDeleteAll
        // 
        this.btnKundenAuswahlDeleteAll.BackColor = System.Drawing.SystemColors.Control;
        this.btnKundenAuswahlDeleteAll.Enabled = false;
        this.btnKundenAuswahlDeleteAll.Location = new System.Drawing.Point(198, 94);
        this.btnKundenAuswahlDeleteAll.Name = "btnKundenAuswahlDeleteAll";
        this.btnKundenAuswahlDeleteAll.Size = new System.Drawing.Size(90, 23);
        this.btnKundenAuswahlDeleteAll.TabIndex = 6;
        this.btnKundenAuswahlDeleteAll.Text = "Alle Löschen";
        this.btnKundenAuswahlDeleteAll.UseVisualStyleBackColor = true;
        this.btnKundenAuswahlDeleteAll.Click += new System.EventHandler(this.btnKundenAuswahlDeleteAll_Click);
        // 
        // btnKundenAuswahlDelete
        // 
        this.btnKundenAuswahlDelete.BackColor = System.Drawing.SystemColors.Control;
        this.btnKundenAuswahlDelete.Enabled = false;
        this.btnKundenAuswahlDelete.Location = new System.Drawing.Point(102, 94);
        this.btnKundenAuswahlDelete.Name = "btnKundenAuswahlDelete";
        this.btnKundenAuswahlDelete.Size = new System.Drawing.Size(90, 23);
        this.btnKundenAuswahlDelete.TabIndex = 5;
        this.btnKundenAuswahlDelete.Text = "Löschen";
        this.btnKundenAuswahlDelete.UseVisualStyleBackColor = true;
        this.btnKundenAuswahlDelete.Click += new System.EventHandler(this.btnKundenAuswahlDelete_Click);
        // 
        // rbKundenAuswahlAuswahlAusschließen
        // 
        this.rbKundenAuswahlAuswahlAusschließen.AutoSize = true;
        this.rbKundenAuswahlAuswahlAusschließen.Location = new System.Drawing.Point(6, 65);
        this.rbKundenAuswahlAuswahlAusschließen.Name = "rbKundenAuswahlAuswahlAusschließen";
        this.rbKundenAuswahlAuswahlAusschließen.Size = new System.Drawing.Size(254, 17);
        this.rbKundenAuswahlAuswahlAusschließen.TabIndex = 4;
        this.rbKundenAuswahlAuswahlAusschließen.TabStop = true;
        this.rbKundenAuswahlAuswahlAusschließen.Text = "Die ausgewählten Kunden nicht berücksichtigen";
        this.rbKundenAuswahlAuswahlAusschließen.UseVisualStyleBackColor = true;
        this.rbKundenAuswahlAuswahlAusschließen.CheckedChanged += new System.EventHandler(this.rbKundenAuswahlAuswahlAusschließen_CheckedChanged);
        // 
        // rbKundenAuswahlNurAuswahl
        // 
        this.rbKundenAuswahlNurAuswahl.AutoSize = true;
        this.rbKundenAuswahlNurAuswahl.Location = new System.Drawing.Point(6, 42);
        this.rbKundenAuswahlNurAuswahl.Name = "rbKundenAuswahlNurAuswahl";
        this.rbKundenAuswahlNurAuswahl.Size = new System.Drawing.Size(223, 17);
        this.rbKundenAuswahlNurAuswahl.TabIndex = 3;
        this.rbKundenAuswahlNurAuswahl.Text = "Nur ausgewählte Kunden berücksichtigen";
        this.rbKundenAuswahlNurAuswahl.UseVisualStyleBackColor = true;
        this.rbKundenAuswahlNurAuswahl.CheckedChanged += new System.EventHandler(this.rbKundenAuswahlNurAuswahl_CheckedChanged);
        // 
        // rbKundenAuswahlAlle
        // 
        this.rbKundenAuswahlAlle.AutoSize = true;
        this.rbKundenAuswahlAlle.Checked = true;
        this.rbKundenAuswahlAlle.Location = new System.Drawing.Point(7, 20);
        this.rbKundenAuswahlAlle.Name = "rbKundenAuswahlAlle";
        this.rbKundenAuswahlAlle.Size = new System.Drawing.Size(160, 17);
        this.rbKundenAuswahlAlle.TabIndex = 2;
        this.rbKundenAuswahlAlle.TabStop = true;
        this.rbKundenAuswahlAlle.Text = "Alle Kunden berücksichtigen";
        this.rbKundenAuswahlAlle.UseVisualStyleBackColor = true;
        this.rbKundenAuswahlAlle.CheckedChanged += new System.EventHandler(this.rbKundenAuswahlAlle_CheckedChanged);
        // 
        // btnKundenAuswahlAuswahl
        // 
        this.btnKundenAuswahlAuswahl.BackColor = System.Drawing.SystemColors.Control;
        this.btnKundenAuswahlAuswahl.Enabled = false;
        this.btnKundenAuswahlAuswahl.Location = new System.Drawing.Point(6, 94);
        this.btnKundenAuswahlAuswahl.Name = "btnKundenAuswahlAuswahl";
        this.btnKundenAuswahlAuswahl.Size = new System.Drawing.Size(90, 23);
        this.btnKundenAuswahlAuswahl.TabIndex = 1;
        this.btnKundenAuswahlAuswahl.Text = "Hinzufügen";
        this.btnKundenAuswahlAuswahl.UseVisualStyleBackColor = true;
        this.btnKundenAuswahlAuswahl.Click += new System.EventHandler(this.btnKundenAuswahlAuswahl_Click);
        // 
        // tpKundengruppen
        // 
        this.tpKundengruppen.Controls.Add(this.gbKundenGruppen);
        this.tpKundengruppen.Location = new System.Drawing.Point(4, 22);
        this.tpKundengruppen.Name = "tpKundengruppen";
        this.tpKundengruppen.Size = new System.Drawing.Size(410, 368);
        this.tpKundengruppen.TabIndex = 4;
        this.tpKundengruppen.Text = "Gruppen";
        this.tpKundengruppen.UseVisualStyleBackColor = true;
        // 
        // gbKundenGruppen
        // 
        this.gbKundenGruppen.Controls.Add(this.clbKundenGruppen);
        this.gbKundenGruppen.Controls.Add(this.lblKundengruppenAuswahl);
        this.gbKundenGruppen.Controls.Add(this.rbKundenGruppenAuswahlAusschließen);
        this.gbKundenGruppen.Controls.Add(this.rbKundenGruppenNurAuswahl);
        this.gbKundenGruppen.Controls.Add(this.rbKundenGruppenAlle);
        this.gbKundenGruppen.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gbKundenGruppen.Location = new System.Drawing.Point(0, 0);
        this.gbKundenGruppen.Name = "gbKundenGruppen";
        this.gbKundenGruppen.Size = new System.Drawing.Size(410, 368);
        this.gbKundenGruppen.TabIndex = 3;
        this.gbKundenGruppen.TabStop = false;
        this.gbKundenGruppen.Text = "Kundengruppen";
        // 
        // clbKundenGruppen
        // 
        this.clbKundenGruppen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.clbKundenGruppen.CheckOnClick = true;
        this.clbKundenGruppen.Enabled = false;
        this.clbKundenGruppen.FormattingEnabled = true;
        this.clbKundenGruppen.Location = new System.Drawing.Point(9, 112);
        this.clbKundenGruppen.Name = "clbKundenGruppen";
        this.clbKundenGruppen.Size = new System.Drawing.Size(390, 214);
        this.clbKundenGruppen.TabIndex = 5;
        this.clbKundenGruppen.EnabledChanged += new System.EventHandler(this.clbKundengruppen_EnabledChanged);
        // 
        // lblKundengruppenAuswahl
        // 
        this.lblKundengruppenAuswahl.AutoSize = true;
        this.lblKundengruppenAuswahl.Location = new System.Drawing.Point(6, 96);
        this.lblKundengruppenAuswahl.Name = "lblKundengruppenAuswahl";
        this.lblKundengruppenAuswahl.Size = new System.Drawing.Size(50, 13);
        this.lblKundengruppenAuswahl.TabIndex = 4;
        this.lblKundengruppenAuswahl.Text = "Auswahl:";
        // 
        // rbKundenGruppenAuswahlAusschließen
        // 
        this.rbKundenGruppenAuswahlAusschließen.AutoSize = true;
        this.rbKundenGruppenAuswahlAusschließen.Location = new System.Drawing.Point(6, 65);
        this.rbKundenGruppenAuswahlAusschließen.Name = "rbKundenGruppenAuswahlAusschließen";
        this.rbKundenGruppenAuswahlAusschließen.Size = new System.Drawing.Size(293, 17);
        this.rbKundenGruppenAuswahlAusschließen.TabIndex = 3;
        this.rbKundenGruppenAuswahlAusschließen.Text = "Die ausgewählten Kundengruppen nicht berücksichtigen";
        this.rbKundenGruppenAuswahlAusschließen.UseVisualStyleBackColor = true;
        this.rbKundenGruppenAuswahlAusschließen.CheckedChanged += new System.EventHandler(this.rbKundenGruppenAuswahlAusschließen_CheckedChanged);
        // 
        // rbKundenGruppenNurAuswahl
        // 
        this.rbKundenGruppenNurAuswahl.AutoSize = true;
        this.rbKundenGruppenNurAuswahl.Location = new System.Drawing.Point(6, 42);
        this.rbKundenGruppenNurAuswahl.Name = "rbKundenGruppenNurAuswahl";
        this.rbKundenGruppenNurAuswahl.Size = new System.Drawing.Size(262, 17);
        this.rbKundenGruppenNurAuswahl.TabIndex = 2;
        this.rbKundenGruppenNurAuswahl.Text = "Nur ausgewählte Kundengruppen berücksichtigen";
        this.rbKundenGruppenNurAuswahl.UseVisualStyleBackColor = true;
        this.rbKundenGruppenNurAuswahl.CheckedChanged += new System.EventHandler(this.rbKundenGruppenNurAuswahl_CheckedChanged);
        // 
        // rbKundenGruppenAlle
        // 
        this.rbKundenGruppenAlle.AutoSize = true;
        this.rbKundenGruppenAlle.Checked = true;
        this.rbKundenGruppenAlle.Location = new System.Drawing.Point(6, 19);
        this.rbKundenGruppenAlle.Name = "rbKundenGruppenAlle";
        this.rbKundenGruppenAlle.Size = new System.Drawing.Size(199, 17);
        this.rbKundenGruppenAlle.TabIndex = 1;
        this.rbKundenGruppenAlle.TabStop = true;
        this.rbKundenGruppenAlle.Text = "Alle Kundengruppen berücksichtigen";
        this.rbKundenGruppenAlle.UseVisualStyleBackColor = true;
        this.rbKundenGruppenAlle.CheckedChanged += new System.EventHandler(this.rbKundenGruppenAlle_CheckedChanged);
        // 
        // tpKundenkategorien
        // 
        this.tpKundenkategorien.AutoScroll = true;
        this.tpKundenkategorien.Controls.Add(this.gbKundenKategorien);
        this.tpKundenkategorien.Location = new System.Drawing.Point(4, 22);
        this.tpKundenkategorien.Name = "tpKundenkategorien";
        this.tpKundenkategorien.Size = new System.Drawing.Size(410, 368);
        this.tpKundenkategorien.TabIndex = 0;
        this.tpKundenkategorien.Text = "Kategorien";
        this.tpKundenkategorien.UseVisualStyleBackColor = true;
        // 
        // gbKundenKategorien
        // 
        this.gbKundenKategorien.Controls.Add(this.clbKundenKategorien);
        this.gbKundenKategorien.Controls.Add(this.lblKundenKategorienAuswahl);
        this.gbKundenKategorien.Controls.Add(this.rbKundenKategorienAuswahlAusschließen);
        this.gbKundenKategorien.Controls.Add(this.rbKundenKategorienNurAuswahl);
        this.gbKundenKategorien.Controls.Add(this.rbKundenKategorienAlle);
        this.gbKundenKategorien.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gbKundenKategorien.Location = new System.Drawing.Point(0, 0);
        this.gbKundenKategorien.Name = "gbKundenKategorien";
        this.gbKundenKategorien.Size = new System.Drawing.Size(410, 368);
        this.gbKundenKategorien.TabIndex = 3;
        this.gbKundenKategorien.TabStop = false;
        this.gbKundenKategorien.Text = "Kundenkategorien";
        // 
        // clbKundenKategorien
        // 
        this.clbKundenKategorien.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.clbKundenKategorien.CheckOnClick = true;
        this.clbKundenKategorien.Enabled = false;
        this.clbKundenKategorien.FormattingEnabled = true;
        this.clbKundenKategorien.Location = new System.Drawing.Point(9, 112);
        this.clbKundenKategorien.Name = "clbKundenKategorien";
        this.clbKundenKategorien.Size = new System.Drawing.Size(390, 214);
        this.clbKundenKategorien.TabIndex = 5;
        this.clbKundenKategorien.EnabledChanged += new System.EventHandler(this.clbKundenKategorien_EnabledChanged);
        // 
        // lblKundenKategorienAuswahl
        // 
        this.lblKundenKategorienAuswahl.AutoSize = true;
        this.lblKundenKategorienAuswahl.Location = new System.Drawing.Point(6, 96);
        this.lblKundenKategorienAuswahl.Name = "lblKundenKategorienAuswahl";
        this.lblKundenKategorienAuswahl.Size = new System.Drawing.Size(50, 13);
        this.lblKundenKategorienAuswahl.TabIndex = 4;
        this.lblKundenKategorienAuswahl.Text = "Auswahl:";
        // 
        // rbKundenKategorienAuswahlAusschließen
        // 
        this.rbKundenKategorienAuswahlAusschließen.AutoSize = true;
        this.rbKundenKategorienAuswahlAusschließen.Location = new System.Drawing.Point(6, 65);
        this.rbKundenKategorienAuswahlAusschließen.Name = "rbKundenKategorienAuswahlAusschließen";
        this.rbKundenKategorienAuswahlAusschließen.Size = new System.Drawing.Size(304, 17);
        this.rbKundenKategorienAuswahlAusschließen.TabIndex = 3;
        this.rbKundenKategorienAuswahlAusschließen.Text = "Die ausgewählten Kundenkategorien nicht berücksichtigen";
        this.rbKundenKategorienAuswahlAusschließen.UseVisualStyleBackColor = true;
        this.rbKundenKategorienAuswahlAusschließen.CheckedChanged += new System.EventHandler(this.rbKundenKategorienAuswahlAusschließen_CheckedChanged);
        // 
        // rbKundenKategorienNurAuswahl
        // 
        this.rbKundenKategorienNurAuswahl.AutoSize = true;
        this.rbKundenKategorienNurAuswahl.Location = new System.Drawing.Point(6, 42);
        this.rbKundenKategorienNurAuswahl.Name = "rbKundenKategorienNurAuswahl";
        this.rbKundenKategorienNurAuswahl.Size = new System.Drawing.Size(273, 17);
        this.rbKundenKategorienNurAuswahl.TabIndex = 2;
        this.rbKundenKategorienNurAuswahl.Text = "Nur ausgewählte Kundenkategorien berücksichtigen";
        this.rbKundenKategorienNurAuswahl.UseVisualStyleBackColor = true;
        this.rbKundenKategorienNurAuswahl.CheckedChanged += new System.EventHandler(this.rbKundenKategorienNurAuswahl_CheckedChanged);
        // 
        // rbKundenKategorienAlle
        // 
        this.rbKundenKategorienAlle.AutoSize = true;
        this.rbKundenKategorienAlle.Checked = true;
        this.rbKundenKategorienAlle.Location = new System.Drawing.Point(6, 19);
        this.rbKundenKategorienAlle.Name = "rbKundenKategorienAlle";
        this.rbKundenKategorienAlle.Size = new System.Drawing.Size(210, 17);
        this.rbKundenKategorienAlle.TabIndex = 1;
        this.rbKundenKategorienAlle.TabStop = true;
        this.rbKundenKategorienAlle.Text = "Alle Kundenkategorien berücksichtigen";
        this.rbKundenKategorienAlle.UseVisualStyleBackColor = true;
        this.rbKundenKategorienAlle.CheckedChanged += new System.EventHandler(this.rbKundenKategorienAlle_CheckedChanged);
        // 
        // tpLieferadresse
        // 
        this.tpLieferadresse.AutoScroll = true;
        this.tpLieferadresse.Controls.Add(this.gbLieferadresseLand);
        this.tpLieferadresse.Location = new System.Drawing.Point(4, 22);
        this.tpLieferadresse.Name = "tpLieferadresse";
        this.tpLieferadresse.Size = new System.Drawing.Size(410, 368);
        this.tpLieferadresse.TabIndex = 1;
        this.tpLieferadresse.Text = "Lieferländer";
        this.tpLieferadresse.UseVisualStyleBackColor = true;
        // 
        // gbLieferadresseLand
        // 
        this.gbLieferadresseLand.Controls.Add(this.clbLieferadresseLaender);
        this.gbLieferadresseLand.Controls.Add(this.lblLieferadresseLaenderAuswahl);
        this.gbLieferadresseLand.Controls.Add(this.rbLieferadresseLandAuswahlAusschließen);
        this.gbLieferadresseLand.Controls.Add(this.rbLieferadresseLandNurAuswahl);
        this.gbLieferadresseLand.Controls.Add(this.rbLieferadresseLandAlle);
        this.gbLieferadresseLand.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gbLieferadresseLand.Location = new System.Drawing.Point(0, 0);
        this.gbLieferadresseLand.Name = "gbLieferadresseLand";
        this.gbLieferadresseLand.Size = new System.Drawing.Size(410, 368);
        this.gbLieferadresseLand.TabIndex = 3;
        this.gbLieferadresseLand.TabStop = false;
        this.gbLieferadresseLand.Text = "Länder";
        // 
        // clbLieferadresseLaender
        // 
        this.clbLieferadresseLaender.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.clbLieferadresseLaender.CheckOnClick = true;
        this.clbLieferadresseLaender.Enabled = false;
        this.clbLieferadresseLaender.FormattingEnabled = true;
        this.clbLieferadresseLaender.Location = new System.Drawing.Point(9, 112);
        this.clbLieferadresseLaender.Name = "clbLieferadresseLaender";
        this.clbLieferadresseLaender.Size = new System.Drawing.Size(390, 214);
        this.clbLieferadresseLaender.TabIndex = 5;
        this.clbLieferadresseLaender.EnabledChanged += new System.EventHandler(this.clbLieferadresseLaender_EnabledChanged);
        // 
        // lblLieferadresseLaenderAuswahl
        // 
        this.lblLieferadresseLaenderAuswahl.AutoSize = true;
        this.lblLieferadresseLaenderAuswahl.Location = new System.Drawing.Point(6, 96);
        this.lblLieferadresseLaenderAuswahl.Name = "lblLieferadresseLaenderAuswahl";
        this.lblLieferadresseLaenderAuswahl.Size = new System.Drawing.Size(50, 13);
        this.lblLieferadresseLaenderAuswahl.TabIndex = 4;
        this.lblLieferadresseLaenderAuswahl.Text = "Auswahl:";
        // 
        // rbLieferadresseLandAuswahlAusschließen
        // 
        this.rbLieferadresseLandAuswahlAusschließen.AutoSize = true;
        this.rbLieferadresseLandAuswahlAusschließen.Location = new System.Drawing.Point(6, 65);
        this.rbLieferadresseLandAuswahlAusschließen.Name = "rbLieferadresseLandAuswahlAusschließen";
        this.rbLieferadresseLandAuswahlAusschließen.Size = new System.Drawing.Size(250, 17);
        this.rbLieferadresseLandAuswahlAusschließen.TabIndex = 3;
        this.rbLieferadresseLandAuswahlAusschließen.Text = "Die ausgewählten Länder nicht berücksichtigen";
        this.rbLieferadresseLandAuswahlAusschließen.UseVisualStyleBackColor = true;
        this.rbLieferadresseLandAuswahlAusschließen.CheckedChanged += new System.EventHandler(this.rbLieferadresseLandAuswahlAusschließen_CheckedChanged);
        // 
        // rbLieferadresseLandNurAuswahl
        // 
        this.rbLieferadresseLandNurAuswahl.AutoSize = true;
        this.rbLieferadresseLandNurAuswahl.Location = new System.Drawing.Point(6, 42);
        this.rbLieferadresseLandNurAuswahl.Name = "rbLieferadresseLandNurAuswahl";
        this.rbLieferadresseLandNurAuswahl.Size = new System.Drawing.Size(219, 17);
        this.rbLieferadresseLandNurAuswahl.TabIndex = 2;
        this.rbLieferadresseLandNurAuswahl.Text = "Nur ausgewählte Länder berücksichtigen";
        this.rbLieferadresseLandNurAuswahl.UseVisualStyleBackColor = true;
        this.rbLieferadresseLandNurAuswahl.CheckedChanged += new System.EventHandler(this.rbLieferadresseLandNurAuswahl_CheckedChanged);
        // 
        // rbLieferadresseLandAlle
        // 
        this.rbLieferadresseLandAlle.AutoSize = true;
        this.rbLieferadresseLandAlle.Checked = true;
        this.rbLieferadresseLandAlle.Location = new System.Drawing.Point(6, 19);
        this.rbLieferadresseLandAlle.Name = "rbLieferadresseLandAlle";
        this.rbLieferadresseLandAlle.Size = new System.Drawing.Size(156, 17);
        this.rbLieferadresseLandAlle.TabIndex = 1;
        this.rbLieferadresseLandAlle.TabStop = true;
        this.rbLieferadresseLandAlle.Text = "Alle Länder berücksichtigen";
        this.rbLieferadresseLandAlle.UseVisualStyleBackColor = true;
        this.rbLieferadresseLandAlle.CheckedChanged += new System.EventHandler(this.rbLieferadresseLandAlle_CheckedChanged);
        // 
        // tpRechnungsadresse
        // 
        this.tpRechnungsadresse.AutoScroll = true;
        this.tpRechnungsadresse.Controls.Add(this.gbRechnungsadresseLand);
        this.tpRechnungsadresse.Location = new System.Drawing.Point(4, 22);
        this.tpRechnungsadresse.Name = "tpRechnungsadresse";
        this.tpRechnungsadresse.Size = new System.Drawing.Size(410, 368);
        this.tpRechnungsadresse.TabIndex = 2;
        this.tpRechnungsadresse.Text = "Rechnungsländer";
        this.tpRechnungsadresse.UseVisualStyleBackColor = true;
        // 
        // gbRechnungsadresseLand
        // 
        this.gbRechnungsadresseLand.Controls.Add(this.clbRechnungsadresseLaender);
        this.gbRechnungsadresseLand.Controls.Add(this.lblRechnungsadresseLaenderAuswahl);
        this.gbRechnungsadresseLand.Controls.Add(this.rbRechnungsadresseLandAuswahlAusschließen);
        this.gbRechnungsadresseLand.Controls.Add(this.rbRechnungsadresseLandNurAuswahl);
        this.gbRechnungsadresseLand.Controls.Add(this.rbRechnungsadresseLandAlle);
        this.gbRechnungsadresseLand.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gbRechnungsadresseLand.Location = new System.Drawing.Point(0, 0);
        this.gbRechnungsadresseLand.Name = "gbRechnungsadresseLand";
        this.gbRechnungsadresseLand.Size = new System.Drawing.Size(410, 368);
        this.gbRechnungsadresseLand.TabIndex = 4;
        this.gbRechnungsadresseLand.TabStop = false;
        this.gbRechnungsadresseLand.Text = "Länder";
        // 
        // clbRechnungsadresseLaender
        // 
        this.clbRechnungsadresseLaender.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.clbRechnungsadresseLaender.CheckOnClick = true;
        this.clbRechnungsadresseLaender.Enabled = false;
        this.clbRechnungsadresseLaender.FormattingEnabled = true;
        this.clbRechnungsadresseLaender.Location = new System.Drawing.Point(9, 112);
        this.clbRechnungsadresseLaender.Name = "clbRechnungsadresseLaender";
        this.clbRechnungsadresseLaender.Size = new System.Drawing.Size(390, 214);
        this.clbRechnungsadresseLaender.TabIndex = 5;
        this.clbRechnungsadresseLaender.EnabledChanged += new System.EventHandler(this.clbRechnungsadresseLaender_EnabledChanged);
        // 
        // lblRechnungsadresseLaenderAuswahl
        // 
        this.lblRechnungsadresseLaenderAuswahl.AutoSize = true;
        this.lblRechnungsadresseLaenderAuswahl.Location = new System.Drawing.Point(6, 96);
        this.lblRechnungsadresseLaenderAuswahl.Name = "lblRechnungsadresseLaenderAuswahl";
        this.lblRechnungsadresseLaenderAuswahl.Size = new System.Drawing.Size(50, 13);
        this.lblRechnungsadresseLaenderAuswahl.TabIndex = 4;
        this.lblRechnungsadresseLaenderAuswahl.Text = "Auswahl:";
        // 
        // rbRechnungsadresseLandAuswahlAusschließen
        // 
        this.rbRechnungsadresseLandAuswahlAusschließen.AutoSize = true;
        this.rbRechnungsadresseLandAuswahlAusschließen.Location = new System.Drawing.Point(6, 65);
        this.rbRechnungsadresseLandAuswahlAusschließen.Name = "rbRechnungsadresseLandAuswahlAusschließen";
        this.rbRechnungsadresseLandAuswahlAusschließen.Size = new System.Drawing.Size(250, 17);
        this.rbRechnungsadresseLandAuswahlAusschließen.TabIndex = 3;
        this.rbRechnungsadresseLandAuswahlAusschließen.Text = "Die ausgewählten Länder nicht berücksichtigen";
        this.rbRechnungsadresseLandAuswahlAusschließen.UseVisualStyleBackColor = true;
        this.rbRechnungsadresseLandAuswahlAusschließen.CheckedChanged += new System.EventHandler(this.rbRechnungsadresseLandAuswahlAusschließen_CheckedChanged);
        // 
        // rbRechnungsadresseLandNurAuswahl
        // 
        this.rbRechnungsadresseLandNurAuswahl.AutoSize = true;
        this.rbRechnungsadresseLandNurAuswahl.Location = new System.Drawing.Point(6, 42);
        this.rbRechnungsadresseLandNurAuswahl.Name = "rbRechnungsadresseLandNurAuswahl";
        this.rbRechnungsadresseLandNurAuswahl.Size = new System.Drawing.Size(219, 17);
        this.rbRechnungsadresseLandNurAuswahl.TabIndex = 2;
        this.rbRechnungsadresseLandNurAuswahl.Text = "Nur ausgewählte Länder berücksichtigen";
        this.rbRechnungsadresseLandNurAuswahl.UseVisualStyleBackColor = true;
        this.rbRechnungsadresseLandNurAuswahl.CheckedChanged += new System.EventHandler(this.rbRechnungsadresseLandNurAuswahl_CheckedChanged);
        // 
        // rbRechnungsadresseLandAlle
        // 
        this.rbRechnungsadresseLandAlle.AutoSize = true;
        this.rbRechnungsadresseLandAlle.Checked = true;
        this.rbRechnungsadresseLandAlle.Location = new System.Drawing.Point(6, 19);
        this.rbRechnungsadresseLandAlle.Name = "rbRechnungsadresseLandAlle";
        this.rbRechnungsadresseLandAlle.Size = new System.Drawing.Size(156, 17);
        this.rbRechnungsadresseLandAlle.TabIndex = 1;
        this.rbRechnungsadresseLandAlle.TabStop = true;
        this.rbRechnungsadresseLandAlle.Text = "Alle Länder berücksichtigen";
        this.rbRechnungsadresseLandAlle.UseVisualStyleBackColor = true;
        this.rbRechnungsadresseLandAlle.CheckedChanged += new System.EventHandler(this.rbRechnungsadresseLandAlle_CheckedChanged);
        // 
        // tpArtikel
        // 
        this.tpArtikel.Controls.Add(this.tcArtikel);
        this.tpArtikel.Location = new System.Drawing.Point(4, 22);
        this.tpArtikel.Name = "tpArtikel";
        this.tpArtikel.Size = new System.Drawing.Size(418, 394);
        this.tpArtikel.TabIndex = 3;
        this.tpArtikel.Text = "Artikel";
        this.tpArtikel.UseVisualStyleBackColor = true;
        // 
        // tcArtikel
        // 
        this.tcArtikel.Controls.Add(this.tpArtikelAuswahl);
        this.tcArtikel.Controls.Add(this.tpWarengruppen);
        this.tcArtikel.Controls.Add(this.tpHersteller);
        this.tcArtikel.Controls.Add(this.tpArtikeltyp);
        this.tcArtikel.Controls.Add(this.tpArtikelzustand);
        this.tcArtikel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tcArtikel.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(232)))), ((int)(((byte)(246)))));
        this.tcArtikel.Location = new System.Drawing.Point(0, 0);
        this.tcArtikel.Name = "tcArtikel";
        this.tcArtikel.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(201)))), ((int)(((byte)(228)))));
        this.tcArtikel.SelectedIndex = 0;
        this.tcArtikel.Size = new System.Drawing.Size(418, 394);
        this.tcArtikel.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
        this.tcArtikel.TabIndex = 0;
        this.tcArtikel.TextColor = System.Drawing.Color.Black;
        this.tcArtikel.TextHoverColor = System.Drawing.Color.Black;
        this.tcArtikel.TextSelectedColor = System.Drawing.Color.Black;
        // 
        // tpArtikelAuswahl
        // 
        this.tpArtikelAuswahl.AutoScroll = true;
        this.tpArtikelAuswahl.Controls.Add(this.gbArtikelAuswahl);
        this.tpArtikelAuswahl.Location = new System.Drawing.Point(4, 22);
        this.tpArtikelAuswahl.Name = "tpArtikelAuswahl";
        this.tpArtikelAuswahl.Size = new System.Drawing.Size(410, 368);
        this.tpArtikelAuswahl.TabIndex = 0;
        this.tpArtikelAuswahl.Text = "Artikelauswahl";
    }
}
}
