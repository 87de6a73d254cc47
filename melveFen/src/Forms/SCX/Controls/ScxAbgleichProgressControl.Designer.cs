using System.ComponentModel;

namespace melveFen.Forms.SCX.Controls;

partial class ScxAbgleichProgressControl
{
    private IContainer components =null;
    private System.Windows.Forms.TableLayoutPanel tlpMain;
    private readonly System.Windows.Forms.Timer        _timer = new System.Windows.Forms.Timer();
    private System.Windows.Forms.Label                 lblProgressMessage;
    private System.Windows.Forms.ProgressBar           progressBar;

    #region Vom Komponenten-Designer generierter Code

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

    /// <summary> 
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
        this.tlpMain           = new System.Windows.Forms.TableLayoutPanel();
        this.lblProgressMessage = new System.Windows.Forms.Label();
        this.progressBar        = new System.Windows.Forms.ProgressBar();
        this.tlpMain.SuspendLayout();
        this.SuspendLayout();
        // 
        // tlpMain
        // 
        this.tlpMain.AutoSize = true;
        this.tlpMain.ColumnCount = 1;
        this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tlpMain.Controls.Add(this.lblProgressMessage, 0, 0);
        this.tlpMain.Controls.Add(this.progressBar, 0, 1);
        this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tlpMain.Location = new System.Drawing.Point(0, 0);
        this.tlpMain.Name = "tlpMain";
        this.tlpMain.RowCount = 3;
        this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tlpMain.Size = new System.Drawing.Size(500, 50);
        this.tlpMain.TabIndex = 0;
        // 
        // lblProgressMessage
        // 
        this.lblProgressMessage.AutoSize = true;
        this.lblProgressMessage.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblProgressMessage.Location = new System.Drawing.Point(3, 0);
        this.lblProgressMessage.Name = "lblProgressMessage";
        this.lblProgressMessage.Size = new System.Drawing.Size(494, 17);
        this.lblProgressMessage.TabIndex = 0;
        this.lblProgressMessage.Text = "Manueller Abgleich nicht gestartet";
        this.lblProgressMessage.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // progressBar
        // 
        this.progressBar.Dock = System.Windows.Forms.DockStyle.Fill;
        this.progressBar.Location = new System.Drawing.Point(3, 20);
        this.progressBar.Name = "progressBar";
        this.progressBar.Size = new System.Drawing.Size(494, 23);
        this.progressBar.TabIndex = 1;
        // 
        // OnlineshopAbgleichProgressControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.tlpMain);
        this.MinimumSize = new System.Drawing.Size(500, 50);
        this.Name = "OnlineshopAbgleichProgressControl";
        this.Size = new System.Drawing.Size(500, 50);
        this.tlpMain.ResumeLayout(false);
        this.tlpMain.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
