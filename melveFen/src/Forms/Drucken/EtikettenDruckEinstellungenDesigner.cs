/*
 * Builds the fixed-size label-print dialog. A group box holds the label and the number field, and
 * the checkbox sits on the group box's top edge where a caption would be; the caption itself is
 * only spaces. Two buttons below start or cancel printing, and the checkbox and both buttons are
 * wired to the handlers in the other part of the class.
 */
using System;

namespace melveFen.Forms.Drucken
{
    partial class EtikettenDruckEinstellungen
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EtikettenDruckEinstellungen));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.nudAuslassen = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.cbAuslassen = new System.Windows.Forms.CheckBox();
            this.btnAbort = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAuslassen)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.nudAuslassen);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cbAuslassen);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(313, 63);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "                                       ";
            // 
            // nudAuslassen
            // 
            this.nudAuslassen.Enabled = false;
            this.nudAuslassen.Location = new System.Drawing.Point(9, 36);
            this.nudAuslassen.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAuslassen.Name = "nudAuslassen";
            this.nudAuslassen.Size = new System.Drawing.Size(120, 20);
            this.nudAuslassen.TabIndex = 2;
            this.nudAuslassen.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(272, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Geben Sie an, ab welchem Etikett gedruckt werden soll:";
            // 
            // cbAuslassen
            // 
            this.cbAuslassen.AutoSize = true;
            this.cbAuslassen.Location = new System.Drawing.Point(6, 0);
            this.cbAuslassen.Name = "cbAuslassen";
            this.cbAuslassen.Size = new System.Drawing.Size(132, 17);
            this.cbAuslassen.TabIndex = 0;
            this.cbAuslassen.Text = "Etiketten überspringen";
            this.cbAuslassen.UseVisualStyleBackColor = true;
            this.cbAuslassen.CheckedChanged += new System.EventHandler(this.cbAuslassen_CheckedChanged);
            // 
            // btnAbort
            // 
            this.btnAbort.Location = new System.Drawing.Point(177, 81);
            this.btnAbort.Name = "btnAbort";
            this.btnAbort.Size = new System.Drawing.Size(148, 23);
            this.btnAbort.TabIndex = 3;
            this.btnAbort.Text = "Druckvorgang abbrechen";
            this.btnAbort.UseVisualStyleBackColor = true;
            this.btnAbort.Click += new System.EventHandler(this.btnAbort_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(108, 81);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(63, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "Drucken";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // EtikettenDruckEinstellungen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(335, 112);
            this.Controls.Add(btnOK);
            this.Controls.Add(this.btnAbort);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(351, 150);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(351, 150);
            this.Name = "EtikettenDruckEinstellungen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Etikettendruck einstellen";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAuslassen)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Starts disabled with minimum and value 1; the checkbox handler changes these limits.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudAuslassen;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox cbAuslassen;
        private System.Windows.Forms.Button btnAbort;
        private System.Windows.Forms.Button btnOK;
    }
}
