using melveFen.Forms.Statistik.Form.Controls;
using melveFen.Forms.Statistik.Form.VorlagenPicker;

namespace melveFen.Forms.Statistik.GlobaleStatistik
{
    public partial class GlobaleStatistikverwaltungForm
    {
        private System.ComponentModel.IContainer components;

        private VorlagenPickerControl _vorlagenPicker1;
        private ChartEinstellungen.ChartControl chartControl1;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.ProgressBar pbProgress;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnAuswertungStarten;
        private StatistikEinstellungenTabControl tpEinschraenkungen;
        private System.Windows.Forms.TableLayoutPanel tlpStatus;
        private System.Windows.Forms.TableLayoutPanel tlpEinstellungen;
        private System.Windows.Forms.Label lblRechte;
        private System.Windows.Forms.LinkLabel lbMehrDetails;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.TableLayoutPanel tlpChart;


        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pbProgress = new System.Windows.Forms.ProgressBar();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnAuswertungStarten = new System.Windows.Forms.Button();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.tlpEinstellungen = new System.Windows.Forms.TableLayoutPanel();
            this.lblRechte = new System.Windows.Forms.Label();
            this.lbMehrDetails = new System.Windows.Forms.LinkLabel();
            this.tlpStatus = new System.Windows.Forms.TableLayoutPanel();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.tlpChart = new System.Windows.Forms.TableLayoutPanel();
            this.chartControl1 = new melveFen.Forms.Statistik.GlobaleStatistik.ChartEinstellungen.ChartControl();
            this._vorlagenPicker1 = new melveFen.Forms.Statistik.Form.VorlagenPicker.VorlagenPickerControl();
            this.tpEinschraenkungen = new melveFen.Forms.Statistik.Form.Controls.StatistikEinstellungenTabControl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.tlpEinstellungen.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.tlpChart.SuspendLayout();
            this.SuspendLayout();
            //
            // pbProgress
            //
            this.pbProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbProgress.Location = new System.Drawing.Point(3, 3);
            this.pbProgress.Name = "pbProgress";
            this.pbProgress.Size = new System.Drawing.Size(281, 32);
            this.pbProgress.TabIndex = 0;
            //
            // lblStatus
            //
            this.lblStatus.AutoSize = true;
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStatus.Location = new System.Drawing.Point(290, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(281, 38);
            this.lblStatus.TabIndex = 1;
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // btnAuswertungStarten
            //
            this.btnAuswertungStarten.AutoSize = true;
            this.btnAuswertungStarten.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.btnAuswertungStarten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAuswertungStarten.Location = new System.Drawing.Point(462, 3);
            this.btnAuswertungStarten.MinimumSize = new System.Drawing.Size(100, 25);
            this.btnAuswertungStarten.Name = "btnAuswertungStarten";
            this.btnAuswertungStarten.Size = new System.Drawing.Size(108, 32);
            this.btnAuswertungStarten.TabIndex = 4;
            this.btnAuswertungStarten.Text = "Auswertung starten";
            this.btnAuswertungStarten.UseVisualStyleBackColor = true;
            //
            // errorProvider1
            //
            this.errorProvider1.ContainerControl = this;
            //
            // tlpEinstellungen
            //
            this.tlpEinstellungen.AutoSize = true;
            this.tlpEinstellungen.ColumnCount = 4;
            this.tlpEinstellungen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpEinstellungen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpEinstellungen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpEinstellungen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpEinstellungen.Controls.Add(this.lblRechte, 1, 0);
            this.tlpEinstellungen.Controls.Add(this.lbMehrDetails, 2, 0);
            this.tlpEinstellungen.Controls.Add(this.btnAuswertungStarten, 3, 0);
            this.tlpEinstellungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpEinstellungen.Location = new System.Drawing.Point(0, 780);
            this.tlpEinstellungen.Margin = new System.Windows.Forms.Padding(0);
            this.tlpEinstellungen.Name = "tlpEinstellungen";
            this.tlpEinstellungen.RowCount = 1;
            this.tlpEinstellungen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpEinstellungen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tlpEinstellungen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tlpEinstellungen.Size = new System.Drawing.Size(573, 38);
            this.tlpEinstellungen.TabIndex = 1;
            //
            // lblRechte
            //
            this.lblRechte.AutoSize = true;
            this.lblRechte.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRechte.Location = new System.Drawing.Point(276, 0);
            this.lblRechte.Name = "lblRechte";
            this.lblRechte.Size = new System.Drawing.Size(89, 38);
            this.lblRechte.TabIndex = 3;
            this.lblRechte.Text = "Fehlende Rechte";
            this.lblRechte.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // lbMehrDetails
            //
            this.lbMehrDetails.AutoSize = true;
            this.lbMehrDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbMehrDetails.Location = new System.Drawing.Point(371, 0);
            this.lbMehrDetails.Name = "lbMehrDetails";
            this.lbMehrDetails.Size = new System.Drawing.Size(85, 38);
            this.lbMehrDetails.TabIndex = 4;
            this.lbMehrDetails.TabStop = true;
            this.lbMehrDetails.Text = "Details anzeigen";
            this.lbMehrDetails.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // tlpStatus
            //
            this.tlpStatus.AutoSize = true;
            this.tlpStatus.ColumnCount = 2;
            this.tlpStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpStatus.Location = new System.Drawing.Point(498, 0);
            this.tlpStatus.Margin = new System.Windows.Forms.Padding(0);
            this.tlpStatus.Name = "tlpStatus";
            this.tlpStatus.RowCount = 1;
            this.tlpStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpStatus.Size = new System.Drawing.Size(498, 103);
            this.tlpStatus.TabIndex = 2;
            //
            // tlpMain
            //
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.tlpEinstellungen, 0, 2);
            this.tlpMain.Controls.Add(this.tlpChart, 1, 2);
            this.tlpMain.Controls.Add(this.chartControl1, 1, 0);
            this.tlpMain.Controls.Add(this._vorlagenPicker1, 0, 0);
            this.tlpMain.Controls.Add(this.tpEinschraenkungen, 0, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.Size = new System.Drawing.Size(1147, 818);
            this.tlpMain.TabIndex = 4;
            //
            // tlpChart
            //
            this.tlpChart.AutoSize = true;
            this.tlpChart.ColumnCount = 2;
            this.tlpChart.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpChart.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpChart.Controls.Add(this.pbProgress, 0, 0);
            this.tlpChart.Controls.Add(this.lblStatus, 1, 0);
            this.tlpChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpChart.Location = new System.Drawing.Point(573, 780);
            this.tlpChart.Margin = new System.Windows.Forms.Padding(0);
            this.tlpChart.Name = "tlpChart";
            this.tlpChart.RowCount = 1;
            this.tlpChart.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpChart.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tlpChart.Size = new System.Drawing.Size(574, 38);
            this.tlpChart.TabIndex = 2;
            //
            // chartControl1
            //
            this.chartControl1.Datasource = null;
            this.chartControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControl1.KannZoom = true;
            this.chartControl1.Location = new System.Drawing.Point(576, 3);
            this.chartControl1.Name = "chartControl1";
            this.tlpMain.SetRowSpan(this.chartControl1, 2);
            this.chartControl1.Size = new System.Drawing.Size(568, 774);
            this.chartControl1.TabIndex = 3;
            //
            // _vorlagenPicker1
            //
            this._vorlagenPicker1.AutoSize = true;
            this._vorlagenPicker1.DataSource = null;
            this._vorlagenPicker1.Dock = System.Windows.Forms.DockStyle.Fill;
            this._vorlagenPicker1.Location = new System.Drawing.Point(3, 3);
            this._vorlagenPicker1.Name = "_vorlagenPicker1";
            this._vorlagenPicker1.Size = new System.Drawing.Size(567, 384);
            this._vorlagenPicker1.TabIndex = 0;
            //
            // tpEinschraenkungen
            //
            this.tpEinschraenkungen.Datasource = null;
            this.tpEinschraenkungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpEinschraenkungen.Location = new System.Drawing.Point(3, 393);
            this.tpEinschraenkungen.Name = "tpEinschraenkungen";
            this.tpEinschraenkungen.Size = new System.Drawing.Size(567, 384);
            this.tpEinschraenkungen.TabIndex = 2;
            //
            // GlobaleStatistikverwaltungForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1147, 818);
            this.CloseOnEscape = false;
            this.Controls.Add(this.tlpMain);
            this.Name = "GlobaleStatistikverwaltungForm";
            this.Text = "Statistikverwaltung";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.tlpEinstellungen.ResumeLayout(false);
            this.tlpEinstellungen.PerformLayout();
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.tlpChart.ResumeLayout(false);
            this.tlpChart.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
