namespace melveFen.Forms.Versandverwaltung.Forms
{
    partial class VersandverwaltungForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            lieferscheinlisteControl = new melveFen.Forms.Versandverwaltung.Lieferscheinliste.Forms.LieferscheinlisteControl();
            SuspendLayout();
            // 
            // lieferscheinlisteControl
            // 
            lieferscheinlisteControl.Dock = System.Windows.Forms.DockStyle.Fill;
            lieferscheinlisteControl.Location = new System.Drawing.Point(0, 0);
            lieferscheinlisteControl.Name = "lieferscheinlisteControl";
            lieferscheinlisteControl.Size = new System.Drawing.Size(1184, 761);
            lieferscheinlisteControl.TabIndex = 0;
            // 
            // VersandverwaltungForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1184, 761);
            Controls.Add(lieferscheinlisteControl);
            Name = "VersandverwaltungForm";
            Text = "Versandverwaltung";
            ResumeLayout(false);
        }

        #endregion

        private melveFen.Forms.Versandverwaltung.Lieferscheinliste.Forms.LieferscheinlisteControl lieferscheinlisteControl;
    }
}
