/*
 * Filter bar for a purchase list with an article search box, refresh and clear-filter buttons, and
 * supplier and warehouse drop-down lists. An ObjectBinder links these controls to an
 * EinkaufslisteFilter and reports problems through an ErrorProvider. Assigning DataSource fills
 * the drop-down lists from the filter before the binder is attached. The buttons and the search
 * event only forward to the filter's ClearFilter and Refresh. Bindings and search fields are set
 * up only when DesignMode is false.
 */
namespace melveFen.Forms.Beschaffungsverwaltung.Einkaufsliste.Forms
{
    using System.Collections;
    using System.ComponentModel;
    using System.Windows.Forms;
    using talteNor.Binding;
    using prireTec.BusinessLayer;
    using prireTec.BusinessLayer.Beschaffungsverwaltung;
    using prireTec.BusinessLayer.Beschaffungsverwaltung.Einkaufsliste;
    using prireTec.DbaLayer.Beschaffungsverwaltung.Repository;
    using CYLATRO.Wawi.Contracts;

    /// <summary>
    /// Controlelement für die Filterung in der Einkaufslisten.
    /// </summary>
    [ToolboxItem(false)]
    public class FilterControl : privaNix.cylatroUserControl, ILocalizable
    {
        /// <summary>
        /// Links filter properties to this control's private properties. It needs errorProvider1,
        /// so it is created after InitializeComponent.
        /// </summary>
        private readonly ObjectBinder<FilterControl, EinkaufslisteFilter> _binder;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private privaNix.CustomizableSearchTextBox stbArtikel;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.ComboBox cbLieferanten;
        private System.Windows.Forms.ComboBox cbWarenlager;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Button btnDeleteFilters;

        /// <summary>
        /// Initializes a new instance of the <see cref="FilterControl"/> class.
        /// </summary>
        public FilterControl()
        {
            InitializeComponent();

            _binder = new ObjectBinder<FilterControl, EinkaufslisteFilter>(this, errorProvider1);

            if (!DesignMode)
            {
                InitializeBindings();
                // Replaces the null that InitializeComponent assigns to SearchFields.
                stbArtikel.SearchFields = LieferartikelSuchfeld.Lieferartikelliste;
            }

            // Overwrites the literal cue text set by the designer with the localized resource
            // text.
            InitializeLocalizations();
        }

        /// <summary>
        /// Gets or sets the data source.
        /// </summary>
        /// <value>
        /// The data source.
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal EinkaufslisteFilter DataSource
        {
            get => _binder.DataSource;
            set
            {
                // The binder is detached first and reattached last. This way the combo box lists
                // are replaced while no binding is active, and the selected supplier and warehouse
                // are then bound against the filled lists.
                _binder.DataSource = null;

                // A null filter clears both lists through the null-conditional access.
                AvailableLieferanten = value?.Lieferanten;
                AvailableWarenlager  = value?.Warenlager;

                _binder.DataSource = value;
            }
        }

        /// <summary>
        /// Exposes the search box's Parameter as a property so the binder can bind the filter's
        /// article search to it.
        /// </summary>
        private SearchParameter LieferartikelSuche
        {
            get => stbArtikel.Parameter;
            set => stbArtikel.Parameter = value;
        }

        private IEnumerable AvailableLieferanten
        {
            get => (IEnumerable)cbLieferanten.DataSource;
            set => cbLieferanten.DataSource = value;
        }

        private IEnumerable AvailableWarenlager
        {
            get => (IEnumerable)cbWarenlager.DataSource;
            set => cbWarenlager.DataSource = value;
        }

        private void InitializeBindings()
        {
            // The first three bindings name a control for the binder. The two list bindings name
            // none.
            _binder.Bind(filter => filter.LieferartikelSuche, control => control.LieferartikelSuche, stbArtikel);

            _binder.Bind(filter => filter.LieferantForBinding, control => control.Lieferant, cbLieferanten);
            _binder.Bind(filter => filter.WarenlagerForBinding, control => control.Warenlager, cbWarenlager);
            _binder.Bind(filter => filter.Lieferanten, control => control.AvailableLieferanten);
            _binder.Bind(filter => filter.Warenlager,  control => control.AvailableWarenlager);
        }

        #region Events

        /// <summary>
        /// These handlers dereference DataSource directly, so they expect a filter to have been
        /// assigned.
        /// </summary>
        private void btnDeleteFilters_Click(object sender, System.EventArgs e)
            => DataSource.ClearFilter();

        private void btnRefresh_Click(object sender, System.EventArgs e)
            => DataSource.Refresh();

        private void stbGeneric_Search(object sender, System.EventArgs e)
            => DataSource.Refresh();

        #endregion

        // ReSharper disable once UnusedMember.Local
        private object Lieferant
        {
            // Reached only through the binding expression in InitializeBindings, which reads and
            // writes the combo box's selected item.
            get => cbLieferanten.SelectedItem;
            set => cbLieferanten.SelectedItem = value;
        }

        // ReSharper disable once UnusedMember.Local
        private object Warenlager
        {
            get => cbWarenlager.SelectedItem;
            set => cbWarenlager.SelectedItem = value;
        }

        /// <summary>
        /// Initializes the localizations.
        /// </summary>
        public void InitializeLocalizations()
            => stbArtikel.CueText = melveFen.Forms.Beschaffungsverwaltung.Resources.EinkaufResources.FilterControl_InitializeLocalizations_Artikel;

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns errorProvider1, so disposing it releases the provider.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the search box, refresh and clear buttons in columns 0 to 2, then a 100 percent
        /// stretch column, then the supplier and warehouse lists in columns 4 and 5. The stretch
        /// column pushes the two lists to the right edge.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterControl));
            tlpMain = new System.Windows.Forms.TableLayoutPanel();
            btnDeleteFilters = new System.Windows.Forms.Button();
            btnRefresh = new System.Windows.Forms.Button();
            stbArtikel = new privaNix.CustomizableSearchTextBox();
            cbLieferanten = new System.Windows.Forms.ComboBox();
            cbWarenlager = new System.Windows.Forms.ComboBox();
            errorProvider1 = new System.Windows.Forms.ErrorProvider(components);
            tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)errorProvider1).BeginInit();
            SuspendLayout();
            // 
            // tlpMain
            // 
            tlpMain.AutoSize = true;
            tlpMain.ColumnCount = 6;
            tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpMain.Controls.Add(btnDeleteFilters, 2, 0);
            tlpMain.Controls.Add(btnRefresh, 1, 0);
            tlpMain.Controls.Add(stbArtikel, 0, 0);
            tlpMain.Controls.Add(cbLieferanten, 4, 0);
            tlpMain.Controls.Add(cbWarenlager, 5, 0);
            tlpMain.Dock = System.Windows.Forms.DockStyle.Top;
            tlpMain.Location = new System.Drawing.Point(0, 0);
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 1;
            tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpMain.Size = new System.Drawing.Size(999, 27);
            tlpMain.TabIndex = 0;
            // 
            // btnDeleteFilters
            // 
            btnDeleteFilters.BackColor = System.Drawing.SystemColors.Control;
            btnDeleteFilters.Image = (System.Drawing.Image)resources.GetObject("btnDeleteFilters.Image");
            btnDeleteFilters.Location = new System.Drawing.Point(195, 3);
            btnDeleteFilters.Name = "btnDeleteFilters";
            btnDeleteFilters.Size = new System.Drawing.Size(20, 21);
            btnDeleteFilters.TabIndex = 2;
            btnDeleteFilters.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnDeleteFilters.UseVisualStyleBackColor = true;
            btnDeleteFilters.Click += btnDeleteFilters_Click;
            // 
            // btnRefresh
            // 
            btnRefresh.BackColor = System.Drawing.SystemColors.Control;
            btnRefresh.Image = (System.Drawing.Image)melveFen.Properties.Resources.refresh;
            btnRefresh.Location = new System.Drawing.Point(169, 3);
            btnRefresh.Name = "btnRefresh";
            btnRefresh.Size = new System.Drawing.Size(20, 21);
            btnRefresh.TabIndex = 1;
            btnRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnRefresh.UseVisualStyleBackColor = true;
            btnRefresh.Click += btnRefresh_Click;
            // 
            // stbArtikel
            // 
            stbArtikel.AllowExactSearch = true;
            stbArtikel.CueText = "Artikel";
            stbArtikel.Dock = System.Windows.Forms.DockStyle.Fill;
            stbArtikel.Location = new System.Drawing.Point(3, 3);
            stbArtikel.Name = "stbArtikel";
            stbArtikel.SearchFields = null;
            stbArtikel.Size = new System.Drawing.Size(160, 20);
            stbArtikel.TabIndex = 0;
            stbArtikel.Search += stbGeneric_Search;
            // 
            // cbLieferanten
            // 
            cbLieferanten.Dock = System.Windows.Forms.DockStyle.Fill;
            cbLieferanten.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbLieferanten.FormattingEnabled = true;
            cbLieferanten.Location = new System.Drawing.Point(670, 3);
            cbLieferanten.Name = "cbLieferanten";
            cbLieferanten.Size = new System.Drawing.Size(160, 21);
            cbLieferanten.TabIndex = 3;
            // 
            // cbWarenlager
            // 
            cbWarenlager.Dock = System.Windows.Forms.DockStyle.Fill;
            cbWarenlager.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbWarenlager.FormattingEnabled = true;
            cbWarenlager.Location = new System.Drawing.Point(836, 3);
            cbWarenlager.Name = "cbWarenlager";
            cbWarenlager.Size = new System.Drawing.Size(160, 21);
            cbWarenlager.TabIndex = 4;
            // 
            // errorProvider1
            // 
            errorProvider1.ContainerControl = this;
            // 
            // FilterControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSize = true;
            Controls.Add(tlpMain);
            Name = "FilterControl";
            Size = new System.Drawing.Size(999, 27);
            tlpMain.ResumeLayout(false);
            tlpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)errorProvider1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
