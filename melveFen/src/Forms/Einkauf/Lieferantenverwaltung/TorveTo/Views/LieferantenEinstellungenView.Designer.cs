namespace melveFen.Forms.Einkauf.Lieferantenverwaltung.TorveTo.Views
{
    using System.ComponentModel;
    using System.Windows.Forms;

    [ToolboxItem(false)]
    public class LieferantenEinstellungenView : UserControl
    {
        private IContainer components;
        private ErrorProvider errorProvider1;
        private TabControl tabControlDraderioEinstellungen;
        private TabPage tabAbrechnung;
        private TabPage tabLagerkosten;

        public LieferantenEinstellungenView()
        {
            InitializeComponent();
        }

        public LagerView              LagerView { get; private set; }
        public AbrechnungView         AbrechnungView { get; private set; }

        public NummernkreiseView      NummernkreiseView => null;
        public VersandView            VersandView => null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            this.LagerView = new melveFen.Forms.Einkauf.Lieferantenverwaltung.TorveTo.Views.LagerView();
            this.AbrechnungView = new melveFen.Forms.Einkauf.Lieferantenverwaltung.TorveTo.Views.AbrechnungView();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.tabControlDraderioEinstellungen = new System.Windows.Forms.TabControl();
            this.tabAbrechnung = new System.Windows.Forms.TabPage();
            this.tabLagerkosten = new System.Windows.Forms.TabPage();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.tabControlDraderioEinstellungen.SuspendLayout();
            this.tabAbrechnung.SuspendLayout();
            this.tabLagerkosten.SuspendLayout();
            this.SuspendLayout();
            // 
            // LagerView
            // 
            this.LagerView.AutoSize = true;
            this.LagerView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LagerView.Location = new System.Drawing.Point(3, 3);
            this.LagerView.Name = "LagerView";
            this.LagerView.Size = new System.Drawing.Size(745, 515);
            this.LagerView.TabIndex = 0;
            // 
            // AbrechnungView
            // 
            this.AbrechnungView.AutoSize = true;
            this.AbrechnungView.Datasource = null;
            this.AbrechnungView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AbrechnungView.Location = new System.Drawing.Point(3, 3);
            this.AbrechnungView.Name = "AbrechnungView";
            this.AbrechnungView.NummerComplete = "";
            this.AbrechnungView.Prefix = "";
            this.AbrechnungView.PrefixSuffixInfo = "";
            this.AbrechnungView.Size = new System.Drawing.Size(745, 515);
            this.AbrechnungView.Suffix = "";
            this.AbrechnungView.TabIndex = 0;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // tabControlDraderioEinstellungen
            // 
            this.tabControlDraderioEinstellungen.Controls.Add(this.tabLagerkosten);
            this.tabControlDraderioEinstellungen.Controls.Add(this.tabAbrechnung);
            this.tabControlDraderioEinstellungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlDraderioEinstellungen.Location = new System.Drawing.Point(0, 0);
            this.tabControlDraderioEinstellungen.Name = "tabControlDraderioEinstellungen";
            this.tabControlDraderioEinstellungen.SelectedIndex = 0;
            this.tabControlDraderioEinstellungen.Size = new System.Drawing.Size(759, 547);
            this.tabControlDraderioEinstellungen.TabIndex = 1;
            // 
            // tabAbrechnung
            // 
            this.tabAbrechnung.Controls.Add(this.AbrechnungView);
            this.tabAbrechnung.Location = new System.Drawing.Point(4, 22);
            this.tabAbrechnung.Name = "tabAbrechnung";
            this.tabAbrechnung.Padding = new System.Windows.Forms.Padding(3);
            this.tabAbrechnung.Size = new System.Drawing.Size(751, 521);
            this.tabAbrechnung.TabIndex = 0;
            this.tabAbrechnung.Text = "Abrechnung";
            this.tabAbrechnung.UseVisualStyleBackColor = true;
            // 
            // tabLagerkosten
            // 
            this.tabLagerkosten.Controls.Add(this.LagerView);
            this.tabLagerkosten.Location = new System.Drawing.Point(4, 22);
            this.tabLagerkosten.Name = "tabLagerkosten";
            this.tabLagerkosten.Padding = new System.Windows.Forms.Padding(3);
            this.tabLagerkosten.Size = new System.Drawing.Size(751, 521);
            this.tabLagerkosten.TabIndex = 1;
            this.tabLagerkosten.Text = "Lagerkosten /-zuweisung";
            this.tabLagerkosten.UseVisualStyleBackColor = true;
            // 
            // LieferantenEinstellungenView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlDraderioEinstellungen);
            this.Name = "LieferantenEinstellungenView";
            this.Size = new System.Drawing.Size(759, 547);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.tabControlDraderioEinstellungen.ResumeLayout(false);
            this.tabAbrechnung.ResumeLayout(false);
            this.tabAbrechnung.PerformLayout();
            this.tabLagerkosten.ResumeLayout(false);
            this.tabLagerkosten.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
