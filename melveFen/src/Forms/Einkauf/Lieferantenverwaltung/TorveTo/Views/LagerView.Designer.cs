namespace melveFen.Forms.Einkauf.Lieferantenverwaltung.TorveTo.Views
{
    using System.ComponentModel;
    using System.Windows.Forms;

    [ToolboxItem(false)]
    public class LagerView : UserControl
    {
        private IContainer components;

        private LagerkostenRegelnListView _lagerkostenRegelnListView;

        private LagerkostenUebersichtListView _lagerkostenUebersichtListView;

        private LagerzuweisungView _lagerzuweisungView;

        private ErrorProvider _errorProvider;
        private TableLayoutPanel _tlpMain;
        private GroupBox _grbRegeln;
        private GroupBox _grbUebersicht;
        private Label _lblLager;
        private ComboBox _cbLager;

        public LagerView()
        {
            InitializeComponent();
        }

        public LagerkostenRegelnListView LagerkostenRegelnListView
        {
            get => _lagerkostenRegelnListView;
            private set => _lagerkostenRegelnListView = value;
        }

        public LagerkostenUebersichtListView LagerkostenUebersichtListView
        {
            get => _lagerkostenUebersichtListView;
            private set => _lagerkostenUebersichtListView = value;
        }

        public LagerzuweisungView LagerzuweisungView
        {
            get => _lagerzuweisungView;
            private set => _lagerzuweisungView = value;
        }

        public ComboBox CbLager => _cbLager;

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
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this._lblLager = new System.Windows.Forms.Label();
            this._cbLager = new System.Windows.Forms.ComboBox();
            this._grbRegeln = new System.Windows.Forms.GroupBox();
            this._grbUebersicht = new System.Windows.Forms.GroupBox();
            this._lagerkostenRegelnListView = new melveFen.Forms.Einkauf.Lieferantenverwaltung.TorveTo.Views.LagerkostenRegelnListView();
            this._lagerkostenUebersichtListView = new melveFen.Forms.Einkauf.Lieferantenverwaltung.TorveTo.Views.LagerkostenUebersichtListView();
            this._lagerzuweisungView = new melveFen.Forms.Einkauf.Lieferantenverwaltung.TorveTo.Views.LagerzuweisungView();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this._tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // _tlpMain
            // 
            this._tlpMain.ColumnCount = 2;
            this._tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tlpMain.Controls.Add(this._lblLager, 0, 0);
            this._tlpMain.Controls.Add(this._cbLager, 1, 0);
            this._tlpMain.Controls.Add(this._grbRegeln, 0, 1);
            this._tlpMain.Controls.Add(this._grbUebersicht, 0, 2);
            this._tlpMain.Controls.Add(this._lagerzuweisungView, 0, 3);
            this._tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tlpMain.Location = new System.Drawing.Point(0, 0);
            this._tlpMain.Name = "_tlpMain";
            this._tlpMain.RowCount = 4;
            this._tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this._tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this._tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpMain.Size = new System.Drawing.Size(750, 326);
            this._tlpMain.TabIndex = 11;
            // 
            // _lblLager
            // 
            this._lblLager.AutoSize = true;
            this._lblLager.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblLager.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._lblLager.Location = new System.Drawing.Point(3, 0);
            this._lblLager.Name = "_lblLager";
            this._lblLager.Size = new System.Drawing.Size(37, 27);
            this._lblLager.TabIndex = 3;
            this._lblLager.Text = "Lager:";
            this._lblLager.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _cbLager
            // 
            this._cbLager.Dock = System.Windows.Forms.DockStyle.Fill;
            this._cbLager.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbLager.FormattingEnabled = true;
            this._cbLager.Location = new System.Drawing.Point(46, 3);
            this._cbLager.Name = "_cbLager";
            this._cbLager.Size = new System.Drawing.Size(701, 21);
            this._cbLager.TabIndex = 2;
            // 
            // _grbRegeln
            // 
            this._grbRegeln.AutoSize = true;
            this._tlpMain.SetColumnSpan(this._grbRegeln, 2);
            this._grbRegeln.Dock = System.Windows.Forms.DockStyle.Fill;
            this._grbRegeln.Controls.Add(this._lagerkostenRegelnListView);
            this._grbRegeln.Location = new System.Drawing.Point(3, 30);
            this._grbRegeln.Name = "_grbRegeln";
            this._grbRegeln.Size = new System.Drawing.Size(744, 113);
            this._grbRegeln.TabIndex = 11;
            this._grbRegeln.TabStop = false;
            this._grbRegeln.Text = "Regeln für Lagerkosten konfigurieren";
            // 
            // _grbUebersicht
            // 
            this._grbUebersicht.AutoSize = true;
            this._tlpMain.SetColumnSpan(this._grbUebersicht, 2);
            this._grbUebersicht.Controls.Add(this._lagerkostenUebersichtListView);
            this._grbUebersicht.Dock = System.Windows.Forms.DockStyle.Fill;
            this._grbUebersicht.Location = new System.Drawing.Point(3, 149);
            this._grbUebersicht.Name = "_grbUebersicht";
            this._grbUebersicht.Size = new System.Drawing.Size(744, 174);
            this._grbUebersicht.TabIndex = 12;
            this._grbUebersicht.TabStop = false;
            this._grbUebersicht.Text = "Lagerplatz-Übersicht und Ausnahmen";
            // 
            // _lagerkostenRegelnListView
            // 
            this._lagerkostenRegelnListView.AutoSize = true;
            this._lagerkostenRegelnListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lagerkostenRegelnListView.Location = new System.Drawing.Point(3, 16);
            this._lagerkostenRegelnListView.Name = "LagerkostenRegelnListView";
            this._lagerkostenRegelnListView.Size = new System.Drawing.Size(738, 96);
            this._lagerkostenRegelnListView.TabIndex = 0;
            // 
            // _lagerkostenUebersichtListView
            // 
            this._lagerkostenUebersichtListView.AutoSize = true;
            this._lagerkostenUebersichtListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lagerkostenUebersichtListView.Location = new System.Drawing.Point(3, 16);
            this._lagerkostenUebersichtListView.Name = "LagerkostenUebersichtListView";
            this._lagerkostenUebersichtListView.Size = new System.Drawing.Size(738, 96);
            this._lagerkostenUebersichtListView.TabIndex = 0;
            // 
            // _lagerzuweisungView
            // 
            this._lagerzuweisungView.AutoSize = true;
            this._tlpMain.SetColumnSpan(this._lagerzuweisungView, 2);
            this._lagerzuweisungView.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lagerzuweisungView.Location = new System.Drawing.Point(3, 16);
            this._lagerzuweisungView.Name = "LagerzuweisungView";
            this._lagerzuweisungView.Size = new System.Drawing.Size(738, 96);
            this._lagerzuweisungView.TabIndex = 0;
            // 
            // LagerView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this._tlpMain);
            this.Name = "LagerView";
            this.Size = new System.Drawing.Size(750, 326);
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this._tlpMain.ResumeLayout(false);
            this._tlpMain.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
