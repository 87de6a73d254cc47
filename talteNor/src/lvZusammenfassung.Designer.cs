using System.ComponentModel;
using System.Windows.Forms;

namespace talteNor
{
    partial class LvZusammenfassung
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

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
        private System.Windows.Forms.Button btnSpeichern;
        private System.Windows.Forms.Button btnAbbrechen;
        private System.Windows.Forms.ListView lvSummary;
        private System.Windows.Forms.RadioButton rb_dieserBenutzerDieserRechner;
        private System.Windows.Forms.RadioButton rb_dieserBenutzerAlleRechner;
        private System.Windows.Forms.RadioButton rb_default;
        private System.Windows.Forms.RichTextBox richTextBox1;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSpeichern = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.lvSummary = new System.Windows.Forms.ListView();
            this.rb_dieserBenutzerDieserRechner = new System.Windows.Forms.RadioButton();
            this.rb_dieserBenutzerAlleRechner = new System.Windows.Forms.RadioButton();
            this.rb_default = new System.Windows.Forms.RadioButton();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // btnSpeichern
            // 
            this.btnSpeichern.Location = new System.Drawing.Point(13, 292);
            this.btnSpeichern.Name = "btnSpeichern";
            this.btnSpeichern.Size = new System.Drawing.Size(75, 23);
            this.btnSpeichern.TabIndex = 0;
            this.btnSpeichern.Text = "Speichern";
            this.btnSpeichern.UseVisualStyleBackColor = true;
            this.btnSpeichern.Click += new System.EventHandler(this.btnSpeichern_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.Location = new System.Drawing.Point(322, 292);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(75, 23);
            this.btnAbbrechen.TabIndex = 1;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // lvSummary
            // 
            this.lvSummary.CheckBoxes = true;
            this.lvSummary.Location = new System.Drawing.Point(13, 13);
            this.lvSummary.Name = "lvSummary";
            this.lvSummary.Size = new System.Drawing.Size(384, 119);
            this.lvSummary.TabIndex = 2;
            this.lvSummary.TabStop = false;
            this.lvSummary.UseCompatibleStateImageBehavior = false;
            this.lvSummary.View = System.Windows.Forms.View.List;
            // 
            // rb_dieserBenutzerDieserRechner
            // 
            this.rb_dieserBenutzerDieserRechner.AutoSize = true;
            this.rb_dieserBenutzerDieserRechner.Location = new System.Drawing.Point(12, 139);
            this.rb_dieserBenutzerDieserRechner.Name = "rb_dieserBenutzerDieserRechner";
            this.rb_dieserBenutzerDieserRechner.Size = new System.Drawing.Size(176, 17);
            this.rb_dieserBenutzerDieserRechner.TabIndex = 3;
            this.rb_dieserBenutzerDieserRechner.Text = "dieser Benutzer, dieser Rechner";
            this.rb_dieserBenutzerDieserRechner.UseVisualStyleBackColor = true;
            this.rb_dieserBenutzerDieserRechner.CheckedChanged += new System.EventHandler(this.rb_dieserBenutzerDieserRechner_CheckedChanged);
            // 
            // rb_dieserBenutzerAlleRechner
            // 
            this.rb_dieserBenutzerAlleRechner.AutoSize = true;
            this.rb_dieserBenutzerAlleRechner.Location = new System.Drawing.Point(12, 162);
            this.rb_dieserBenutzerAlleRechner.Name = "rb_dieserBenutzerAlleRechner";
            this.rb_dieserBenutzerAlleRechner.Size = new System.Drawing.Size(164, 17);
            this.rb_dieserBenutzerAlleRechner.TabIndex = 3;
            this.rb_dieserBenutzerAlleRechner.Text = "dieser Benutzer, alle Rechner";
            this.rb_dieserBenutzerAlleRechner.UseVisualStyleBackColor = true;
            this.rb_dieserBenutzerAlleRechner.CheckedChanged += new System.EventHandler(this.rb_dieserBenutzerAlleRechner_CheckedChanged);
            // 
            // rb_default
            // 
            this.rb_default.AutoSize = true;
            this.rb_default.Location = new System.Drawing.Point(12, 185);
            this.rb_default.Name = "rb_default";
            this.rb_default.Size = new System.Drawing.Size(213, 17);
            this.rb_default.TabIndex = 3;
            this.rb_default.Text = "default ( jeder Benutzer, jeder Rechner )";
            this.rb_default.UseVisualStyleBackColor = true;
            this.rb_default.CheckedChanged += new System.EventHandler(this.rb_default_CheckedChanged);
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(12, 218);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(385, 68);
            this.richTextBox1.TabIndex = 4;
            this.richTextBox1.TabStop = false;
            this.richTextBox1.Text = "";
            // 
            // LvZusammenfassung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(409, 322);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.rb_default);
            this.Controls.Add(this.rb_dieserBenutzerAlleRechner);
            this.Controls.Add(this.rb_dieserBenutzerDieserRechner);
            this.Controls.Add(this.lvSummary);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.btnSpeichern);
            this.Name = "LvZusammenfassung";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Zusammenfassung konfigurieren";
            this.KeyPreview = true;
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.LvZusammenfassung_KeyPress);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
