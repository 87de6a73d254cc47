using System.Collections.Generic;
using System.Windows.Forms;

namespace melveFen.Forms.Einstellungen.Globale.Vorgänge;

#pragma warning disable IDE1006

partial class VorgangEinstellungenControl
{
    /// <summary>
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Bereinigen der verwendeten Ressourcen.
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
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VorgangEinstellungenControl));
        DarstellungTableLayout = new TableLayoutPanel();
        gbGdpr = new GroupBox();
        btGdprAnonymize = new Button();
        gbAuftraegeRechnungen = new GroupBox();
        AuftragOptionsContainer = new TableLayoutPanel();
        cmbMeldungPotentiellerAuftragsfehler = new ComboBox();
        lblMeldungPotentiellerAuftragsfehler = new Label();
        gbBestandsreservierung = new GroupBox();
        cmbVerhaltenBeiAdressAenderung = new ComboBox();
        lblVerhaltenBeiAdressAenderung = new Label();
        lblPositionsbeschreibung = new Label();
        cmbPositionsbeschreibung = new ComboBox();
        lblZusatzgewichte = new Label();
        cbPOSVorgaengeAnzeigen = new CheckBox();
        cbPDFsAnRechnungSpeichern = new CheckBox();
        flowLayoutPanel4 = new FlowLayoutPanel();
        nudAuftragZusatzgewicht = new NumericUpDown();
        gbLieferantenbestellungen = new GroupBox();
        LieferantenBestellungOptionsContainer = new TableLayoutPanel();
        cbEingangsrechnungenNutzen = new CheckBox();
        AutomatischPflegenContainer = new FlowLayoutPanel();
        lblBetrachteXTage = new Label();
        nupLieferzeitenTage = new NumericUpDown();
        lblBetrachteXTage2 = new Label();
        cbLieferzeitenAutoPflegen = new CheckBox();
        cbLieferantenbestellungFreigeben = new CheckBox();
        gbLieferscheine = new GroupBox();
        cbShippingLabelsInDruckreihenfolgeEinbeziehen = new CheckBox();
        gbUstIdPruefung = new GroupBox();
        tlpUstIdPruefung = new TableLayoutPanel();
        rbUstIdPruefungStandard = new RadioButton();
        rbUstIdPruefungMitAdressdaten = new RadioButton();
        gbWawiPicklisten = new GroupBox();
        cbFehlerhaftePicklistenLoeschen = new CheckBox();
        ToolTipProvider = new ToolTip(components);
        tlpBestandsreservierung = new TableLayoutPanel();
        rbBestandsreservierungFiFo = new RadioButton();
        rbBestandsreservierungGlobal = new RadioButton();
        DarstellungTableLayout.SuspendLayout();
        gbGdpr.SuspendLayout();
        gbAuftraegeRechnungen.SuspendLayout();
        AuftragOptionsContainer.SuspendLayout();
        gbBestandsreservierung.SuspendLayout();
        flowLayoutPanel4.SuspendLayout();
        nudAuftragZusatzgewicht.BeginInit();
        gbLieferantenbestellungen.SuspendLayout();
        LieferantenBestellungOptionsContainer.SuspendLayout();
        AutomatischPflegenContainer.SuspendLayout();
        nupLieferzeitenTage.BeginInit();
        gbLieferscheine.SuspendLayout();
        gbUstIdPruefung.SuspendLayout();
        tlpUstIdPruefung.SuspendLayout();
        gbWawiPicklisten.SuspendLayout();
        tlpBestandsreservierung.SuspendLayout();
        SuspendLayout();
        // 
        // DarstellungTableLayout
        // 
        DarstellungTableLayout.ColumnCount = 2;
        DarstellungTableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        DarstellungTableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        DarstellungTableLayout.Controls.Add(gbGdpr, 1, 2);
        DarstellungTableLayout.Controls.Add(gbAuftraegeRechnungen, 0, 0);
        DarstellungTableLayout.Controls.Add(gbLieferantenbestellungen, 1, 0);
        DarstellungTableLayout.Controls.Add(gbLieferscheine, 1, 1);
        DarstellungTableLayout.Controls.Add(gbUstIdPruefung, 0, 2);
        DarstellungTableLayout.Controls.Add(gbWawiPicklisten, 0, 3);
        DarstellungTableLayout.Dock = DockStyle.Fill;
        DarstellungTableLayout.Location = new System.Drawing.Point(0, 0);
        DarstellungTableLayout.Name = "DarstellungTableLayout";
        DarstellungTableLayout.RowCount = 5;
        DarstellungTableLayout.RowStyles.Add(new RowStyle());
        DarstellungTableLayout.RowStyles.Add(new RowStyle());
        DarstellungTableLayout.RowStyles.Add(new RowStyle());
        DarstellungTableLayout.RowStyles.Add(new RowStyle());
        DarstellungTableLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        DarstellungTableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        DarstellungTableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        DarstellungTableLayout.Size = new System.Drawing.Size(933, 536);
        DarstellungTableLayout.TabIndex = 1;
        // 
        // gbGdpr
        // 
        gbGdpr.AutoSize = true;
        gbGdpr.Controls.Add(btGdprAnonymize);
        gbGdpr.Dock = DockStyle.Fill;
        gbGdpr.Location = new System.Drawing.Point(469, 246);
        gbGdpr.Name = "gbGdpr";
        gbGdpr.Size = new System.Drawing.Size(461, 65);
        gbGdpr.TabIndex = 4;
        gbGdpr.TabStop = false;
        gbGdpr.Text = "DSGVO Anonymisierung und Pseudonymisierung";
        // 
        // btGdprAnonymize
        // 
        btGdprAnonymize.AutoSize = true;
        btGdprAnonymize.Dock = DockStyle.Fill;
        btGdprAnonymize.Location = new System.Drawing.Point(3, 16);
        btGdprAnonymize.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
        btGdprAnonymize.Name = "btGdprAnonymize";
        btGdprAnonymize.Padding = new System.Windows.Forms.Padding(15, 4, 0, 4);
        btGdprAnonymize.Size = new System.Drawing.Size(455, 46);
        btGdprAnonymize.TabIndex = 0;
        btGdprAnonymize.Text = "Daten nach Aufbewahrungsrichtlinie Anonymisierung und Pseudonymisierung";
        btGdprAnonymize.UseVisualStyleBackColor = true;
        btGdprAnonymize.Click += btGdprAnonymize_Click;
        // 
        // gbAuftraegeRechnungen
        // 
        gbAuftraegeRechnungen.AutoSize = true;
        gbAuftraegeRechnungen.Controls.Add(AuftragOptionsContainer);
        gbAuftraegeRechnungen.Dock = DockStyle.Fill;
        gbAuftraegeRechnungen.Location = new System.Drawing.Point(3, 3);
        gbAuftraegeRechnungen.Name = "gbAuftraegeRechnungen";
        gbAuftraegeRechnungen.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
        DarstellungTableLayout.SetRowSpan(gbAuftraegeRechnungen, 2);
        gbAuftraegeRechnungen.Size = new System.Drawing.Size(460, 237);
        gbAuftraegeRechnungen.TabIndex = 0;
        gbAuftraegeRechnungen.TabStop = false;
        gbAuftraegeRechnungen.Text = "Aufträge/Rechnungen";
        // 
        // AuftragOptionsContainer
        // 
        AuftragOptionsContainer.AutoSize = true;
        AuftragOptionsContainer.ColumnCount = 2;
        AuftragOptionsContainer.ColumnStyles.Add(new ColumnStyle());
        AuftragOptionsContainer.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        AuftragOptionsContainer.Controls.Add(cmbMeldungPotentiellerAuftragsfehler, 1, 5);
        AuftragOptionsContainer.Controls.Add(lblMeldungPotentiellerAuftragsfehler, 0, 5);
        AuftragOptionsContainer.Controls.Add(gbBestandsreservierung, 0, 6);
        AuftragOptionsContainer.Controls.Add(cmbVerhaltenBeiAdressAenderung, 1, 4);
        AuftragOptionsContainer.Controls.Add(lblVerhaltenBeiAdressAenderung, 0, 4);
        AuftragOptionsContainer.Controls.Add(lblPositionsbeschreibung, 0, 0);
        AuftragOptionsContainer.Controls.Add(cmbPositionsbeschreibung, 1, 0);
        AuftragOptionsContainer.Controls.Add(lblZusatzgewichte, 0, 1);
        AuftragOptionsContainer.Controls.Add(cbPOSVorgaengeAnzeigen, 0, 3);
        AuftragOptionsContainer.Controls.Add(cbPDFsAnRechnungSpeichern, 0, 7);
        AuftragOptionsContainer.Controls.Add(flowLayoutPanel4, 1, 1);
        AuftragOptionsContainer.Dock = DockStyle.Fill;
        AuftragOptionsContainer.Location = new System.Drawing.Point(2, 15);
        AuftragOptionsContainer.Name = "AuftragOptionsContainer";
        AuftragOptionsContainer.RowCount = 8;
        AuftragOptionsContainer.RowStyles.Add(new RowStyle());
        AuftragOptionsContainer.RowStyles.Add(new RowStyle());
        AuftragOptionsContainer.RowStyles.Add(new RowStyle());
        AuftragOptionsContainer.RowStyles.Add(new RowStyle());
        AuftragOptionsContainer.RowStyles.Add(new RowStyle());
        AuftragOptionsContainer.RowStyles.Add(new RowStyle());
        AuftragOptionsContainer.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        AuftragOptionsContainer.RowStyles.Add(new RowStyle());
        AuftragOptionsContainer.RowStyles.Add(new RowStyle(SizeType.Absolute, 13F));
        AuftragOptionsContainer.Size = new System.Drawing.Size(456, 220);
        AuftragOptionsContainer.TabIndex = 0;
        // 
        // cmbMeldungPotentiellerAuftragsfehler
        // 
        cmbMeldungPotentiellerAuftragsfehler.Dock = DockStyle.Fill;
        cmbMeldungPotentiellerAuftragsfehler.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbMeldungPotentiellerAuftragsfehler.FormattingEnabled = true;
        cmbMeldungPotentiellerAuftragsfehler.Location = new System.Drawing.Point(229, 104);
        cmbMeldungPotentiellerAuftragsfehler.Name = "cmbMeldungPotentiellerAuftragsfehler";
        cmbMeldungPotentiellerAuftragsfehler.Size = new System.Drawing.Size(224, 21);
        cmbMeldungPotentiellerAuftragsfehler.TabIndex = 4;
        ToolTipProvider.SetToolTip(cmbMeldungPotentiellerAuftragsfehler, "Die Positionsbeschreibung gibt an welche Druckbeschreibung unter der jeweilgen Auftrags- bzw. Rechnungsposition gedruckt werden soll.");
        // 
        // lblMeldungPotentiellerAuftragsfehler
        // 
        lblMeldungPotentiellerAuftragsfehler.AutoSize = true;
        lblMeldungPotentiellerAuftragsfehler.Dock = DockStyle.Fill;
        lblMeldungPotentiellerAuftragsfehler.Location = new System.Drawing.Point(19, 101);
        lblMeldungPotentiellerAuftragsfehler.Margin = new System.Windows.Forms.Padding(19, 0, 3, 0);
        lblMeldungPotentiellerAuftragsfehler.Name = "lblMeldungPotentiellerAuftragsfehler";
        lblMeldungPotentiellerAuftragsfehler.Size = new System.Drawing.Size(204, 27);
        lblMeldungPotentiellerAuftragsfehler.TabIndex = 14;
        lblMeldungPotentiellerAuftragsfehler.Text = "Meldung potenzieller Auftragsfehler:";
        lblMeldungPotentiellerAuftragsfehler.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // gbBestandsreservierung
        // 
        gbBestandsreservierung.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        gbBestandsreservierung.AutoSize = true;
        AuftragOptionsContainer.SetColumnSpan(gbBestandsreservierung, 2);
        gbBestandsreservierung.Controls.Add(tlpBestandsreservierung);
        gbBestandsreservierung.Location = new System.Drawing.Point(2, 130);
        gbBestandsreservierung.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
        gbBestandsreservierung.Name = "gbBestandsreservierung";
        gbBestandsreservierung.Size = new System.Drawing.Size(452, 65);
        gbBestandsreservierung.TabIndex = 5;
        gbBestandsreservierung.TabStop = false;
        gbBestandsreservierung.Text = "Bestandsreservierung";
        // 
        // cmbVerhaltenBeiAdressAenderung
        // 
        cmbVerhaltenBeiAdressAenderung.Dock = DockStyle.Fill;
        cmbVerhaltenBeiAdressAenderung.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbVerhaltenBeiAdressAenderung.FormattingEnabled = true;
        cmbVerhaltenBeiAdressAenderung.Location = new System.Drawing.Point(229, 77);
        cmbVerhaltenBeiAdressAenderung.Name = "cmbVerhaltenBeiAdressAenderung";
        cmbVerhaltenBeiAdressAenderung.Size = new System.Drawing.Size(224, 21);
        cmbVerhaltenBeiAdressAenderung.TabIndex = 3;
        ToolTipProvider.SetToolTip(cmbVerhaltenBeiAdressAenderung, "Die Positionsbeschreibung gibt an welche Druckbeschreibung unter der jeweilgen Auftrags- bzw. Rechnungsposition gedruckt werden soll.");
        // 
        // lblVerhaltenBeiAdressAenderung
        // 
        lblVerhaltenBeiAdressAenderung.AutoSize = true;
        lblVerhaltenBeiAdressAenderung.Dock = DockStyle.Fill;
        lblVerhaltenBeiAdressAenderung.Location = new System.Drawing.Point(19, 74);
        lblVerhaltenBeiAdressAenderung.Margin = new System.Windows.Forms.Padding(19, 0, 3, 0);
        lblVerhaltenBeiAdressAenderung.Name = "lblVerhaltenBeiAdressAenderung";
        lblVerhaltenBeiAdressAenderung.Size = new System.Drawing.Size(204, 27);
        lblVerhaltenBeiAdressAenderung.TabIndex = 11;
        lblVerhaltenBeiAdressAenderung.Text = "Verhalten bei Adressänderungen:";
        lblVerhaltenBeiAdressAenderung.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lblPositionsbeschreibung
        // 
        lblPositionsbeschreibung.AutoSize = true;
        lblPositionsbeschreibung.Dock = DockStyle.Fill;
        lblPositionsbeschreibung.Location = new System.Drawing.Point(19, 0);
        lblPositionsbeschreibung.Margin = new System.Windows.Forms.Padding(19, 0, 3, 0);
        lblPositionsbeschreibung.Name = "lblPositionsbeschreibung";
        lblPositionsbeschreibung.Size = new System.Drawing.Size(204, 27);
        lblPositionsbeschreibung.TabIndex = 2;
        lblPositionsbeschreibung.Text = "Positionsbeschreibung für Druckvorlagen:";
        lblPositionsbeschreibung.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // cmbPositionsbeschreibung
        // 
        cmbPositionsbeschreibung.Dock = DockStyle.Fill;
        cmbPositionsbeschreibung.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbPositionsbeschreibung.FormattingEnabled = true;
        cmbPositionsbeschreibung.Location = new System.Drawing.Point(229, 3);
        cmbPositionsbeschreibung.Name = "cmbPositionsbeschreibung";
        cmbPositionsbeschreibung.Size = new System.Drawing.Size(224, 21);
        cmbPositionsbeschreibung.TabIndex = 0;
        ToolTipProvider.SetToolTip(cmbPositionsbeschreibung, "Die Positionsbeschreibung gibt an welche Druckbeschreibung unter der jeweilgen Auftrags- bzw. Rechnungsposition gedruckt werden soll.");
        // 
        // lblZusatzgewichte
        // 
        lblZusatzgewichte.AutoSize = true;
        lblZusatzgewichte.Dock = DockStyle.Fill;
        lblZusatzgewichte.Location = new System.Drawing.Point(19, 27);
        lblZusatzgewichte.Margin = new System.Windows.Forms.Padding(19, 0, 3, 0);
        lblZusatzgewichte.Name = "lblZusatzgewichte";
        lblZusatzgewichte.Size = new System.Drawing.Size(204, 26);
        lblZusatzgewichte.TabIndex = 4;
        lblZusatzgewichte.Text = "Zusatzgewichte für Aufträge:";
        lblZusatzgewichte.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // cbPOSVorgaengeAnzeigen
        // 
        cbPOSVorgaengeAnzeigen.AutoSize = true;
        AuftragOptionsContainer.SetColumnSpan(cbPOSVorgaengeAnzeigen, 2);
        cbPOSVorgaengeAnzeigen.Dock = DockStyle.Fill;
        cbPOSVorgaengeAnzeigen.Location = new System.Drawing.Point(2, 55);
        cbPOSVorgaengeAnzeigen.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
        cbPOSVorgaengeAnzeigen.Name = "cbPOSVorgaengeAnzeigen";
        cbPOSVorgaengeAnzeigen.Size = new System.Drawing.Size(452, 17);
        cbPOSVorgaengeAnzeigen.TabIndex = 2;
        cbPOSVorgaengeAnzeigen.Text = "POS Vorgänge auch in der QuadeDor anzeigen";
        ToolTipProvider.SetToolTip(cbPOSVorgaengeAnzeigen, "Aufträge, Rechnungen, Gutschriften, etc. von Kassensystemen (POS) auch in der QuadeDor anzeigen");
        cbPOSVorgaengeAnzeigen.UseVisualStyleBackColor = true;
        // 
        // cbPDFsAnRechnungSpeichern
        // 
        cbPDFsAnRechnungSpeichern.AutoSize = true;
        cbPDFsAnRechnungSpeichern.Location = new System.Drawing.Point(3, 200);
        cbPDFsAnRechnungSpeichern.Name = "cbPDFsAnRechnungSpeichern";
        cbPDFsAnRechnungSpeichern.Size = new System.Drawing.Size(211, 17);
        cbPDFsAnRechnungSpeichern.TabIndex = 6;
        cbPDFsAnRechnungSpeichern.Text = "PDF direkt an der Rechnung speichern";
        cbPDFsAnRechnungSpeichern.UseVisualStyleBackColor = true;
        cbPDFsAnRechnungSpeichern.CheckedChanged += cbPDFsAnRechnungSpeichern_CheckedChanged;
        // 
        // flowLayoutPanel4
        // 
        flowLayoutPanel4.AutoSize = true;
        flowLayoutPanel4.Controls.Add(nudAuftragZusatzgewicht);
        flowLayoutPanel4.Dock = DockStyle.Fill;
        flowLayoutPanel4.Location = new System.Drawing.Point(229, 30);
        flowLayoutPanel4.Name = "flowLayoutPanel4";
        flowLayoutPanel4.Size = new System.Drawing.Size(224, 20);
        flowLayoutPanel4.TabIndex = 1;
        // 
        // nudAuftragZusatzgewicht
        // 
        nudAuftragZusatzgewicht.DecimalPlaces = 3;
        nudAuftragZusatzgewicht.ForeColor = System.Drawing.SystemColors.WindowText;
        nudAuftragZusatzgewicht.Location = new System.Drawing.Point(0, 0);
        nudAuftragZusatzgewicht.Margin = new System.Windows.Forms.Padding(0);
        nudAuftragZusatzgewicht.Name = "nudAuftragZusatzgewicht";
        nudAuftragZusatzgewicht.Size = new System.Drawing.Size(83, 20);
        nudAuftragZusatzgewicht.TabIndex = 3;
        // 
        // gbLieferantenbestellungen
        // 
        gbLieferantenbestellungen.AutoSize = true;
        gbLieferantenbestellungen.Controls.Add(LieferantenBestellungOptionsContainer);
        gbLieferantenbestellungen.Dock = DockStyle.Fill;
        gbLieferantenbestellungen.Location = new System.Drawing.Point(469, 3);
        gbLieferantenbestellungen.Name = "gbLieferantenbestellungen";
        gbLieferantenbestellungen.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
        gbLieferantenbestellungen.Size = new System.Drawing.Size(461, 119);
        gbLieferantenbestellungen.TabIndex = 2;
        gbLieferantenbestellungen.TabStop = false;
        gbLieferantenbestellungen.Text = "Lieferantenbestellungen";
        // 
        // LieferantenBestellungOptionsContainer
        // 
        LieferantenBestellungOptionsContainer.AutoScroll = true;
        LieferantenBestellungOptionsContainer.AutoSize = true;
        LieferantenBestellungOptionsContainer.ColumnCount = 1;
        LieferantenBestellungOptionsContainer.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        LieferantenBestellungOptionsContainer.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
        LieferantenBestellungOptionsContainer.Controls.Add(cbEingangsrechnungenNutzen, 0, 0);
        LieferantenBestellungOptionsContainer.Controls.Add(AutomatischPflegenContainer, 0, 3);
        LieferantenBestellungOptionsContainer.Controls.Add(cbLieferzeitenAutoPflegen, 0, 2);
        LieferantenBestellungOptionsContainer.Controls.Add(cbLieferantenbestellungFreigeben, 0, 1);
        LieferantenBestellungOptionsContainer.Dock = DockStyle.Fill;
        LieferantenBestellungOptionsContainer.Location = new System.Drawing.Point(2, 15);
        LieferantenBestellungOptionsContainer.Name = "LieferantenBestellungOptionsContainer";
        LieferantenBestellungOptionsContainer.RowCount = 5;
        LieferantenBestellungOptionsContainer.RowStyles.Add(new RowStyle());
        LieferantenBestellungOptionsContainer.RowStyles.Add(new RowStyle());
        LieferantenBestellungOptionsContainer.RowStyles.Add(new RowStyle());
        LieferantenBestellungOptionsContainer.RowStyles.Add(new RowStyle());
        LieferantenBestellungOptionsContainer.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        LieferantenBestellungOptionsContainer.RowStyles.Add(new RowStyle(SizeType.Absolute, 16F));
        LieferantenBestellungOptionsContainer.Size = new System.Drawing.Size(457, 102);
        LieferantenBestellungOptionsContainer.TabIndex = 1;
        // 
        // cbEingangsrechnungenNutzen
        // 
        cbEingangsrechnungenNutzen.AutoSize = true;
        cbEingangsrechnungenNutzen.Dock = DockStyle.Fill;
        cbEingangsrechnungenNutzen.Location = new System.Drawing.Point(3, 3);
        cbEingangsrechnungenNutzen.Name = "cbEingangsrechnungenNutzen";
        cbEingangsrechnungenNutzen.Size = new System.Drawing.Size(451, 17);
        cbEingangsrechnungenNutzen.TabIndex = 0;
        cbEingangsrechnungenNutzen.Text = "Eingangsrechnungen nutzen";
        ToolTipProvider.SetToolTip(cbEingangsrechnungenNutzen, resources.GetString("cbEingangsrechnungenNutzen.ToolTip"));
        cbEingangsrechnungenNutzen.UseVisualStyleBackColor = true;
        // 
        // AutomatischPflegenContainer
        // 
        AutomatischPflegenContainer.AutoSize = true;
        AutomatischPflegenContainer.Controls.Add(lblBetrachteXTage);
        AutomatischPflegenContainer.Controls.Add(nupLieferzeitenTage);
        AutomatischPflegenContainer.Controls.Add(lblBetrachteXTage2);
        AutomatischPflegenContainer.Dock = DockStyle.Fill;
        AutomatischPflegenContainer.Enabled = false;
        AutomatischPflegenContainer.Location = new System.Drawing.Point(0, 69);
        AutomatischPflegenContainer.Margin = new System.Windows.Forms.Padding(0);
        AutomatischPflegenContainer.Name = "AutomatischPflegenContainer";
        AutomatischPflegenContainer.Padding = new System.Windows.Forms.Padding(16, 0, 0, 0);
        AutomatischPflegenContainer.Size = new System.Drawing.Size(457, 20);
        AutomatischPflegenContainer.TabIndex = 3;
        // 
        // lblBetrachteXTage
        // 
        lblBetrachteXTage.Anchor = System.Windows.Forms.AnchorStyles.Left;
        lblBetrachteXTage.AutoSize = true;
        lblBetrachteXTage.Location = new System.Drawing.Point(16, 3);
        lblBetrachteXTage.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
        lblBetrachteXTage.Name = "lblBetrachteXTage";
        lblBetrachteXTage.Size = new System.Drawing.Size(120, 13);
        lblBetrachteXTage.TabIndex = 0;
        lblBetrachteXTage.Text = "Bestellungen der letzten";
        // 
        // nupLieferzeitenTage
        // 
        nupLieferzeitenTage.Location = new System.Drawing.Point(139, 0);
        nupLieferzeitenTage.Margin = new System.Windows.Forms.Padding(0);
        nupLieferzeitenTage.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
        nupLieferzeitenTage.Name = "nupLieferzeitenTage";
        nupLieferzeitenTage.Size = new System.Drawing.Size(53, 20);
        nupLieferzeitenTage.TabIndex = 1;
        // 
        // lblBetrachteXTage2
        // 
        lblBetrachteXTage2.Anchor = System.Windows.Forms.AnchorStyles.Left;
        lblBetrachteXTage2.AutoSize = true;
        lblBetrachteXTage2.Location = new System.Drawing.Point(195, 3);
        lblBetrachteXTage2.Name = "lblBetrachteXTage2";
        lblBetrachteXTage2.Size = new System.Drawing.Size(86, 13);
        lblBetrachteXTage2.TabIndex = 2;
        lblBetrachteXTage2.Text = "Tage betrachten";
        // 
        // cbLieferzeitenAutoPflegen
        // 
        cbLieferzeitenAutoPflegen.AutoSize = true;
        cbLieferzeitenAutoPflegen.Dock = DockStyle.Fill;
        cbLieferzeitenAutoPflegen.Location = new System.Drawing.Point(3, 49);
        cbLieferzeitenAutoPflegen.Name = "cbLieferzeitenAutoPflegen";
        cbLieferzeitenAutoPflegen.Size = new System.Drawing.Size(451, 17);
        cbLieferzeitenAutoPflegen.TabIndex = 2;
        cbLieferzeitenAutoPflegen.Text = "Lieferzeiten bei Wareneingang automatisch pflegen";
        ToolTipProvider.SetToolTip(cbLieferzeitenAutoPflegen, "Die durchschnittliche Lieferzeit\r\nwird anhand der Wareneingänge in QuadeDor automatisch berechnet.");
        cbLieferzeitenAutoPflegen.UseVisualStyleBackColor = true;
        // 
        // cbLieferantenbestellungFreigeben
        // 
        cbLieferantenbestellungFreigeben.AutoSize = true;
        cbLieferantenbestellungFreigeben.Dock = DockStyle.Fill;
        cbLieferantenbestellungFreigeben.Location = new System.Drawing.Point(3, 26);
        cbLieferantenbestellungFreigeben.Name = "cbLieferantenbestellungFreigeben";
        cbLieferantenbestellungFreigeben.Size = new System.Drawing.Size(451, 17);
        cbLieferantenbestellungFreigeben.TabIndex = 1;
        cbLieferantenbestellungFreigeben.Text = "Lieferantenbestellungen müssen freigegeben werden";
        ToolTipProvider.SetToolTip(cbLieferantenbestellungFreigeben, "Lieferantenbestellungen müssen durch den Einkäufer freigegeben werden. Beachten Sie die Rechteverwaltung.");
        cbLieferantenbestellungFreigeben.UseVisualStyleBackColor = true;
        // 
        // gbLieferscheine
        // 
        gbLieferscheine.AutoSize = true;
        gbLieferscheine.Controls.Add(cbShippingLabelsInDruckreihenfolgeEinbeziehen);
        gbLieferscheine.Dock = DockStyle.Top;
        gbLieferscheine.Location = new System.Drawing.Point(469, 128);
        gbLieferscheine.Name = "gbLieferscheine";
        gbLieferscheine.Size = new System.Drawing.Size(461, 36);
        gbLieferscheine.TabIndex = 3;
        gbLieferscheine.TabStop = false;
        gbLieferscheine.Text = "Lieferscheine";
        // 
        // cbShippingLabelsInDruckreihenfolgeEinbeziehen
        // 
        cbShippingLabelsInDruckreihenfolgeEinbeziehen.AutoSize = true;
        cbShippingLabelsInDruckreihenfolgeEinbeziehen.Dock = DockStyle.Fill;
        cbShippingLabelsInDruckreihenfolgeEinbeziehen.Location = new System.Drawing.Point(3, 16);
        cbShippingLabelsInDruckreihenfolgeEinbeziehen.Name = "cbShippingLabelsInDruckreihenfolgeEinbeziehen";
        cbShippingLabelsInDruckreihenfolgeEinbeziehen.Size = new System.Drawing.Size(455, 17);
        cbShippingLabelsInDruckreihenfolgeEinbeziehen.TabIndex = 0;
        cbShippingLabelsInDruckreihenfolgeEinbeziehen.Text = "Shipping-Labels in die Druckreihenfolge einbeziehen";
        cbShippingLabelsInDruckreihenfolgeEinbeziehen.UseVisualStyleBackColor = true;
        // 
        // gbUstIdPruefung
        // 
        gbUstIdPruefung.AutoSize = true;
        gbUstIdPruefung.Controls.Add(tlpUstIdPruefung);
        gbUstIdPruefung.Dock = DockStyle.Fill;
        gbUstIdPruefung.Location = new System.Drawing.Point(3, 246);
        gbUstIdPruefung.Name = "gbUstIdPruefung";
        gbUstIdPruefung.Size = new System.Drawing.Size(460, 65);
        gbUstIdPruefung.TabIndex = 1;
        gbUstIdPruefung.TabStop = false;
        gbUstIdPruefung.Text = "Für erfolgreiche-Prüfung der Ust.-IdNr. folgende Daten auf Richtigkeit prüfen";
        // 
        // tlpUstIdPruefung
        // 
        tlpUstIdPruefung.AutoSize = true;
        tlpUstIdPruefung.ColumnCount = 1;
        tlpUstIdPruefung.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tlpUstIdPruefung.Controls.Add(rbUstIdPruefungStandard, 0, 0);
        tlpUstIdPruefung.Controls.Add(rbUstIdPruefungMitAdressdaten, 0, 1);
        tlpUstIdPruefung.Dock = DockStyle.Fill;
        tlpUstIdPruefung.Location = new System.Drawing.Point(3, 16);
        tlpUstIdPruefung.Name = "tlpUstIdPruefung";
        tlpUstIdPruefung.RowCount = 2;
        tlpUstIdPruefung.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
        tlpUstIdPruefung.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
        tlpUstIdPruefung.Size = new System.Drawing.Size(454, 46);
        tlpUstIdPruefung.TabIndex = 0;
        // 
        // rbUstIdPruefungStandard
        // 
        rbUstIdPruefungStandard.AutoSize = true;
        rbUstIdPruefungStandard.Dock = DockStyle.Fill;
        rbUstIdPruefungStandard.Location = new System.Drawing.Point(3, 3);
        rbUstIdPruefungStandard.Name = "rbUstIdPruefungStandard";
        rbUstIdPruefungStandard.Size = new System.Drawing.Size(448, 17);
        rbUstIdPruefungStandard.TabIndex = 0;
        rbUstIdPruefungStandard.TabStop = true;
        rbUstIdPruefungStandard.Text = "USt-IdNr.";
        rbUstIdPruefungStandard.UseVisualStyleBackColor = true;
        // 
        // rbUstIdPruefungMitAdressdaten
        // 
        rbUstIdPruefungMitAdressdaten.AutoSize = true;
        rbUstIdPruefungMitAdressdaten.Dock = DockStyle.Fill;
        rbUstIdPruefungMitAdressdaten.Location = new System.Drawing.Point(3, 26);
        rbUstIdPruefungMitAdressdaten.Name = "rbUstIdPruefungMitAdressdaten";
        rbUstIdPruefungMitAdressdaten.Size = new System.Drawing.Size(448, 17);
        rbUstIdPruefungMitAdressdaten.TabIndex = 1;
        rbUstIdPruefungMitAdressdaten.TabStop = true;
        rbUstIdPruefungMitAdressdaten.Text = "USt-IdNr. + Adressdaten";
        rbUstIdPruefungMitAdressdaten.UseVisualStyleBackColor = true;
        // 
        // gbWawiPicklisten
        // 
        gbWawiPicklisten.AutoSize = true;
        gbWawiPicklisten.Controls.Add(cbFehlerhaftePicklistenLoeschen);
        gbWawiPicklisten.Dock = DockStyle.Fill;
        gbWawiPicklisten.Location = new System.Drawing.Point(3, 317);
        gbWawiPicklisten.Name = "gbWawiPicklisten";
        gbWawiPicklisten.Size = new System.Drawing.Size(460, 36);
        gbWawiPicklisten.TabIndex = 5;
        gbWawiPicklisten.TabStop = false;
        gbWawiPicklisten.Text = "Wawi-Picklisten";
        // 
        // cbFehlerhaftePicklistenLoeschen
        // 
        cbFehlerhaftePicklistenLoeschen.AutoSize = true;
        cbFehlerhaftePicklistenLoeschen.Dock = DockStyle.Fill;
        cbFehlerhaftePicklistenLoeschen.Location = new System.Drawing.Point(3, 16);
        cbFehlerhaftePicklistenLoeschen.Name = "cbFehlerhaftePicklistenLoeschen";
        cbFehlerhaftePicklistenLoeschen.Size = new System.Drawing.Size(454, 17);
        cbFehlerhaftePicklistenLoeschen.TabIndex = 0;
        cbFehlerhaftePicklistenLoeschen.Text = "Fehlerhafte Picklisten bei Auslieferung löschen";
        cbFehlerhaftePicklistenLoeschen.UseVisualStyleBackColor = true;
        // 
        // ToolTipProvider
        // 
        ToolTipProvider.AutoPopDelay = 5000;
        ToolTipProvider.InitialDelay = 200;
        ToolTipProvider.ReshowDelay = 100;
        ToolTipProvider.ShowAlways = true;
        // 
        // tlpBestandsreservierung
        // 
        tlpBestandsreservierung.AutoSize = true;
        tlpBestandsreservierung.ColumnCount = 1;
        tlpBestandsreservierung.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tlpBestandsreservierung.Controls.Add(rbBestandsreservierungFiFo, 0, 1);
        tlpBestandsreservierung.Controls.Add(rbBestandsreservierungGlobal, 0, 0);
        tlpBestandsreservierung.Dock = DockStyle.Fill;
        tlpBestandsreservierung.Location = new System.Drawing.Point(3, 16);
        tlpBestandsreservierung.Name = "tlpBestandsreservierung";
        tlpBestandsreservierung.RowCount = 2;
        tlpBestandsreservierung.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
        tlpBestandsreservierung.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
        tlpBestandsreservierung.Size = new System.Drawing.Size(446, 46);
        tlpBestandsreservierung.TabIndex = 0;
        // 
        // rbBestandsreservierungFiFo
        // 
        rbBestandsreservierungFiFo.AutoSize = true;
        rbBestandsreservierungFiFo.Dock = DockStyle.Fill;
        rbBestandsreservierungFiFo.Location = new System.Drawing.Point(3, 26);
        rbBestandsreservierungFiFo.Name = "rbBestandsreservierungFiFo";
        rbBestandsreservierungFiFo.Size = new System.Drawing.Size(440, 17);
        rbBestandsreservierungFiFo.TabIndex = 4;
        rbBestandsreservierungFiFo.TabStop = true;
        rbBestandsreservierungFiFo.Text = "Bestandsreservierung nach FIFO";
        ToolTipProvider.SetToolTip(rbBestandsreservierungFiFo, "Die benötigten Bestände werden direkt bei Eingang des Auftrags reserviert.");
        rbBestandsreservierungFiFo.UseVisualStyleBackColor = true;
        // 
        // rbBestandsreservierungGlobal
        // 
        rbBestandsreservierungGlobal.AutoSize = true;
        rbBestandsreservierungGlobal.Dock = DockStyle.Fill;
        rbBestandsreservierungGlobal.Location = new System.Drawing.Point(3, 3);
        rbBestandsreservierungGlobal.Name = "rbBestandsreservierungGlobal";
        rbBestandsreservierungGlobal.Size = new System.Drawing.Size(440, 17);
        rbBestandsreservierungGlobal.TabIndex = 3;
        rbBestandsreservierungGlobal.TabStop = true;
        rbBestandsreservierungGlobal.Text = "Bestandsreservierung ohne FIFO";
        ToolTipProvider.SetToolTip(rbBestandsreservierungGlobal, "Wenn der Bestand im Lager nicht ausreicht, bestimmen Sie selbst, welche Aufträge ausgeliefert werden sollen.");
        rbBestandsreservierungGlobal.UseVisualStyleBackColor = true;
        // 
        // VorgangEinstellungenControl
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(DarstellungTableLayout);
        Name = "VorgangEinstellungenControl";
        Size = new System.Drawing.Size(933, 536);
        DarstellungTableLayout.ResumeLayout(false);
        DarstellungTableLayout.PerformLayout();
        gbGdpr.ResumeLayout(false);
        gbGdpr.PerformLayout();
        gbAuftraegeRechnungen.ResumeLayout(false);
        gbAuftraegeRechnungen.PerformLayout();
        AuftragOptionsContainer.ResumeLayout(false);
        AuftragOptionsContainer.PerformLayout();
        gbBestandsreservierung.ResumeLayout(false);
        gbBestandsreservierung.PerformLayout();
        flowLayoutPanel4.ResumeLayout(false);
        nudAuftragZusatzgewicht.EndInit();
        gbLieferantenbestellungen.ResumeLayout(false);
        gbLieferantenbestellungen.PerformLayout();
        LieferantenBestellungOptionsContainer.ResumeLayout(false);
        LieferantenBestellungOptionsContainer.PerformLayout();
        AutomatischPflegenContainer.ResumeLayout(false);
        AutomatischPflegenContainer.PerformLayout();
        nupLieferzeitenTage.EndInit();
        gbLieferscheine.ResumeLayout(false);
        gbLieferscheine.PerformLayout();
        gbUstIdPruefung.ResumeLayout(false);
        gbUstIdPruefung.PerformLayout();
        tlpUstIdPruefung.ResumeLayout(false);
        tlpUstIdPruefung.PerformLayout();
        gbWawiPicklisten.ResumeLayout(false);
        gbWawiPicklisten.PerformLayout();
        tlpBestandsreservierung.ResumeLayout(false);
        tlpBestandsreservierung.PerformLayout();
        ResumeLayout(false);
    }

    #endregion

    private ComboBox cmbMeldungPotentiellerAuftragsfehler;
    private Label lblMeldungPotentiellerAuftragsfehler;
    private TableLayoutPanel DarstellungTableLayout;
    private GroupBox gbAuftraegeRechnungen;
    private GroupBox gbLieferantenbestellungen;
    private ComboBox cmbPositionsbeschreibung;
    private Label lblPositionsbeschreibung;
    private Label lblZusatzgewichte;
    private TableLayoutPanel AuftragOptionsContainer;
    private CheckBox cbPOSVorgaengeAnzeigen;
    private TableLayoutPanel LieferantenBestellungOptionsContainer;
    private CheckBox cbLieferantenbestellungFreigeben;
    private CheckBox cbLieferzeitenAutoPflegen;
    private FlowLayoutPanel AutomatischPflegenContainer;
    private Label lblBetrachteXTage;
    private NumericUpDown nupLieferzeitenTage;
    private Label lblBetrachteXTage2;
    private ToolTip ToolTipProvider;
    private CheckBox cbEingangsrechnungenNutzen;
    private readonly Dictionary<string, string> _beschreibungOptionen = new(7)
    {
        { Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Vorgaenge_ComboBox_Positionsbeschreibung_Druckvorlage_KeineBeschreibung, "N" },
        { Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Vorgaenge_ComboBox_Positionsbeschreibung_Druckvorlage_KurzeBeschreibung, "K" },
        { Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Vorgaenge_ComboBox_Positionsbeschreibung_Druckvorlage_LangeBeschreibung, "L" }
    };
    private readonly Dictionary<string, string> _verhaltenBeiAdressAenderungOptionen = new(3)
    {
        { Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Vorgaenge_ComboBox_VerhaltenBeiAdressAenderung_Fragen, "Fragen" },
        { Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Vorgaenge_ComboBox_VerhaltenBeiAdressAenderung_Uebernehmen, "Uebernehmen" },
        { Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Vorgaenge_ComboBox_VerhaltenBeiAdressAenderung_Ignorieren, "Ignorieren" }
    };
    private readonly Dictionary<string, bool> _meldungPotentiellerAuftragsfehlerOptionen = new(2)
    {
        {
            Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Vorgaenge_ComboBox_MeldungPotentiellerAuftragsfehler_BeiWarnungenUndFehlern,
            false
        },
        {
            Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Vorgaenge_ComboBox_MeldungPotentiellerAuftragsfehler_NurBeiFehlern,
            true
        }
    };
    private GroupBox gbBestandsreservierung;
    private GroupBox gbLieferscheine;
    private CheckBox cbShippingLabelsInDruckreihenfolgeEinbeziehen;
    private GroupBox gbGdpr;
    private Button btGdprAnonymize;
    private ComboBox cmbVerhaltenBeiAdressAenderung;
    private Label lblVerhaltenBeiAdressAenderung;
    private readonly CYLATRO.Wawi.Stammdaten.Core.Contracts.Gdpr.IGdprObfuscationProviderService _gdprObfuscationProviderService;
    private readonly CYLATRO.Wawi.Contracts.Windows.IMessageWindowService _messageWindowService;
    private CheckBox cbPDFsAnRechnungSpeichern;
    private GroupBox gbUstIdPruefung;
    private TableLayoutPanel tlpUstIdPruefung;
    private RadioButton rbUstIdPruefungStandard;
    private RadioButton rbUstIdPruefungMitAdressdaten;
    private GroupBox gbWawiPicklisten;
    private CheckBox cbFehlerhaftePicklistenLoeschen;
    private FlowLayoutPanel flowLayoutPanel4;
    private NumericUpDown nudAuftragZusatzgewicht;
    private TableLayoutPanel tlpBestandsreservierung;
    private RadioButton rbBestandsreservierungFiFo;
    private RadioButton rbBestandsreservierungGlobal;
}
