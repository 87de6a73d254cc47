namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.Dhl.DhlVersenden
{
    partial class DhlVersendenShippingControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            tcVersenden20 = new System.Windows.Forms.TabControl();
            tpGeneral = new System.Windows.Forms.TabPage();
            dhlVersendenGeneralControl = new DhlVersendenGeneralControl();
            tpWeigthAndSize = new System.Windows.Forms.TabPage();
            dhlVersendenWieghtAndSizeControl = new DHLVersendenWieghtAndSizeControl();
            tpCOD = new System.Windows.Forms.TabPage();
            dhlVersendenCodControl = new DHLVersendenCodControl();
            tpInternational = new System.Windows.Forms.TabPage();
            dhlVersendenInternationalControl = new DhlVersendenInternationalControl();
            tpIdentification = new System.Windows.Forms.TabPage();
            dhlVersendenIdentificationControl = new DHLVersendenIdentificationControl();
            tpRetouren = new System.Windows.Forms.TabPage();
            dhlVersendenRetourenControl = new DhlVersendenRetourenControl();
            ((System.ComponentModel.ISupportInitialize)errorProvider1).BeginInit();
            tcVersenden20.SuspendLayout();
            tpGeneral.SuspendLayout();
            tpWeigthAndSize.SuspendLayout();
            tpCOD.SuspendLayout();
            tpInternational.SuspendLayout();
            tpIdentification.SuspendLayout();
            tpRetouren.SuspendLayout();
            SuspendLayout();
            // 
            // tcVersenden20
            // 
            tcVersenden20.Controls.Add(tpGeneral);
            tcVersenden20.Controls.Add(tpWeigthAndSize);
            tcVersenden20.Controls.Add(tpCOD);
            tcVersenden20.Controls.Add(tpInternational);
            tcVersenden20.Controls.Add(tpIdentification);
            tcVersenden20.Controls.Add(tpRetouren);
            tcVersenden20.Dock = System.Windows.Forms.DockStyle.Fill;
            tcVersenden20.Location = new System.Drawing.Point(0, 0);
            tcVersenden20.Name = "tcVersenden20";
            tcVersenden20.SelectedIndex = 0;
            tcVersenden20.Size = new System.Drawing.Size(747, 447);
            tcVersenden20.TabIndex = 0;
            // 
            // tpGeneral
            // 
            tpGeneral.Controls.Add(dhlVersendenGeneralControl);
            tpGeneral.Location = new System.Drawing.Point(4, 22);
            tpGeneral.Name = "tpGeneral";
            tpGeneral.Padding = new System.Windows.Forms.Padding(3);
            tpGeneral.Size = new System.Drawing.Size(739, 421);
            tpGeneral.TabIndex = 0;
            tpGeneral.Text = "Allgemein";
            // 
            // dhlVersendenGeneralControl
            // 
            dhlVersendenGeneralControl.Dock = System.Windows.Forms.DockStyle.Fill;
            dhlVersendenGeneralControl.Location = new System.Drawing.Point(3, 3);
            dhlVersendenGeneralControl.Name = "dhlVersendenGeneralControl";
            dhlVersendenGeneralControl.Size = new System.Drawing.Size(733, 415);
            dhlVersendenGeneralControl.TabIndex = 0;
            // 
            // tpWeigthAndSize
            // 
            tpWeigthAndSize.Controls.Add(dhlVersendenWieghtAndSizeControl);
            tpWeigthAndSize.Location = new System.Drawing.Point(4, 22);
            tpWeigthAndSize.Name = "tpWeigthAndSize";
            tpWeigthAndSize.Padding = new System.Windows.Forms.Padding(3);
            tpWeigthAndSize.Size = new System.Drawing.Size(739, 594);
            tpWeigthAndSize.TabIndex = 0;
            tpWeigthAndSize.Text = "Größe & Gewicht";
            // 
            // dhlVersendenWieghtAndSizeControl
            // 
            dhlVersendenWieghtAndSizeControl.Dock = System.Windows.Forms.DockStyle.Top;
            dhlVersendenWieghtAndSizeControl.Location = new System.Drawing.Point(3, 3);
            dhlVersendenWieghtAndSizeControl.Name = "dhlVersendenWieghtAndSizeControl";
            dhlVersendenWieghtAndSizeControl.Size = new System.Drawing.Size(733, 265);
            dhlVersendenWieghtAndSizeControl.TabIndex = 0;
            // 
            // tpCOD
            // 
            tpCOD.Controls.Add(dhlVersendenCodControl);
            tpCOD.Location = new System.Drawing.Point(4, 22);
            tpCOD.Name = "Name";
            tpCOD.Padding = new System.Windows.Forms.Padding(3);
            tpCOD.Size = new System.Drawing.Size(739, 594);
            tpCOD.TabIndex = 0;
            tpCOD.Text = "Nachnahme";
            // 
            // dhlVersendenCodControl
            // 
            dhlVersendenCodControl.Dock = System.Windows.Forms.DockStyle.Top;
            dhlVersendenCodControl.Location = new System.Drawing.Point(3, 3);
            dhlVersendenCodControl.Name = "dhlVersendenCodControl";
            dhlVersendenCodControl.Size = new System.Drawing.Size(733, 257);
            dhlVersendenCodControl.TabIndex = 0;
            // 
            // tpInternational
            // 
            tpInternational.Controls.Add(dhlVersendenInternationalControl);
            tpInternational.Location = new System.Drawing.Point(4, 22);
            tpInternational.Name = "tpInternational";
            tpInternational.Padding = new System.Windows.Forms.Padding(3);
            tpInternational.Size = new System.Drawing.Size(739, 594);
            tpInternational.TabIndex = 0;
            tpInternational.Text = "International";
            // 
            // dhlVersendenInternationalControl
            // 
            dhlVersendenInternationalControl.Dock = System.Windows.Forms.DockStyle.Fill;
            dhlVersendenInternationalControl.Location = new System.Drawing.Point(3, 3);
            dhlVersendenInternationalControl.Name = "dhlVersendenInternationalControl";
            dhlVersendenInternationalControl.Size = new System.Drawing.Size(733, 588);
            dhlVersendenInternationalControl.TabIndex = 0;
            // 
            // tpIdentification
            // 
            tpIdentification.Controls.Add(dhlVersendenIdentificationControl);
            tpIdentification.Location = new System.Drawing.Point(4, 22);
            tpIdentification.Name = "tpIdentification";
            tpIdentification.Padding = new System.Windows.Forms.Padding(3);
            tpIdentification.Size = new System.Drawing.Size(739, 594);
            tpIdentification.TabIndex = 0;
            tpIdentification.Text = "Annahme & Identifizierung";
            // 
            // dhlVersendenIdentificationControl
            // 
            dhlVersendenIdentificationControl.Dock = System.Windows.Forms.DockStyle.Fill;
            dhlVersendenIdentificationControl.Location = new System.Drawing.Point(3, 3);
            dhlVersendenIdentificationControl.Name = "dhlVersendenIdentificationControl";
            dhlVersendenIdentificationControl.Size = new System.Drawing.Size(733, 588);
            dhlVersendenIdentificationControl.TabIndex = 0;
            // 
            // tpRetouren
            // 
            tpRetouren.Controls.Add(dhlVersendenRetourenControl);
            tpRetouren.Location = new System.Drawing.Point(4, 22);
            tpRetouren.Name = "tpRetouren";
            tpRetouren.Padding = new System.Windows.Forms.Padding(3);
            tpRetouren.Size = new System.Drawing.Size(739, 594);
            tpRetouren.TabIndex = 0;
            tpRetouren.Text = "Retouren";
            // 
            // dhlVersendenRetourenControl
            // 
            dhlVersendenRetourenControl.Dock = System.Windows.Forms.DockStyle.Top;
            dhlVersendenRetourenControl.Location = new System.Drawing.Point(3, 3);
            dhlVersendenRetourenControl.Name = "dhlVersendenRetourenControl";
            dhlVersendenRetourenControl.Size = new System.Drawing.Size(733, 588);
            dhlVersendenRetourenControl.TabIndex = 0;
            // 
            // DhlVersendenShippingControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tcVersenden20);
            Name = "DhlVersendenShippingControl";
            Size = new System.Drawing.Size(747, 447);
            ((System.ComponentModel.ISupportInitialize)errorProvider1).EndInit();
            tcVersenden20.ResumeLayout(false);
            tpGeneral.ResumeLayout(false);
            tpWeigthAndSize.ResumeLayout(false);
            tpCOD.ResumeLayout(false);
            tpInternational.ResumeLayout(false);
            tpIdentification.ResumeLayout(false);
            tpRetouren.ResumeLayout(false);
            ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TabControl tcVersenden20;

        private DhlVersendenGeneralControl dhlVersendenGeneralControl;
        private DhlVersendenInternationalControl dhlVersendenInternationalControl;
        private DHLVersendenIdentificationControl dhlVersendenIdentificationControl;
        private DhlVersendenRetourenControl dhlVersendenRetourenControl;
        private DHLVersendenWieghtAndSizeControl dhlVersendenWieghtAndSizeControl;
        private DHLVersendenCodControl dhlVersendenCodControl;
        private System.Windows.Forms.TabPage tpGeneral;
        private System.Windows.Forms.TabPage tpInternational;
        private System.Windows.Forms.TabPage tpIdentification;
        private System.Windows.Forms.TabPage tpRetouren;
        private System.Windows.Forms.TabPage tpWeigthAndSize;
        private System.Windows.Forms.TabPage tpCOD;
    }
}
