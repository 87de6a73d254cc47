using System.ComponentModel;
using System.Windows.Forms;

namespace melveFen.Forms.SCX.Controls;

partial class ScxAbgleichFooterControl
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
        if (disposing)
        {
            this._timer.Stop();
            this._timer.Dispose();
        }
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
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
        this.components = new Container();
        this.tlpMain = new TableLayoutPanel();
        this.lblDauer = new Label();
        this.lblStartZeitName = new Label();
        this.lblDauerName = new Label();
        this.lblStartZeit = new Label();
        this.tlpButton = new TableLayoutPanel();
        this.btnClose = new Button();
        this.btnCancel = new Button();
        this.btnLogbuch = new Button();
        this.btnAbgleichStarten = new Button();
        this.errorProvider1 = new ErrorProvider(components);
        this.tlpMain.SuspendLayout();
        this.tlpButton.SuspendLayout();
        ((ISupportInitialize)this.errorProvider1).BeginInit();
        this.SuspendLayout();
        // 
        // tlpMain
        // 
        this.tlpMain.AutoSize = true;
        this.tlpMain.ColumnCount = 6;
        this.tlpMain.ColumnStyles.Add(new ColumnStyle());
        this.tlpMain.ColumnStyles.Add(new ColumnStyle());
        this.tlpMain.ColumnStyles.Add(new ColumnStyle());
        this.tlpMain.ColumnStyles.Add(new ColumnStyle());
        this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.tlpMain.ColumnStyles.Add(new ColumnStyle());
        this.tlpMain.Controls.Add(this.lblDauer, 3, 0);
        this.tlpMain.Controls.Add(this.lblStartZeitName, 0, 0);
        this.tlpMain.Controls.Add(this.lblDauerName, 2, 0);
        this.tlpMain.Controls.Add(this.lblStartZeit, 1, 0);
        this.tlpMain.Controls.Add(this.tlpButton, 5, 0);
        this.tlpMain.Dock = DockStyle.Fill;
        this.tlpMain.Location = new System.Drawing.Point(0, 0);
        this.tlpMain.Margin = new Padding(2);
        this.tlpMain.Name = "tlpMain";
        this.tlpMain.RowCount = 2;
        this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        this.tlpMain.RowStyles.Add(new RowStyle());
        this.tlpMain.Size = new System.Drawing.Size(613, 32);
        this.tlpMain.TabIndex = 0;
        // 
        // lblDauer
        // 
        this.lblDauer.AutoSize = true;
        this.lblDauer.Dock = DockStyle.Fill;
        this.lblDauer.Location = new System.Drawing.Point(207, 0);
        this.lblDauer.Margin = new Padding(2, 0, 2, 0);
        this.lblDauer.Name = "lblDauer";
        this.lblDauer.Size = new System.Drawing.Size(49, 32);
        this.lblDauer.TabIndex = 3;
        this.lblDauer.Text = "00:00:01";
        this.lblDauer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lblStartZeitName
        // 
        this.lblStartZeitName.AutoSize = true;
        this.lblStartZeitName.Dock = DockStyle.Fill;
        this.lblStartZeitName.Location = new System.Drawing.Point(2, 0);
        this.lblStartZeitName.Margin = new Padding(2, 0, 2, 0);
        this.lblStartZeitName.Name = "lblStartZeitName";
        this.lblStartZeitName.Size = new System.Drawing.Size(48, 32);
        this.lblStartZeitName.TabIndex = 0;
        this.lblStartZeitName.Text = "Startzeit:";
        this.lblStartZeitName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lblDauerName
        // 
        this.lblDauerName.AutoSize = true;
        this.lblDauerName.Dock = DockStyle.Fill;
        this.lblDauerName.Location = new System.Drawing.Point(164, 0);
        this.lblDauerName.Margin = new Padding(2, 0, 2, 0);
        this.lblDauerName.Name = "lblDauerName";
        this.lblDauerName.Size = new System.Drawing.Size(39, 32);
        this.lblDauerName.TabIndex = 1;
        this.lblDauerName.Text = "Dauer:";
        this.lblDauerName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lblStartZeit
        // 
        this.lblStartZeit.AutoSize = true;
        this.lblStartZeit.Dock = DockStyle.Fill;
        this.lblStartZeit.Location = new System.Drawing.Point(54, 0);
        this.lblStartZeit.Margin = new Padding(2, 0, 2, 0);
        this.lblStartZeit.Name = "lblStartZeit";
        this.lblStartZeit.Size = new System.Drawing.Size(106, 32);
        this.lblStartZeit.TabIndex = 2;
        this.lblStartZeit.Text = "01.01.2000 00:00:01";
        this.lblStartZeit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // tlpButton
        // 
        this.tlpButton.AutoSize = true;
        this.tlpButton.ColumnCount = 5;
        this.tlpButton.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.tlpButton.ColumnStyles.Add(new ColumnStyle());
        this.tlpButton.ColumnStyles.Add(new ColumnStyle());
        this.tlpButton.ColumnStyles.Add(new ColumnStyle());
        this.tlpButton.ColumnStyles.Add(new ColumnStyle());
        this.tlpButton.Controls.Add(this.btnClose, 4, 0);
        this.tlpButton.Controls.Add(this.btnCancel, 3, 0);
        this.tlpButton.Controls.Add(this.btnLogbuch, 2, 0);
        this.tlpButton.Controls.Add(this.btnAbgleichStarten, 1, 0);
        this.tlpButton.Dock = DockStyle.Fill;
        this.tlpButton.Location = new System.Drawing.Point(267, 2);
        this.tlpButton.Margin = new Padding(2);
        this.tlpButton.Name = "tlpButton";
        this.tlpButton.RowCount = 1;
        this.tlpButton.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        this.tlpButton.Size = new System.Drawing.Size(344, 28);
        this.tlpButton.TabIndex = 4;
        // 
        // btnClose
        // 
        this.btnClose.AutoSize = true;
        this.btnClose.Dock = DockStyle.Fill;
        this.btnClose.Location = new System.Drawing.Point(278, 2);
        this.btnClose.Margin = new Padding(2);
        this.btnClose.Name = "btnClose";
        this.btnClose.Size = new System.Drawing.Size(64, 24);
        this.btnClose.TabIndex = 2;
        this.btnClose.Text = "Schließen";
        this.btnClose.UseVisualStyleBackColor = true;
        // 
        // btnCancel
        // 
        this.btnCancel.AutoSize = true;
        this.btnCancel.Dock = DockStyle.Fill;
        this.btnCancel.Location = new System.Drawing.Point(162, 2);
        this.btnCancel.Margin = new Padding(2);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(112, 24);
        this.btnCancel.TabIndex = 1;
        this.btnCancel.Text = "Abgleich abbrechen";
        this.btnCancel.UseVisualStyleBackColor = true;
        // 
        // btnLogbuch
        // 
        this.btnLogbuch.AutoSize = true;
        this.btnLogbuch.Dock = DockStyle.Fill;
        this.btnLogbuch.Location = new System.Drawing.Point(99, 2);
        this.btnLogbuch.Margin = new Padding(2);
        this.btnLogbuch.Name = "btnLogbuch";
        this.btnLogbuch.Size = new System.Drawing.Size(59, 24);
        this.btnLogbuch.TabIndex = 0;
        this.btnLogbuch.Text = "Logbuch";
        this.btnLogbuch.UseVisualStyleBackColor = true;
        // 
        // btnAbgleichStarten
        // 
        this.btnAbgleichStarten.AutoSize = true;
        this.btnAbgleichStarten.Dock = DockStyle.Fill;
        this.btnAbgleichStarten.Location = new System.Drawing.Point(2, 2);
        this.btnAbgleichStarten.Margin = new Padding(2);
        this.btnAbgleichStarten.Name = "btnAbgleichStarten";
        this.btnAbgleichStarten.Size = new System.Drawing.Size(93, 24);
        this.btnAbgleichStarten.TabIndex = 3;
        this.btnAbgleichStarten.Text = "Abgleich starten";
        this.btnAbgleichStarten.UseVisualStyleBackColor = true;
        // 
        // errorProvider1
        // 
        this.errorProvider1.ContainerControl = this;
        // 
        // ScxAbgleichFooterControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.tlpMain);
        this.Margin = new Padding(2);
        this.MinimumSize = new System.Drawing.Size(518, 32);
        this.Name = "ScxAbgleichFooterControl";
        this.Size = new System.Drawing.Size(613, 32);
        this.tlpMain.ResumeLayout(false);
        this.tlpMain.PerformLayout();
        this.tlpButton.ResumeLayout(false);
        this.tlpButton.PerformLayout();
        ((ISupportInitialize)this.errorProvider1).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.TableLayoutPanel tlpMain;
    private System.Windows.Forms.Label            lblStartZeitName;
    private System.Windows.Forms.Label            lblDauerName;
    private readonly System.Diagnostics.Stopwatch      _stopwatch   = new System.Diagnostics.Stopwatch();
    private readonly System.Windows.Forms.Timer        _timer       = new System.Windows.Forms.Timer();
    private System.Windows.Forms.ErrorProvider         errorProvider1;
    private readonly talteNor.Actions.SimpleAction  _logbuchAction     = new talteNor.Actions.SimpleAction();
    private readonly talteNor.Actions.SimpleAction  _cancelAction     = new talteNor.Actions.SimpleAction();
    private readonly talteNor.Actions.SimpleAction  _closeAction     = new talteNor.Actions.SimpleAction();
    private readonly talteNor.Actions.SimpleAction  _startAction     = new talteNor.Actions.SimpleAction();
    private System.Windows.Forms.Label            lblDauer;
    private System.Windows.Forms.Label            lblStartZeit;
    private System.Windows.Forms.TableLayoutPanel tlpButton;
    private System.Windows.Forms.Button           btnClose;
    private System.Windows.Forms.Button           btnCancel;
    private System.Windows.Forms.Button           btnLogbuch;
    private System.Windows.Forms.Button           btnAbgleichStarten;
}
