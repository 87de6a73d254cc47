#region Imports

using System;
using System.Drawing;
using System.Resources;
using privaNix;
using talteNor.Amazon;
#endregion

namespace talteNor.Statistik
{
    partial class cylatroStatistikSpez
    {
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.TableLayoutPanel tlpInner;
        private System.Windows.Forms.Panel pnChart;
        private System.Windows.Forms.Panel pnOptions;
        private System.Windows.Forms.Panel pnSettings;
        private cylatroLabel lblZeitraum;
        private cylatroComboBoxExt cbTime;
        private cylatroIconButton btnDrucken;
        private cylatroIconButton btnSpeichern;
        private cylatroIconButton btnVollbild;
        private talteNor.Amazon.lanvaFentripButton btnVorlageAuswaehlen;
        private cylatroLabel lblTyp;
        private cylatroComboBoxExt cbTyp;
        private System.Windows.Forms.Panel pnBrutto;
        private System.Windows.Forms.CheckBox cbBrutto;
        private cylatroLabel lblBrutto;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(cylatroStatistikSpez));
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.tlpInner = new System.Windows.Forms.TableLayoutPanel();
            this.pnChart = new System.Windows.Forms.Panel();
            this.pnOptions = new System.Windows.Forms.Panel();
            this.pnBrutto = new System.Windows.Forms.Panel();
            this.cbBrutto = new System.Windows.Forms.CheckBox();
            this.pnSettings = new System.Windows.Forms.Panel();
            this.lblBrutto = new privaNix.cylatroLabel();
            this.btnDrucken = new privaNix.cylatroIconButton();
            this.btnSpeichern = new privaNix.cylatroIconButton();
            this.btnVollbild = new privaNix.cylatroIconButton();
            this.btnVorlageAuswaehlen = new talteNor.Amazon.lanvaFentripButton(this.components);
            this.lblTyp = new privaNix.cylatroLabel();
            this.cbTyp = new cylatroComboBoxExt();
            this.lblZeitraum = new privaNix.cylatroLabel();
            this.cbTime = new cylatroComboBoxExt();
            this.tlpMain.SuspendLayout();
            this.tlpInner.SuspendLayout();
            this.pnOptions.SuspendLayout();
            this.pnBrutto.SuspendLayout();
            this.pnSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.tlpInner, 0, 1);
            this.tlpMain.Controls.Add(this.pnSettings, 0, 0);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Size = new System.Drawing.Size(530, 325);
            this.tlpMain.TabIndex = 0;
            // 
            // tlpInner
            // 
            this.tlpInner.ColumnCount = 2;
            this.tlpInner.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpInner.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpInner.Controls.Add(this.pnChart, 0, 0);
            this.tlpInner.Controls.Add(this.pnOptions, 1, 0);
            this.tlpInner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpInner.Location = new System.Drawing.Point(3, 38);
            this.tlpInner.Name = "tlpInner";
            this.tlpInner.RowCount = 1;
            this.tlpInner.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpInner.Size = new System.Drawing.Size(524, 284);
            this.tlpInner.TabIndex = 0;
            // 
            // pnChart
            // 
            this.pnChart.AutoSize = true;
            this.pnChart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnChart.Location = new System.Drawing.Point(3, 3);
            this.pnChart.Name = "pnChart";
            this.pnChart.Size = new System.Drawing.Size(478, 278);
            this.pnChart.TabIndex = 0;
            // 
            // pnOptions
            // 
            this.pnOptions.Controls.Add(this.pnBrutto);
            this.pnOptions.Controls.Add(this.btnDrucken);
            this.pnOptions.Controls.Add(this.btnSpeichern);
            this.pnOptions.Controls.Add(this.btnVollbild);
            this.pnOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnOptions.Location = new System.Drawing.Point(487, 3);
            this.pnOptions.Name = "pnOptions";
            this.pnOptions.Size = new System.Drawing.Size(34, 278);
            this.pnOptions.TabIndex = 1;
            // 
            // pnBrutto
            // 
            this.pnBrutto.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.pnBrutto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnBrutto.Controls.Add(this.lblBrutto);
            this.pnBrutto.Controls.Add(this.cbBrutto);
            this.pnBrutto.Location = new System.Drawing.Point(5, 162);
            this.pnBrutto.Name = "pnBrutto";
            this.pnBrutto.Size = new System.Drawing.Size(29, 113);
            this.pnBrutto.TabIndex = 12;
            this.pnBrutto.Visible = false;
            // 
            // cbBrutto
            // 
            this.cbBrutto.AutoSize = true;
            this.cbBrutto.Location = new System.Drawing.Point(7, 90);
            this.cbBrutto.Name = "cbBrutto";
            this.cbBrutto.Size = new System.Drawing.Size(15, 14);
            this.cbBrutto.TabIndex = 16;
            this.cbBrutto.UseVisualStyleBackColor = true;
            // 
            // pnSettings
            // 
            this.pnSettings.Controls.Add(this.btnVorlageAuswaehlen);
            this.pnSettings.Controls.Add(this.lblTyp);
            this.pnSettings.Controls.Add(this.cbTyp);
            this.pnSettings.Controls.Add(this.lblZeitraum);
            this.pnSettings.Controls.Add(this.cbTime);
            this.pnSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnSettings.Location = new System.Drawing.Point(3, 3);
            this.pnSettings.Name = "pnSettings";
            this.pnSettings.Size = new System.Drawing.Size(524, 29);
            this.pnSettings.TabIndex = 1;
            // 
            // lblBrutto
            // 
            this.lblBrutto.BorderColor = System.Drawing.Color.Transparent;
            this.lblBrutto.BorderWidth = 0;
            this.lblBrutto.ForeColor = System.Drawing.Color.Black;
            this.lblBrutto.FromColor = System.Drawing.Color.Transparent;
            this.lblBrutto.Location = new System.Drawing.Point(7, 8);
            this.lblBrutto.Name = "lblBrutto";
            this.lblBrutto.OrangeBox = false;
            this.lblBrutto.Size = new System.Drawing.Size(17, 79);
            this.lblBrutto.TabIndex = 17;
            this.lblBrutto.Text = "B\r\nr\r\nu\r\nt\r\nt\r\no";
            this.lblBrutto.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBrutto.ToColor = System.Drawing.Color.Transparent;
            // 
            // btnDrucken
            // 
            this.btnDrucken.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnDrucken.Enabled = false;
            this.btnDrucken.Image = ((System.Drawing.Image)(resources.GetObject("btnDrucken.Image")));
            this.btnDrucken.Location = new System.Drawing.Point(5, 70);
            this.btnDrucken.Margin = new System.Windows.Forms.Padding(2);
            this.btnDrucken.Name = "btnDrucken";
            this.btnDrucken.Size = new System.Drawing.Size(27, 29);
            this.btnDrucken.TabIndex = 7;
            this.btnDrucken.ToolTip = "Dient zum Druck der grafischen Auswertung.";
            this.btnDrucken.UseVisualStyleBackColor = true;
            this.btnDrucken.Click += new System.EventHandler(this.btnDrucken_Click);
            // 
            // btnSpeichern
            // 
            this.btnSpeichern.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnSpeichern.Enabled = false;
            this.btnSpeichern.Image = ((System.Drawing.Image)(resources.GetObject("btnSpeichern.Image")));
            this.btnSpeichern.Location = new System.Drawing.Point(5, 36);
            this.btnSpeichern.Margin = new System.Windows.Forms.Padding(2);
            this.btnSpeichern.Name = "btnSpeichern";
            this.btnSpeichern.Size = new System.Drawing.Size(27, 29);
            this.btnSpeichern.TabIndex = 6;
            this.btnSpeichern.ToolTip = "Dient zum Speichern der grafischen Auswertung als Bild.";
            this.btnSpeichern.UseVisualStyleBackColor = true;
            this.btnSpeichern.Click += new System.EventHandler(this.btnSpeichern_Click);
            // 
            // btnVollbild
            // 
            this.btnVollbild.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnVollbild.Enabled = false;
            this.btnVollbild.Image = ((System.Drawing.Image)(resources.GetObject("btnVollbild.Image")));
            this.btnVollbild.Location = new System.Drawing.Point(5, 2);
            this.btnVollbild.Margin = new System.Windows.Forms.Padding(2);
            this.btnVollbild.Name = "btnVollbild";
            this.btnVollbild.Size = new System.Drawing.Size(27, 29);
            this.btnVollbild.TabIndex = 5;
            this.btnVollbild.ToolTip = "Dient zur Anzeige der grafischen Auswertung in einem neuen Fenster.";
            this.btnVollbild.UseVisualStyleBackColor = true;
            this.btnVollbild.Click += new System.EventHandler(this.btnVollbild_Click);
            // 
            // btnVorlageAuswaehlen
            // 
            this.btnVorlageAuswaehlen.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnVorlageAuswaehlen.ClickedImage = "SplitButtonClickedImage.gif";
            this.btnVorlageAuswaehlen.DisabledImage = "SplitButtonDisabledImage.gif";
            this.btnVorlageAuswaehlen.FocusedImage = "SplitButtonHoverImage.gif";
            this.btnVorlageAuswaehlen.HoverImage = "SplitButtonHoverImage.gif";
            this.btnVorlageAuswaehlen.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnVorlageAuswaehlen.ImageKey = "SplitButtonImage.gif";
            this.btnVorlageAuswaehlen.Location = new System.Drawing.Point(442, 3);
            this.btnVorlageAuswaehlen.Name = "btnVorlageAuswaehlen";
            this.btnVorlageAuswaehlen.NormalImage = "SplitButtonImage.gif";
            this.btnVorlageAuswaehlen.Size = new System.Drawing.Size(79, 21);
            this.btnVorlageAuswaehlen.TabIndex = 14;
            this.btnVorlageAuswaehlen.Text = "Auswahl";
            this.btnVorlageAuswaehlen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnVorlageAuswaehlen.UseVisualStyleBackColor = true;
            // 
            // lblTyp
            // 
            this.lblTyp.AutoSize = true;
            this.lblTyp.BorderColor = System.Drawing.Color.Transparent;
            this.lblTyp.BorderWidth = 0;
            this.lblTyp.ForeColor = System.Drawing.Color.Black;
            this.lblTyp.FromColor = System.Drawing.Color.Transparent;
            this.lblTyp.Location = new System.Drawing.Point(4, 6);
            this.lblTyp.Name = "lblTyp";
            this.lblTyp.OrangeBox = false;
            this.lblTyp.Size = new System.Drawing.Size(28, 13);
            this.lblTyp.TabIndex = 13;
            this.lblTyp.Text = "Typ:";
            this.lblTyp.ToColor = System.Drawing.Color.Transparent;
            // 
            // cbTyp
            // 
            this.cbTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTyp.FormattingEnabled = true;
            this.cbTyp.Location = new System.Drawing.Point(38, 3);
            this.cbTyp.Name = "cbTyp";
            this.cbTyp.Size = new System.Drawing.Size(164, 21);
            this.cbTyp.TabIndex = 12;
            // 
            // lblZeitraum
            // 
            this.lblZeitraum.AutoSize = true;
            this.lblZeitraum.BorderColor = System.Drawing.Color.Transparent;
            this.lblZeitraum.BorderWidth = 0;
            this.lblZeitraum.ForeColor = System.Drawing.Color.Black;
            this.lblZeitraum.FromColor = System.Drawing.Color.Transparent;
            this.lblZeitraum.Location = new System.Drawing.Point(208, 6);
            this.lblZeitraum.Name = "lblZeitraum";
            this.lblZeitraum.OrangeBox = false;
            this.lblZeitraum.Size = new System.Drawing.Size(51, 13);
            this.lblZeitraum.TabIndex = 2;
            this.lblZeitraum.Text = "Zeitraum:";
            this.lblZeitraum.ToColor = System.Drawing.Color.Transparent;
            // 
            // cbTime
            // 
            this.cbTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTime.FormattingEnabled = true;
            this.cbTime.Location = new System.Drawing.Point(265, 3);
            this.cbTime.Name = "cbTime";
            this.cbTime.Size = new System.Drawing.Size(131, 21);
            this.cbTime.TabIndex = 1;
            // 
            // cylatroStatistikSpez
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.tlpMain);
            this.Name = "cylatroStatistikSpez";
            this.Size = new System.Drawing.Size(530, 325);
            this.tlpMain.ResumeLayout(false);
            this.tlpInner.ResumeLayout(false);
            this.tlpInner.PerformLayout();
            this.pnOptions.ResumeLayout(false);
            this.pnBrutto.ResumeLayout(false);
            this.pnBrutto.PerformLayout();
            this.pnSettings.ResumeLayout(false);
            this.pnSettings.PerformLayout();
            this.ResumeLayout(false);
        }
    }

}
