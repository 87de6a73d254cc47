using System.Windows.Forms;

namespace melveFen.Forms.Logging.Controls.Pos;

partial class PosLogeintragFilterControl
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

    #region Vom Komponentendesigner generierter Code

    /// <summary> 
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        errorProvider1 = new ErrorProvider(components);
        btnDeleteFilters = new Button();
        stbText = new privaNix.SearchTextBox();
        tableLayoutPanel1 = new TableLayoutPanel();
        cmbKonten = new ComboBox();
        cmbSchweregrad = new ComboBox();
        btnRefresh = new Button();
        ((System.ComponentModel.ISupportInitialize)errorProvider1).BeginInit();
        tableLayoutPanel1.SuspendLayout();
        SuspendLayout();
        // 
        // errorProvider1
        // 
        errorProvider1.ContainerControl = this;
        // 
        // btnDeleteFilters
        // 
        btnDeleteFilters.AutoSize = true;
        btnDeleteFilters.AutoSizeMode = AutoSizeMode.GrowOnly;
        btnDeleteFilters.BackColor = System.Drawing.SystemColors.Control;
        btnDeleteFilters.Dock = DockStyle.Fill;
        btnDeleteFilters.Image = Properties.Resources.Abort;
        btnDeleteFilters.Location = new System.Drawing.Point(1052, 4);
        btnDeleteFilters.Margin = new Padding(4, 4, 4, 4);
        btnDeleteFilters.Name = "btnDeleteFilters";
        btnDeleteFilters.Size = new System.Drawing.Size(22, 24);
        btnDeleteFilters.TabIndex = 4;
        btnDeleteFilters.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        btnDeleteFilters.UseVisualStyleBackColor = true;
        btnDeleteFilters.Click += btnDeleteFilters_Click;
        // 
        // stbText
        // 
        stbText.CueText = "Meldungstext";
        stbText.Dock = DockStyle.Fill;
        stbText.Location = new System.Drawing.Point(4, 4);
        stbText.Margin = new Padding(4, 4, 4, 4);
        stbText.Name = "stbText";
        stbText.Size = new System.Drawing.Size(332, 22);
        stbText.TabIndex = 0;
        // 
        // tableLayoutPanel1
        // 
        tableLayoutPanel1.AutoSize = true;
        tableLayoutPanel1.ColumnCount = 10;
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.Controls.Add(stbText, 0, 0);
        tableLayoutPanel1.Controls.Add(btnDeleteFilters, 7, 0);
        tableLayoutPanel1.Controls.Add(cmbKonten, 1, 0);
        tableLayoutPanel1.Controls.Add(cmbSchweregrad, 2, 0);
        tableLayoutPanel1.Controls.Add(btnRefresh, 6, 0);
        tableLayoutPanel1.Dock = DockStyle.Fill;
        tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
        tableLayoutPanel1.Margin = new Padding(4, 4, 4, 4);
        tableLayoutPanel1.Name = "tableLayoutPanel1";
        tableLayoutPanel1.RowCount = 3;
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tableLayoutPanel1.Size = new System.Drawing.Size(1505, 102);
        tableLayoutPanel1.TabIndex = 0;
        // 
        // cmbKonten
        // 
        cmbKonten.Dock = DockStyle.Fill;
        cmbKonten.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbKonten.FormattingEnabled = true;
        cmbKonten.Location = new System.Drawing.Point(344, 4);
        cmbKonten.Margin = new Padding(4, 4, 4, 4);
        cmbKonten.Name = "cmbKonten";
        cmbKonten.Size = new System.Drawing.Size(332, 24);
        cmbKonten.TabIndex = 8;
        // 
        // cmbSchweregrad
        // 
        cmbSchweregrad.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbSchweregrad.DropDownWidth = 250;
        cmbSchweregrad.FormattingEnabled = true;
        cmbSchweregrad.Location = new System.Drawing.Point(684, 4);
        cmbSchweregrad.Margin = new Padding(4, 4, 4, 4);
        cmbSchweregrad.Name = "cmbSchweregrad";
        cmbSchweregrad.Size = new System.Drawing.Size(332, 24);
        cmbSchweregrad.TabIndex = 9;
        // 
        // btnRefresh
        // 
        btnRefresh.AutoSize = true;
        btnRefresh.AutoSizeMode = AutoSizeMode.GrowOnly;
        btnRefresh.Dock = DockStyle.Fill;
        btnRefresh.Image = Properties.Resources.refresh;
        btnRefresh.Location = new System.Drawing.Point(1023, 3);
        btnRefresh.Name = "btnRefresh";
        btnRefresh.Size = new System.Drawing.Size(22, 26);
        btnRefresh.TabIndex = 10;
        btnRefresh.UseVisualStyleBackColor = true;
        // 
        // PosLogeintragFilterControl
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
        AutoScaleMode = AutoScaleMode.Font;
        AutoSize = true;
        Controls.Add(tableLayoutPanel1);
        Margin = new Padding(4, 4, 4, 4);
        Name = "PosLogeintragFilterControl";
        Size = new System.Drawing.Size(1505, 102);
        ((System.ComponentModel.ISupportInitialize)errorProvider1).EndInit();
        tableLayoutPanel1.ResumeLayout(false);
        tableLayoutPanel1.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion
    private privaNix.SearchTextBox stbText;
    private ErrorProvider errorProvider1;
    private TableLayoutPanel tableLayoutPanel1;
    private Button btnDeleteFilters;
    private ComboBox cmbKonten;
    private ComboBox cmbSchweregrad;
    private Button btnRefresh;
}
