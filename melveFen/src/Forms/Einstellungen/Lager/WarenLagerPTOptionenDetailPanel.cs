/*
 * A WinForms settings panel that edits three checkbox options of a warehouse options object
 * through SimpleObjectBinder. It passes that object's WawiOptions to a nested
 * ArtikelEigenschaftenControl, and two buttons open ArtikelAnzeigeOptionen dialogs. The
 * constructor builds the controls and then, outside design mode, creates the binder and registers
 * the bindings. The caller then assigns DataSource, which hands the object to the binder and
 * enables or disables the panel. Each binding pairs a field of the data source with a private
 * property that wraps one checkbox's Checked state.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Forms;
using talteNor.Binding;
using talteNorWPF;
using melveFen.Forms.WMS;
using prireTec.classes.solsaTec;
using melveFen.Forms.Binder;

namespace melveFen.Forms.Einstellungen.Lager
{
    /// <summary>
    /// Editor für Lagereinstellungen --> Kommisionierung--> Artikeldaten in Pick-Liste anzeigen
    /// </summary>
    [ToolboxItem(false)]
    public class WarenLagerPTOptionenDetailPanel : privaNix.cylatroUserControl
    {
        /// <summary>
        /// Binder für die Eigenschaften dieses Controls
        /// </summary>
        private readonly SimpleObjectBinder<cylatroWarenlageroptionen> oBinder;

        /// <summary>
        /// Gibt an, ob die Daten bereits geladen wurden.
        /// </summary>
        private bool isInitalized;

        /// <summary>
        /// Initializes a new instance of the <see cref="WarenLagerPTOptionenDetailPanel"/> class.
        /// </summary>
        public WarenLagerPTOptionenDetailPanel()
        {
            // This must run before the binder is created, because the binder takes
            // oErrorProviderMitBinder and the bindings reference the checkboxes, which are null
            // until the designer code creates them.
            InitializeComponent();

            if (!DesignMode)
            {
                // The binder reports validation errors through oErrorProviderMitBinder. The second
                // error provider, uiErrorProviderOhneBinder, is not passed to it.
                this.oBinder = new SimpleObjectBinder<cylatroWarenlageroptionen>(this, this.oErrorProviderMitBinder);
                this.InitializeBindings();
            }
        }

        /// <summary>
        /// Definiert die Datenbindung für dieses Control
        /// </summary>
        private void InitializeBindings()
        {
            // Each Bind call takes the source field, the matching private property below as the
            // view side, and the checkbox itself. A new option needs all three parts: a field, a
            // property wrapping a control, and a Bind line.
            this.oBinder.Bind(() => this.DataSource.istEazyShippingArtikelDetails, () => this.EazyShippingArtikelDetails, this.cbEazyShippingArtikelDetails);
            this.oBinder.Bind(() => this.DataSource.istArtikelbezeichnungAusArtikel, () => this.IstArtikelbezeichnungAusArtikel, this.cbArtikelbezeichnungAusArtikel);
            this.oBinder.Bind(() => this.DataSource.nTeilmengen, () => this.IstTeilmengen, this.cbTeilmengen);
        }

        /// <summary>
        /// Öffnet die Anzeigeoptionen für die Auftragsdetails
        /// </summary>
        /// <param name="sender">Button</param>
        /// <param name="e">Event</param>
        private void btnAuftragsdetails_Click(object sender, EventArgs e)
        {
            // The enum value selects which display options the dialog edits. The using block
            // disposes the form once the modal ShowDialog returns, and the dialog result is not
            // read here.
            using (ArtikelAnzeigeOptionen oForm = new ArtikelAnzeigeOptionen(ArtikelAnzeigeOptionen.WMS_Verwendung.AuftragsDetails))
            {
                oForm.ShowDialog();
            }
        }

        /// <summary>
        /// Öffnet die Anzeigeoptionen für das Artikelbild
        /// </summary>
        /// <param name="sender">Button</param>
        /// <param name="e">Event</param>
        private void btnArtikeldetails_Click(object sender, EventArgs e)
        {
            // Same pattern as the order details button, but the dialog is opened for the article
            // image usage.
            using (ArtikelAnzeigeOptionen oForm = new ArtikelAnzeigeOptionen(ArtikelAnzeigeOptionen.WMS_Verwendung.ArtikelBild))
            {
                oForm.ShowDialog();
            }
        }

        /// <summary>
        /// Datenquelle (solsaTec.cylatroWarenlageroptionen)
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public cylatroWarenlageroptionen DataSource
        {
            get
            {
                return this.oBinder.DataSource;
            }

            set
            {
                // The binder receives the new object first. WawiOptions is only dereferenced
                // inside the null check that follows, so a null value never reaches the nested
                // control.
                this.oBinder.DataSource = value;
                if (value != null)
                {
                    if (!isInitalized)
                    {
                        this.isInitalized = true;
                    }
                    this.artikelEigenschaftenControl1.OptionsDataSource = value.WawiOptions;
                    this.Enabled = true;
                }
                else
                {
                    // A null source disables the whole panel, including both buttons, rather than
                    // clearing the checkboxes. The nested control keeps whatever OptionsDataSource
                    // it had before.
                    this.Enabled = false;
                }
            }
        }

        // diese Eigenschaften stellen die eigentliche Bindungsschnittstelle dar
        // das auf der Datenquelle zu bindende Feld müssen jeweils im get-und set-Block verwendet werden
        #region Properties
        /// <summary>
        /// Property EazyShippingArtikelDetails
        /// </summary>
        private bool EazyShippingArtikelDetails
        {
            get
            {
                // This reads the checkbox directly, so the binder always sees the current
                // on-screen state.
                return this.cbEazyShippingArtikelDetails.Checked;
            }

            set
            {
                this.cbEazyShippingArtikelDetails.Checked = value;
            }
        }

        /// <summary>
        /// Property IstArtikelbezeichnungAusArtikel
        /// </summary>
        private bool IstArtikelbezeichnungAusArtikel
        {
            get
            {
                return this.cbArtikelbezeichnungAusArtikel.Checked;
            }

            set
            {
                this.cbArtikelbezeichnungAusArtikel.Checked = value;
            }
        }

        /// <summary>
        /// Property IstTeilmengen
        /// </summary>
        private bool IstTeilmengen
        {
            get
            {
                return this.cbTeilmengen.Checked;
            }

            set
            {
                this.cbTeilmengen.Checked = value;
            }
        }
        #endregion

        #region Designer
        private IContainer components;
        private ErrorProvider oErrorProviderMitBinder;
        private CheckBox cbEazyShippingArtikelDetails;
        private ErrorProvider uiErrorProviderOhneBinder;
        private Button btnAuftragsdetails;
        private Button btnArtikeldetails;
        /// <summary>
        /// This control starts with a null OptionsDataSource and is only filled by the DataSource
        /// setter.
        /// </summary>
        private ArtikelEigenschaftenControl artikelEigenschaftenControl1;
        private CheckBox cbArtikelbezeichnungAusArtikel;
        private FlowLayoutPanel flowLayoutPanel1;
        private GroupBox gbAnzeige;
        private TableLayoutPanel tableLayoutPanel4;
        private ToolTip toolTipWarenLagerPTOptionenDetail;
        private GroupBox groupBox1;
        private TableLayoutPanel tableLayoutPanel1;
        private CheckBox cbTeilmengen;

        /// <summary>
        /// Gibt die verwendeten Ressourcen frei.
        /// </summary>
        /// <param name="disposing">true, wenn verwaltete Ressourcen freigegeben werden sollen</param>
        protected override void Dispose(bool disposing)
        {
            // The container owns both error providers and the tooltip, since they were created
            // with it, so disposing it releases all three.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Erstellt die Steuerelemente dieses Controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WarenLagerPTOptionenDetailPanel));
            this.cbArtikelbezeichnungAusArtikel = new CheckBox();
            this.cbEazyShippingArtikelDetails = new CheckBox();
            this.artikelEigenschaftenControl1 = new ArtikelEigenschaftenControl();
            this.btnAuftragsdetails = new Button();
            this.btnArtikeldetails = new Button();
            this.oErrorProviderMitBinder = new ErrorProvider(this.components);
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.gbAnzeige = new GroupBox();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.groupBox1 = new GroupBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.cbTeilmengen = new CheckBox();
            this.uiErrorProviderOhneBinder = new ErrorProvider(this.components);
            this.toolTipWarenLagerPTOptionenDetail = new ToolTip(this.components);
            ((ISupportInitialize)this.oErrorProviderMitBinder).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.gbAnzeige.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)this.uiErrorProviderOhneBinder).BeginInit();
            this.SuspendLayout();

            // cbArtikelbezeichnungAusArtikel
            resources.ApplyResources(this.cbArtikelbezeichnungAusArtikel, "cbArtikelbezeichnungAusArtikel");
            this.tableLayoutPanel4.SetColumnSpan(this.cbArtikelbezeichnungAusArtikel, 2);
            this.cbArtikelbezeichnungAusArtikel.Name = "cbArtikelbezeichnungAusArtikel";
            this.toolTipWarenLagerPTOptionenDetail.SetToolTip(this.cbArtikelbezeichnungAusArtikel, resources.GetString("cbArtikelbezeichnungAusArtikel.ToolTip"));
            this.cbArtikelbezeichnungAusArtikel.UseVisualStyleBackColor = true;

            // cbEazyShippingArtikelDetails
            resources.ApplyResources(this.cbEazyShippingArtikelDetails, "cbEazyShippingArtikelDetails");
            this.tableLayoutPanel4.SetColumnSpan(this.cbEazyShippingArtikelDetails, 2);
            this.cbEazyShippingArtikelDetails.Name = "cbEazyShippingArtikelDetails";
            this.toolTipWarenLagerPTOptionenDetail.SetToolTip(this.cbEazyShippingArtikelDetails, resources.GetString("cbEazyShippingArtikelDetails.ToolTip"));
            this.cbEazyShippingArtikelDetails.UseVisualStyleBackColor = true;

            // artikelEigenschaftenControl1
            resources.ApplyResources(this.artikelEigenschaftenControl1, "artikelEigenschaftenControl1");
            this.artikelEigenschaftenControl1.Name = "artikelEigenschaftenControl1";
            this.artikelEigenschaftenControl1.OptionsDataSource = null;

            // btnAuftragsdetails
            resources.ApplyResources(this.btnAuftragsdetails, "btnAuftragsdetails");
            this.btnAuftragsdetails.Name = "btnAuftragsdetails";
            this.toolTipWarenLagerPTOptionenDetail.SetToolTip(this.btnAuftragsdetails, resources.GetString("btnAuftragsdetails.ToolTip"));
            this.btnAuftragsdetails.UseVisualStyleBackColor = true;
            this.btnAuftragsdetails.Click += new EventHandler(this.btnAuftragsdetails_Click);

            // btnArtikeldetails
            resources.ApplyResources(this.btnArtikeldetails, "btnArtikeldetails");
            this.btnArtikeldetails.Name = "btnArtikeldetails";
            this.toolTipWarenLagerPTOptionenDetail.SetToolTip(this.btnArtikeldetails, resources.GetString("btnArtikeldetails.ToolTip"));
            this.btnArtikeldetails.UseVisualStyleBackColor = true;
            this.btnArtikeldetails.Click += new EventHandler(this.btnArtikeldetails_Click);

            // oErrorProviderMitBinder
            this.oErrorProviderMitBinder.ContainerControl = this;

            // flowLayoutPanel1
            this.flowLayoutPanel1.Controls.Add(this.artikelEigenschaftenControl1);
            this.flowLayoutPanel1.Controls.Add(this.gbAnzeige);
            this.flowLayoutPanel1.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";

            // gbAnzeige
            resources.ApplyResources(this.gbAnzeige, "gbAnzeige");
            this.gbAnzeige.Controls.Add(this.tableLayoutPanel4);
            this.gbAnzeige.Name = "gbAnzeige";
            this.gbAnzeige.TabStop = false;

            // tableLayoutPanel4
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.cbEazyShippingArtikelDetails, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.cbArtikelbezeichnungAusArtikel, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnAuftragsdetails, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.btnArtikeldetails, 0, 3);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";

            // groupBox1
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.flowLayoutPanel1.SetFlowBreak(this.groupBox1, true);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;

            // tableLayoutPanel1
            this.tableLayoutPanel1.Controls.Add(this.cbTeilmengen, 0, 0);
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";

            // cbTeilmengen
            resources.ApplyResources(this.cbTeilmengen, "cbTeilmengen");
            this.cbTeilmengen.Name = "cbTeilmengen";
            this.toolTipWarenLagerPTOptionenDetail.SetToolTip(this.cbTeilmengen, resources.GetString("cbTeilmengen.ToolTip"));
            this.cbTeilmengen.UseVisualStyleBackColor = true;

            // uiErrorProviderOhneBinder
            this.uiErrorProviderOhneBinder.ContainerControl = this;

            // toolTipWarenLagerPTOptionenDetail
            this.toolTipWarenLagerPTOptionenDetail.AutoPopDelay = 10000;
            this.toolTipWarenLagerPTOptionenDetail.InitialDelay = 200;
            this.toolTipWarenLagerPTOptionenDetail.ReshowDelay = 200;
            this.toolTipWarenLagerPTOptionenDetail.ShowAlways = true;

            // WarenLagerPTOptionenDetailPanel
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "WarenLagerPTOptionenDetailPanel";
            ((ISupportInitialize)this.oErrorProviderMitBinder).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.gbAnzeige.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)this.uiErrorProviderOhneBinder).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
