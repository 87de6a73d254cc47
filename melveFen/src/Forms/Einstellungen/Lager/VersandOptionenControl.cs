/*
 * Shows a group of checkboxes whose ticked states are bound through a SimpleObjectBinder to
 * properties of the cylatroWarenlageroptionen object assigned to DataSource. The constructor runs
 * three steps in a fixed order: it builds the controls, wires the parent/dependent rules, and then
 * registers one binding per checkbox. Each binding pairs a DataSource property with a private bool
 * property that reads or writes one checkbox's Checked. Two pairs of boxes are linked.
 * cbEazyShippFreiposButtons follows cbEazyShippingButtons, and
 * cbVerpackenAusDemWareneingangMengenCheck follows cbVerpackenAusDemWareneingang. A dependent box
 * is editable only while its parent is ticked, and it is cleared whenever the parent changes.
 */
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Forms;
using talteNor.Binding;
using privaNix;
using prireTec.classes.solsaTec;
using melveFen.Forms.Binder;

namespace melveFen.Forms.Einstellungen.Lager
{
    /// <summary>
    /// ToolboxItem(false) keeps this control out of the designer toolbox, so it is placed only from
    /// code.
    /// </summary>
    [ToolboxItem(false)]
    public class VersandOptionenControl : cylatroUserControl
    {
        /// <summary>
        /// Created in the constructor after InitializeComponent and never replaced. It holds the
        /// current data object behind DataSource, and every binding in InitializeBindings is
        /// registered on it.
        /// </summary>
        private readonly SimpleObjectBinder<cylatroWarenlageroptionen> oBinder;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox cbKartonagenabfrageVerpflichtend;
        /// <summary>
        /// Passed to the binder in the constructor, and its ContainerControl is this control.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider;
        /// <summary>
        /// This group box holds flowLayoutPanel2, which in turn holds all fourteen checkboxes.
        /// </summary>
        private System.Windows.Forms.GroupBox gbEazyShipping;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.CheckBox cbWAVersandartScan;
        private System.Windows.Forms.CheckBox cbDirektVerpacken;
        private System.Windows.Forms.CheckBox cbWAVerpackteArtikelNachUnten;
        private System.Windows.Forms.CheckBox cbEazySplit;
        private System.Windows.Forms.CheckBox cbEazyShippingKeineRechnungOhneDruck;
        private System.Windows.Forms.CheckBox cbEazyShippingKeineRechnungBeiNullEuro;
        private System.Windows.Forms.CheckBox cbEazyShippingButtons;
        /// <summary>
        /// Dependent of cbEazyShippingButtons. It is cleared and enabled or disabled by that box's
        /// CheckedChanged handler, and it is re-enabled in its own bound setter.
        /// </summary>
        private System.Windows.Forms.CheckBox cbEazyShippFreiposButtons;
        private System.Windows.Forms.CheckBox cbMHDChargeNichtScannen;
        private System.Windows.Forms.CheckBox cbVerpackenMehrMengeErlaubt;
        private System.Windows.Forms.CheckBox cbVerpackenAusDemWareneingang;
        private System.Windows.Forms.ToolTip toolTipVersandOptionen;
        /// <summary>
        /// Dependent of cbVerpackenAusDemWareneingang. It is cleared by that box's handler and gets
        /// its Enabled state from that box in its bound setter.
        /// </summary>
        private System.Windows.Forms.CheckBox cbVerpackenAusDemWareneingangMengenCheck;
        private System.Windows.Forms.CheckBox cbTeilRechnung;

        public VersandOptionenControl()
        {
            // Must run first, because the event wiring and the binder below use the checkboxes and
            // the errorProvider it creates.
            this.InitializeComponent();

            // Wired before the bindings so that loading stored values already runs the
            // parent/dependent rules.
            this.InitializeEazyShippingEvents();
            // No DataSource is assigned anywhere in the constructor, so the owner of this control
            // has to set it after construction.
            this.oBinder = new SimpleObjectBinder<cylatroWarenlageroptionen>(this, this.errorProvider);
            this.InitializeBindings();
        }

        /// <summary>
        /// Ticking or unticking a parent box always unticks its dependent box and enables the
        /// dependent box only while the parent is ticked. CheckedChanged fires only on an actual
        /// change, so assigning the same value leaves the dependent box alone.
        /// </summary>
        private void InitializeEazyShippingEvents()
        {
            // Worked example: if the parent goes from unticked to ticked, the dependent becomes
            // unticked and enabled, so the user has to tick it again. If the parent goes from
            // ticked to unticked, the dependent becomes unticked and disabled.
            this.cbEazyShippingButtons.CheckedChanged += (_, _) =>
            {
                // The dependent is cleared before Enabled is updated. As a result, a box that is
                // about to be disabled never keeps a ticked state from before the change.
                this.cbEazyShippFreiposButtons.Checked = false;
                this.cbEazyShippFreiposButtons.Enabled = this.cbEazyShippingButtons.Checked;
            };
            
            // The same rule applies to the goods receipt pair. Any change to the parent resets the
            // quantity-check box to unticked.
            this.cbVerpackenAusDemWareneingang.CheckedChanged += (_, _) =>
            {
                this.cbVerpackenAusDemWareneingangMengenCheck.Checked = false;
                this.cbVerpackenAusDemWareneingangMengenCheck.Enabled = this.cbVerpackenAusDemWareneingang.Checked;
            };
        }

        private void InitializeBindings()
        {
            // Each Bind call passes the DataSource property expression, the matching private
            // wrapper property below, and the checkbox that the wrapper reads.
            this.oBinder.Bind(() => DataSource.istWAVersandartScan, () => this.istWAVersandartScan, this.cbWAVersandartScan);
            this.oBinder.Bind(() => DataSource.istWAVerpackteArtikelNachUnten, () => this.istWAVerpackteArtikelNachUnten, this.cbWAVerpackteArtikelNachUnten);

            // The parent must be bound before its dependent on the next line. If the parent's
            // value changed after the dependent was loaded, the CheckedChanged handler would clear
            // the stored dependent value.
            this.oBinder.Bind(() => DataSource.istEazyShippingArtikelButton, () => this.EazyShippingButtons, this.cbEazyShippingButtons);
            this.oBinder.Bind(() => DataSource.istEazyShippingFreiPosButtons, () => this.EazyShippFreiposButtons, this.cbEazyShippFreiposButtons);

            // None of the boxes bound from here to the shipping buttons pair's end has a
            // CheckedChanged handler in this control, so their position in the sequence does not
            // affect other values.
            this.oBinder.Bind(() => DataSource.IstVerpackenMehrMengeErlaubt, () => this.IstVerpackenMehrMengeErlaubt, this.cbVerpackenMehrMengeErlaubt);
            this.oBinder.Bind(() => DataSource.istPacktischMHDChargeNichtScannen, () => this.IstMHDChargeNichtScannen, this.cbMHDChargeNichtScannen);

            this.oBinder.Bind(() => DataSource.istEazyShippingSplittAuftrag, () => this.EazyShipAuftragSplitt, this.cbEazySplit);
            this.oBinder.Bind(() => DataSource.IstDirektBuchenAktiv, () => this.DirektVerpacken, this.cbDirektVerpacken);
            this.oBinder.Bind(() => DataSource.istEazyShippingKeinenRechnungOhneDruck, () => this.EazyShippingKeinenRechnungOhneDruck, this.cbEazyShippingKeineRechnungOhneDruck);
            this.oBinder.Bind(() => DataSource.istEazyShippingKeineRechnungBeiNullEuro, () => this.EazyShippingKeineRechnungBeiNullEuro, this.cbEazyShippingKeineRechnungBeiNullEuro);
            // Bound before the quantity-check box on the last line, for the same reason as the
            // shipping buttons pair: changing this box clears the quantity check.
            this.oBinder.Bind(() => DataSource.IstWADirektAusWE1Artikel, () => this.IstWADirektAusWE1Artikel, this.cbVerpackenAusDemWareneingang);
            // These two bindings sit between the goods receipt parent and its dependent. They
            // touch neither box, so the parent-before-dependent order still holds.
            this.oBinder.Bind(() => DataSource.IstTeilrechnungEazyshipping, () => this.IstTeilrechnungEazyshipping, this.cbTeilRechnung);
            this.oBinder.Bind(() => DataSource.IstKartonagenabfrageVerpflichtend, () => this.IstKartonagenabfrageVerpflichtend, this.cbKartonagenabfrageVerpflichtend);
            // When this binding applies its value, the setter reads the parent's state, which the
            // earlier binding has already loaded.
            this.oBinder.Bind(() => DataSource.IstWADirektWE1ArtikelMengenCheck, () => this.IstWADirektAusWE1ArtikelMengenCheck, this.cbVerpackenAusDemWareneingangMengenCheck);
        }

        /// <summary>
        /// Null is ignored, so the binder keeps its previous object. The getter is private and
        /// exists for the binding expressions.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public cylatroWarenlageroptionen DataSource { private get => this.oBinder.DataSource; set { if(null != value) this.oBinder.DataSource = value; } }

        /// <summary>
        /// This is the only setting that is public. Setting it from outside raises CheckedChanged
        /// and therefore clears the quantity check whenever the value changes.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IstWADirektAusWE1Artikel
        {
            get => this.cbVerpackenAusDemWareneingang.Checked;
            set => this.cbVerpackenAusDemWareneingang.Checked = value;
        }

        
        /// <summary>
        /// Bound to a stored value, but it only has an effect while packing from goods receipt is
        /// ticked.
        /// </summary>
        private bool IstWADirektAusWE1ArtikelMengenCheck
        {
            // Checked is read regardless of Enabled. A disabled box that is still ticked therefore
            // reports true to the binder.
            get => this.cbVerpackenAusDemWareneingangMengenCheck.Checked;
            set
            {
                // Enabled is set from the parent before the value is applied, so a value loaded
                // while the parent is unticked stays stored but cannot be edited.
                this.cbVerpackenAusDemWareneingangMengenCheck.Enabled = this.cbVerpackenAusDemWareneingang.Checked;
                // Worked example: a stored true with the parent unticked gives a box that is
                // ticked but disabled. No handler in this control reacts to this box's own change.
                this.cbVerpackenAusDemWareneingangMengenCheck.Checked = value;
            }
        }

        
        /// <summary>
        /// Like the wrappers that follow it, this property reads and writes Checked directly, with
        /// no Enabled logic. It serves only as the control-side expression in InitializeBindings.
        /// </summary>
        private bool IstTeilrechnungEazyshipping
        {
            get => this.cbTeilRechnung.Checked;
            set => this.cbTeilRechnung.Checked = value;
        }

        private bool IstKartonagenabfrageVerpflichtend
        {
            get => this.cbKartonagenabfrageVerpflichtend.Checked;
            set => this.cbKartonagenabfrageVerpflichtend.Checked = value;
        }
        
        private bool EazyShipAuftragSplitt
        {
            get => this.cbEazySplit.Checked;
            set => this.cbEazySplit.Checked = value;
        }

        private bool istWAVersandartScan
        {
            get => this.cbWAVersandartScan.Checked;
            set => this.cbWAVersandartScan.Checked = value;
        }

        private bool istWAVerpackteArtikelNachUnten
        {
            get => this.cbWAVerpackteArtikelNachUnten.Checked;
            set => this.cbWAVerpackteArtikelNachUnten.Checked = value;
        }
        
        private bool EazyShippingButtons
        {
            get => this.cbEazyShippingButtons.Checked;
            // Assigning a different value here raises the CheckedChanged handler, which clears
            // cbEazyShippFreiposButtons and updates its Enabled state.
            set => this.cbEazyShippingButtons.Checked = value;
        }
        
        private bool DirektVerpacken
        {
            get => this.cbDirektVerpacken.Checked;
            set => this.cbDirektVerpacken.Checked = value;
        }

        private bool EazyShippFreiposButtons
        {
            get => this.cbEazyShippFreiposButtons.Checked;
            // The value is applied as given, even when the parent is unticked, so a stored true
            // survives loading.
            set
            {
                // Worked example: a value of true with the parent ticked and enabled leaves the
                // box ticked and editable. A value of true with the parent unticked leaves it
                // ticked but disabled.
                this.cbEazyShippFreiposButtons.Checked = value;
                // The box is enabled only if the shipping buttons box is both ticked and itself
                // enabled. This differs from the CheckedChanged handler, which checks only the
                // ticked state.
                this.cbEazyShippFreiposButtons.Enabled = this.cbEazyShippingButtons.Checked && this.cbEazyShippingButtons.Enabled;
            }
        }
        
        private bool IstVerpackenMehrMengeErlaubt
        {
            get => this.cbVerpackenMehrMengeErlaubt.Checked;
            set => this.cbVerpackenMehrMengeErlaubt.Checked = value;
        }
        
        private bool IstMHDChargeNichtScannen
        {
            get => this.cbMHDChargeNichtScannen.Checked;
            set => this.cbMHDChargeNichtScannen.Checked = value;
        }
        
        private bool EazyShippingKeinenRechnungOhneDruck
        {
            get => this.cbEazyShippingKeineRechnungOhneDruck.Checked;
            set => this.cbEazyShippingKeineRechnungOhneDruck.Checked = value;
        }
        
        private bool EazyShippingKeineRechnungBeiNullEuro
        {
            get => this.cbEazyShippingKeineRechnungBeiNullEuro.Checked;
            set => this.cbEazyShippingKeineRechnungBeiNullEuro.Checked = value;
        }

        /// <summary>
        /// The components container owns the error provider and tooltip, so disposing it releases
        /// both.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base class is disposed whether or not disposing is true, so it can release its
            // own resources on both paths.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control before any binding or event wiring takes place. Texts, tooltips
        /// and layout come from the resource file, and the order of the flow panel's Controls.Add
        /// calls sets the on-screen order of the checkboxes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VersandOptionenControl));
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.gbEazyShipping = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.cbVerpackenMehrMengeErlaubt = new System.Windows.Forms.CheckBox();
            this.cbVerpackenAusDemWareneingang = new System.Windows.Forms.CheckBox();
            this.cbVerpackenAusDemWareneingangMengenCheck = new System.Windows.Forms.CheckBox();
            this.cbWAVersandartScan = new System.Windows.Forms.CheckBox();
            this.cbDirektVerpacken = new System.Windows.Forms.CheckBox();
            this.cbWAVerpackteArtikelNachUnten = new System.Windows.Forms.CheckBox();
            this.cbEazySplit = new System.Windows.Forms.CheckBox();
            this.cbTeilRechnung = new System.Windows.Forms.CheckBox();
            this.cbEazyShippingKeineRechnungOhneDruck = new System.Windows.Forms.CheckBox();
            this.cbEazyShippingKeineRechnungBeiNullEuro = new System.Windows.Forms.CheckBox();
            this.cbEazyShippingButtons = new System.Windows.Forms.CheckBox();
            this.cbEazyShippFreiposButtons = new System.Windows.Forms.CheckBox();
            this.cbMHDChargeNichtScannen = new System.Windows.Forms.CheckBox();
            this.cbKartonagenabfrageVerpflichtend = new System.Windows.Forms.CheckBox();
            this.toolTipVersandOptionen = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.gbEazyShipping.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // gbEazyShipping
            // 
            this.gbEazyShipping.Controls.Add(this.flowLayoutPanel2);
            resources.ApplyResources(this.gbEazyShipping, "gbEazyShipping");
            this.gbEazyShipping.Name = "gbEazyShipping";
            this.gbEazyShipping.TabStop = false;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.cbVerpackenMehrMengeErlaubt);
            this.flowLayoutPanel2.Controls.Add(this.cbVerpackenAusDemWareneingang);
            this.flowLayoutPanel2.Controls.Add(this.cbVerpackenAusDemWareneingangMengenCheck);
            this.flowLayoutPanel2.Controls.Add(this.cbWAVersandartScan);
            this.flowLayoutPanel2.Controls.Add(this.cbDirektVerpacken);
            this.flowLayoutPanel2.Controls.Add(this.cbWAVerpackteArtikelNachUnten);
            this.flowLayoutPanel2.Controls.Add(this.cbEazySplit);
            this.flowLayoutPanel2.Controls.Add(this.cbTeilRechnung);
            this.flowLayoutPanel2.Controls.Add(this.cbEazyShippingKeineRechnungOhneDruck);
            this.flowLayoutPanel2.Controls.Add(this.cbEazyShippingKeineRechnungBeiNullEuro);
            this.flowLayoutPanel2.Controls.Add(this.cbEazyShippingButtons);
            this.flowLayoutPanel2.Controls.Add(this.cbEazyShippFreiposButtons);
            this.flowLayoutPanel2.Controls.Add(this.cbMHDChargeNichtScannen);
            this.flowLayoutPanel2.Controls.Add(this.cbKartonagenabfrageVerpflichtend);
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // cbVerpackenMehrMengeErlaubt
            // 
            resources.ApplyResources(this.cbVerpackenMehrMengeErlaubt, "cbVerpackenMehrMengeErlaubt");
            this.cbVerpackenMehrMengeErlaubt.Name = "cbVerpackenMehrMengeErlaubt";
            this.toolTipVersandOptionen.SetToolTip(this.cbVerpackenMehrMengeErlaubt, resources.GetString("cbVerpackenMehrMengeErlaubt.ToolTip"));
            this.cbVerpackenMehrMengeErlaubt.UseVisualStyleBackColor = true;
            // 
            // cbVerpackenAusDemWareneingang
            // 
            resources.ApplyResources(this.cbVerpackenAusDemWareneingang, "cbVerpackenAusDemWareneingang");
            this.cbVerpackenAusDemWareneingang.Name = "cbVerpackenAusDemWareneingang";
            this.toolTipVersandOptionen.SetToolTip(this.cbVerpackenAusDemWareneingang, resources.GetString("cbVerpackenAusDemWareneingang.ToolTip"));
            this.cbVerpackenAusDemWareneingang.UseVisualStyleBackColor = true;
            // 
            // cbVerpackenAusDemWareneingangMengenCheck
            // 
            resources.ApplyResources(this.cbVerpackenAusDemWareneingangMengenCheck, "cbVerpackenAusDemWareneingangMengenCheck");
            this.cbVerpackenAusDemWareneingangMengenCheck.Name = "cbVerpackenAusDemWareneingangMengenCheck";
            this.toolTipVersandOptionen.SetToolTip(this.cbVerpackenAusDemWareneingangMengenCheck, resources.GetString("cbVerpackenAusDemWareneingangMengenCheck.ToolTip"));
            this.cbVerpackenAusDemWareneingangMengenCheck.UseVisualStyleBackColor = true;
            // 
            // cbWAVersandartScan
            // 
            resources.ApplyResources(this.cbWAVersandartScan, "cbWAVersandartScan");
            this.cbWAVersandartScan.Name = "cbWAVersandartScan";
            this.toolTipVersandOptionen.SetToolTip(this.cbWAVersandartScan, resources.GetString("cbWAVersandartScan.ToolTip"));
            this.cbWAVersandartScan.UseVisualStyleBackColor = true;
            // 
            // cbDirektVerpacken
            // 
            resources.ApplyResources(this.cbDirektVerpacken, "cbDirektVerpacken");
            this.cbDirektVerpacken.Name = "cbDirektVerpacken";
            this.toolTipVersandOptionen.SetToolTip(this.cbDirektVerpacken, resources.GetString("cbDirektVerpacken.ToolTip"));
            this.cbDirektVerpacken.UseVisualStyleBackColor = true;
            // 
            // cbWAVerpackteArtikelNachUnten
            // 
            resources.ApplyResources(this.cbWAVerpackteArtikelNachUnten, "cbWAVerpackteArtikelNachUnten");
            this.cbWAVerpackteArtikelNachUnten.Name = "cbWAVerpackteArtikelNachUnten";
            this.toolTipVersandOptionen.SetToolTip(this.cbWAVerpackteArtikelNachUnten, resources.GetString("cbWAVerpackteArtikelNachUnten.ToolTip"));
            this.cbWAVerpackteArtikelNachUnten.UseVisualStyleBackColor = true;
            // 
            // cbEazySplit
            // 
            resources.ApplyResources(this.cbEazySplit, "cbEazySplit");
            this.cbEazySplit.Name = "cbEazySplit";
            this.toolTipVersandOptionen.SetToolTip(this.cbEazySplit, resources.GetString("cbEazySplit.ToolTip"));
            this.cbEazySplit.UseVisualStyleBackColor = true;
            // 
            // cbTeilRechnung
            // 
            resources.ApplyResources(this.cbTeilRechnung, "cbTeilRechnung");
            this.cbTeilRechnung.Name = "cbTeilRechnung";
            this.toolTipVersandOptionen.SetToolTip(this.cbTeilRechnung, resources.GetString("cbTeilRechnung.ToolTip"));
            this.cbTeilRechnung.UseVisualStyleBackColor = true;
            // 
            // cbEazyShippingKeineRechnungOhneDruck
            // 
            resources.ApplyResources(this.cbEazyShippingKeineRechnungOhneDruck, "cbEazyShippingKeineRechnungOhneDruck");
            this.cbEazyShippingKeineRechnungOhneDruck.Name = "cbEazyShippingKeineRechnungOhneDruck";
            this.toolTipVersandOptionen.SetToolTip(this.cbEazyShippingKeineRechnungOhneDruck, resources.GetString("cbEazyShippingKeineRechnungOhneDruck.ToolTip"));
            this.cbEazyShippingKeineRechnungOhneDruck.UseVisualStyleBackColor = true;
            // 
            // cbEazyShippingKeineRechnungBeiNullEuro
            // 
            resources.ApplyResources(this.cbEazyShippingKeineRechnungBeiNullEuro, "cbEazyShippingKeineRechnungBeiNullEuro");
            this.cbEazyShippingKeineRechnungBeiNullEuro.Name = "cbEazyShippingKeineRechnungBeiNullEuro";
            this.toolTipVersandOptionen.SetToolTip(this.cbEazyShippingKeineRechnungBeiNullEuro, resources.GetString("cbEazyShippingKeineRechnungBeiNullEuro.ToolTip"));
            this.cbEazyShippingKeineRechnungBeiNullEuro.UseVisualStyleBackColor = true;
            // 
            // cbEazyShippingButtons
            // 
            resources.ApplyResources(this.cbEazyShippingButtons, "cbEazyShippingButtons");
            this.cbEazyShippingButtons.Name = "cbEazyShippingButtons";
            this.toolTipVersandOptionen.SetToolTip(this.cbEazyShippingButtons, resources.GetString("cbEazyShippingButtons.ToolTip"));
            this.cbEazyShippingButtons.UseVisualStyleBackColor = true;
            // 
            // cbEazyShippFreiposButtons
            // 
            resources.ApplyResources(this.cbEazyShippFreiposButtons, "cbEazyShippFreiposButtons");
            this.cbEazyShippFreiposButtons.Name = "cbEazyShippFreiposButtons";
            this.toolTipVersandOptionen.SetToolTip(this.cbEazyShippFreiposButtons, resources.GetString("cbEazyShippFreiposButtons.ToolTip"));
            this.cbEazyShippFreiposButtons.UseVisualStyleBackColor = true;
            // 
            // cbMHDChargeNichtScannen
            // 
            resources.ApplyResources(this.cbMHDChargeNichtScannen, "cbMHDChargeNichtScannen");
            this.cbMHDChargeNichtScannen.Name = "cbMHDChargeNichtScannen";
            this.toolTipVersandOptionen.SetToolTip(this.cbMHDChargeNichtScannen, resources.GetString("cbMHDChargeNichtScannen.ToolTip"));
            this.cbMHDChargeNichtScannen.UseVisualStyleBackColor = true;
            // 
            // cbKartonagenabfrageVerpflichtend
            // 
            resources.ApplyResources(this.cbKartonagenabfrageVerpflichtend, "cbKartonagenabfrageVerpflichtend");
            this.cbKartonagenabfrageVerpflichtend.Name = "cbKartonagenabfrageVerpflichtend";
            this.toolTipVersandOptionen.SetToolTip(this.cbKartonagenabfrageVerpflichtend, resources.GetString("cbKartonagenabfrageVerpflichtend.ToolTip"));
            this.cbKartonagenabfrageVerpflichtend.UseVisualStyleBackColor = true;
            // 
            // toolTipVersandOptionen
            // 
            this.toolTipVersandOptionen.AutoPopDelay = 10000;
            this.toolTipVersandOptionen.InitialDelay = 200;
            this.toolTipVersandOptionen.ReshowDelay = 500;
            this.toolTipVersandOptionen.ShowAlways = true;
            // 
            // VersandOptionenControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbEazyShipping);
            this.Name = "VersandOptionenControl";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.gbEazyShipping.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
