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
            tcVersand = new System.Windows.Forms.TabControl();
            tpLieferscheine = new System.Windows.Forms.TabPage();
            tpTracking = new System.Windows.Forms.TabPage();
            tpFulfillment = new System.Windows.Forms.TabPage();
            tpAuftraege = new System.Windows.Forms.TabPage();
            tpPicklisten = new System.Windows.Forms.TabPage();
            tpWmsPicklisten = new System.Windows.Forms.TabPage();
            lieferscheinlisteControl = new melveFen.Forms.Versandverwaltung.Lieferscheinliste.Forms.LieferscheinlisteControl();
            cylatroTrackingPaketlisteControl = new melveFen.Forms.Versandverwaltung.CylatroTrackingPaketListe.Forms.CylatroTrackingPaketlisteControl();
            fulfillmentauftragslisteControl = new melveFen.Forms.Versandverwaltung.Fulfillmentauftragsliste.Forms.FulfillmentauftragslisteControl();
            auftragslisteControl = new melveFen.Forms.Versandverwaltung.Auftragsliste.Forms.AuftragslisteControl();
            scAuftraege = new System.Windows.Forms.SplitContainer();
            versandkategorienControl = new melveFen.Forms.Versandverwaltung.Forms.VersandkategorienControl();
            picklistelisteControl = new melveFen.Forms.Versandverwaltung.Pickliste.Forms.PicklistelisteControl();
            wmsPicklistelisteControl = new melveFen.Forms.Versandverwaltung.Pickliste.Forms.PicklistelisteControl();
            tcVersand.SuspendLayout();
            tpLieferscheine.SuspendLayout();
            tpTracking.SuspendLayout();
            tpFulfillment.SuspendLayout();
            tpAuftraege.SuspendLayout();
            tpPicklisten.SuspendLayout();
            tpWmsPicklisten.SuspendLayout();
            SuspendLayout();
            // 
            // tcVersand
            // 
            tcVersand.Controls.Add(tpAuftraege);
            tcVersand.Controls.Add(tpLieferscheine);
            tcVersand.Controls.Add(tpPicklisten);
            tcVersand.Controls.Add(tpWmsPicklisten);
            tcVersand.Controls.Add(tpTracking);
            tcVersand.Controls.Add(tpFulfillment);
            tcVersand.Dock = System.Windows.Forms.DockStyle.Fill;
            tcVersand.Name = "tcVersand";
            tcVersand.SelectedIndex = 0;
            tcVersand.TabIndex = 0;
            // 
            // tpLieferscheine
            // 
            tpLieferscheine.Controls.Add(lieferscheinlisteControl);
            tpLieferscheine.Name = "tpLieferscheine";
            tpLieferscheine.Text = "Lieferscheine";
            // 
            // tpTracking
            // 
            tpTracking.Controls.Add(cylatroTrackingPaketlisteControl);
            tpTracking.Name = "tpTracking";
            tpTracking.Text = "Tracking";
            // 
            // tpFulfillment
            // 
            tpFulfillment.Controls.Add(fulfillmentauftragslisteControl);
            tpFulfillment.Name = "tpFulfillment";
            tpFulfillment.Text = "Fulfillment";
            // 
            // tpAuftraege
            // 
            tpAuftraege.Controls.Add(scAuftraege);
            tpAuftraege.Name = "tpAuftraege";
            tpAuftraege.Text = "Aufträge";
            // 
            // scAuftraege
            // 
            scAuftraege.Dock = System.Windows.Forms.DockStyle.Fill;
            scAuftraege.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            scAuftraege.Name = "scAuftraege";
            scAuftraege.Panel1.Controls.Add(versandkategorienControl);
            scAuftraege.Panel2.Controls.Add(auftragslisteControl);
            scAuftraege.SplitterDistance = 220;
            // 
            // versandkategorienControl
            // 
            versandkategorienControl.Dock = System.Windows.Forms.DockStyle.Fill;
            versandkategorienControl.Name = "versandkategorienControl";
            versandkategorienControl.TabIndex = 0;
            // 
            // auftragslisteControl
            // 
            auftragslisteControl.Dock = System.Windows.Forms.DockStyle.Fill;
            auftragslisteControl.Name = "auftragslisteControl";
            auftragslisteControl.TabIndex = 0;
            // 
            // tpPicklisten
            // 
            tpPicklisten.Controls.Add(picklistelisteControl);
            tpPicklisten.Name = "tpPicklisten";
            tpPicklisten.Text = "Picklisten";
            // 
            // tpWmsPicklisten
            // 
            tpWmsPicklisten.Controls.Add(wmsPicklistelisteControl);
            tpWmsPicklisten.Name = "tpWmsPicklisten";
            tpWmsPicklisten.Text = "WMS-Picklisten";
            // 
            // picklistelisteControl
            // 
            picklistelisteControl.Dock = System.Windows.Forms.DockStyle.Fill;
            picklistelisteControl.Name = "picklistelisteControl";
            picklistelisteControl.TabIndex = 0;
            // 
            // wmsPicklistelisteControl
            // 
            wmsPicklistelisteControl.Dock = System.Windows.Forms.DockStyle.Fill;
            wmsPicklistelisteControl.Name = "wmsPicklistelisteControl";
            wmsPicklistelisteControl.TabIndex = 0;
            // 
            // lieferscheinlisteControl
            // 
            lieferscheinlisteControl.Dock = System.Windows.Forms.DockStyle.Fill;
            lieferscheinlisteControl.Name = "lieferscheinlisteControl";
            lieferscheinlisteControl.TabIndex = 0;
            // 
            // cylatroTrackingPaketlisteControl
            // 
            cylatroTrackingPaketlisteControl.Dock = System.Windows.Forms.DockStyle.Fill;
            cylatroTrackingPaketlisteControl.Name = "cylatroTrackingPaketlisteControl";
            cylatroTrackingPaketlisteControl.TabIndex = 0;
            // 
            // fulfillmentauftragslisteControl
            // 
            fulfillmentauftragslisteControl.Dock = System.Windows.Forms.DockStyle.Fill;
            fulfillmentauftragslisteControl.Name = "fulfillmentauftragslisteControl";
            fulfillmentauftragslisteControl.TabIndex = 0;
            // 
            // VersandverwaltungForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1184, 761);
            Controls.Add(tcVersand);
            Name = "VersandverwaltungForm";
            Text = "Versandverwaltung";
            tpFulfillment.ResumeLayout(false);
            tpWmsPicklisten.ResumeLayout(false);
            tpPicklisten.ResumeLayout(false);
            tpAuftraege.ResumeLayout(false);
            tpTracking.ResumeLayout(false);
            tpLieferscheine.ResumeLayout(false);
            tcVersand.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tcVersand;
        private System.Windows.Forms.TabPage tpLieferscheine;
        private System.Windows.Forms.TabPage tpTracking;
        private System.Windows.Forms.TabPage tpFulfillment;
        private System.Windows.Forms.TabPage tpAuftraege;
        private System.Windows.Forms.TabPage tpPicklisten;
        private System.Windows.Forms.TabPage tpWmsPicklisten;
        private melveFen.Forms.Versandverwaltung.Lieferscheinliste.Forms.LieferscheinlisteControl lieferscheinlisteControl;
        private melveFen.Forms.Versandverwaltung.CylatroTrackingPaketListe.Forms.CylatroTrackingPaketlisteControl cylatroTrackingPaketlisteControl;
        private melveFen.Forms.Versandverwaltung.Fulfillmentauftragsliste.Forms.FulfillmentauftragslisteControl fulfillmentauftragslisteControl;
        private melveFen.Forms.Versandverwaltung.Auftragsliste.Forms.AuftragslisteControl auftragslisteControl;
        private System.Windows.Forms.SplitContainer scAuftraege;
        private melveFen.Forms.Versandverwaltung.Forms.VersandkategorienControl versandkategorienControl;
        private melveFen.Forms.Versandverwaltung.Pickliste.Forms.PicklistelisteControl picklistelisteControl;
        private melveFen.Forms.Versandverwaltung.Pickliste.Forms.PicklistelisteControl wmsPicklistelisteControl;
    }
}
