namespace melveFen.Forms.Beschaffungsverwaltung.Lieferantenliste.Forms;

partial class FilterControl
{
    /// <summary> 
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer? components = null;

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
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(FilterControl));
        this.errorProvider1 = new System.Windows.Forms.ErrorProvider(components);
        this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
        this.btnDeleteFilters = new System.Windows.Forms.Button();
        this.stbLieferant = new privaNix.CustomizableSearchTextBox();
        this.btnRefresh = new System.Windows.Forms.Button();
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
        this.tableLayoutPanel2.SuspendLayout();
        this.SuspendLayout();
        // 
        // errorProvider1
        // 
        this.errorProvider1.ContainerControl = this;
        // 
        // tableLayoutPanel2
        // 
        this.tableLayoutPanel2.AutoSize = true;
        this.tableLayoutPanel2.ColumnCount = 4;
        this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel2.Controls.Add(this.btnDeleteFilters, 2, 0);
        this.tableLayoutPanel2.Controls.Add(this.stbLieferant, 0, 0);
        this.tableLayoutPanel2.Controls.Add(this.btnRefresh, 1, 0);
        this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
        this.tableLayoutPanel2.Name = "tableLayoutPanel2";
        this.tableLayoutPanel2.RowCount = 1;
        this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tableLayoutPanel2.Size = new System.Drawing.Size(1227, 35);
        this.tableLayoutPanel2.TabIndex = 0;
        // 
        // btnDeleteFilters
        // 
        this.btnDeleteFilters.BackColor = System.Drawing.SystemColors.Control;
        this.btnDeleteFilters.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("btnDeleteFilters.Image")));
        this.btnDeleteFilters.Location = new System.Drawing.Point(195, 3);
        this.btnDeleteFilters.Name = "btnDeleteFilters";
        this.btnDeleteFilters.Size = new System.Drawing.Size(20, 21);
        this.btnDeleteFilters.TabIndex = 2;
        this.btnDeleteFilters.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        this.btnDeleteFilters.UseVisualStyleBackColor = true;
        this.btnDeleteFilters.Click += new System.EventHandler(this.btnDeleteFilters_Click);
        // 
        // stbLieferant
        // 
        this.stbLieferant.AllowExactSearch = true;
        this.stbLieferant.CueText = "Lieferant";
        this.stbLieferant.Dock = System.Windows.Forms.DockStyle.Fill;
        this.stbLieferant.Location = new System.Drawing.Point(3, 3);
        this.stbLieferant.Name = "stbLieferant";
        this.stbLieferant.SearchFields = null;
        this.stbLieferant.Size = new System.Drawing.Size(160, 20);
        this.stbLieferant.TabIndex = 0;
        this.stbLieferant.Search += new System.EventHandler<System.EventArgs>(this.stbGeneric_Search);
        // 
        // btnRefresh
        // 
        this.btnRefresh.BackColor = System.Drawing.SystemColors.Control;
        this.btnRefresh.Image = Properties.Resources.refresh;
        this.btnRefresh.Location = new System.Drawing.Point(169, 3);
        this.btnRefresh.Name = "btnRefresh";
        this.btnRefresh.Size = new System.Drawing.Size(20, 21);
        this.btnRefresh.TabIndex = 1;
        this.btnRefresh.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        this.btnRefresh.UseVisualStyleBackColor = true;
        this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
        // 
        // FilterControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoSize = true;
        this.Controls.Add(this.tableLayoutPanel2);
        this.Name = "FilterControl";
        this.Size = new System.Drawing.Size(1227, 35);
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
        this.tableLayoutPanel2.ResumeLayout(false);
        this.tableLayoutPanel2.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.ErrorProvider                   errorProvider1;
    private System.Windows.Forms.TableLayoutPanel                tableLayoutPanel2;
    private System.Windows.Forms.Button                          btnDeleteFilters;
    private privaNix.CustomizableSearchTextBox            stbLieferant;
    private System.Windows.Forms.Button                          btnRefresh;
}
