using System;
using System.ComponentModel;
using System.Linq.Expressions;
using JetBrains.Annotations;
using talteNor.Binding;
using prireTec.BusinessLayer;
using prireTec.BusinessLayer.Einkaufsverwaltung;
using prireTec.BusinessLayer.Einkaufsverwaltung.Eingangsrechnungsliste;

namespace melveFen.Forms.Einkaufsverwaltung.Eingangsrechnungsliste.Forms
{
    [ToolboxItem(false)]
    public class FilterControl : privaNix.cylatroUserControl
    {
        #region Fields

        private readonly ObjectBinder<FilterControl, EingangsrechnungFilter> _binder;

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.TableLayoutPanel tblFilter;
        private System.Windows.Forms.Button btnResetFilter;
        private privaNix.CustomizableSearchTextBox txtEingangsrechnung;
        private System.Windows.Forms.Button btnRefresh;
        private privaNix.CustomizableSearchTextBox txtBestellung;
        private privaNix.CustomizableSearchTextBox txtPosition;
        private privaNix.EinkaufZeitraumPicker pckZeitraum;
        private System.Windows.Forms.ComboBox cbxLieferant;

        #endregion

        #endregion

        public FilterControl()
        {
            InitializeComponent();

            _binder = new ObjectBinder<FilterControl, EingangsrechnungFilter>(this, errorProvider);

            if (DesignMode) return;

            SetupBindings();
            txtEingangsrechnung.SearchFields = EingangsrechnungSuchfeld.EingangsrechnungListe;
            txtBestellung.SearchFields = VorgangSuchfeld.Eingangsrechnungliste;
            txtPosition.SearchFields = PositionSuchfeld.Eingangsrechnungliste;
        }

        private void SetupBindings()
        {
            _binder.Bind(x => x.EingangsrechnungSuche, x => x.Eingangsrechnung, txtEingangsrechnung);
            _binder.Bind(x => x.BestellungSuche, x => x.Bestellung, txtBestellung);
            _binder.Bind(x => x.PositionSuche, x => x.Position, txtPosition);
            _binder.Bind(x => x.Zeitraum, x => x.Zeitraum, pckZeitraum);
            _binder.Bind(x => x.LieferantForBinding, x => x.Lieferant, cbxLieferant);
        }

        #region Controls

        private void btnResetFilter_Click(object sender, EventArgs e) { DataSource.ClearFilter(); }

        private void btnRefresh_Click(object sender, EventArgs e) { DataSource.Refresh(); }

        private void btnResetSearch_Click(object sender, EventArgs e) { DataSource.Refresh(); }

        #endregion

        #region DataSource

        internal EingangsrechnungFilter DataSource
        {
            get => _binder.DataSource;
            set
            {
                _binder.DataSource = null;
                AvailableLieferanten = value?.Lieferanten;

                _binder.DataSource = value;
            }
        }

        [CanBeNull]
        private SearchParameter Eingangsrechnung
        {
            get => txtEingangsrechnung.Parameter;
            set => txtEingangsrechnung.Parameter = value;
        }

        [CanBeNull]
        private SearchParameter Bestellung
        {
            get => txtBestellung.Parameter;
            set => txtBestellung.Parameter = value;
        }

        [CanBeNull]
        private SearchParameter Position
        {
            get => txtPosition.Parameter;
            set => txtPosition.Parameter = value;
        }

        private EinkaufZeitraum Zeitraum
        {
            get => pckZeitraum.Value;
            set => pckZeitraum.Value = value;
        }


        private System.Collections.IEnumerable AvailableLieferanten
        {
            get => (System.Collections.IEnumerable)cbxLieferant.DataSource;
            set => cbxLieferant.DataSource = value;
        }

        private object Lieferant
        {
            get => cbxLieferant.SelectedItem;
            set => cbxLieferant.SelectedItem = value;
        }

        #endregion

        #region Dispose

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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterControl));
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.tblFilter = new System.Windows.Forms.TableLayoutPanel();
            this.btnResetFilter = new System.Windows.Forms.Button();
            this.txtEingangsrechnung = new privaNix.CustomizableSearchTextBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.txtBestellung = new privaNix.CustomizableSearchTextBox();
            this.txtPosition = new privaNix.CustomizableSearchTextBox();
            this.cbxLieferant = new System.Windows.Forms.ComboBox();
            this.pckZeitraum = new privaNix.EinkaufZeitraumPicker();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tblFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // tblFilter
            // 
            this.tblFilter.AutoSize = true;
            this.tblFilter.ColumnCount = 8;
            this.tblFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblFilter.Controls.Add(this.btnResetFilter, 4, 0);
            this.tblFilter.Controls.Add(this.txtEingangsrechnung, 0, 0);
            this.tblFilter.Controls.Add(this.btnRefresh, 3, 0);
            this.tblFilter.Controls.Add(this.txtBestellung, 1, 0);
            this.tblFilter.Controls.Add(this.txtPosition, 2, 0);
            this.tblFilter.Controls.Add(this.cbxLieferant, 6, 0);
            this.tblFilter.Controls.Add(this.pckZeitraum, 7, 0);
            this.tblFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblFilter.Location = new System.Drawing.Point(0, 0);
            this.tblFilter.Name = "tblFilter";
            this.tblFilter.RowCount = 1;
            this.tblFilter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblFilter.Size = new System.Drawing.Size(1227, 35);
            this.tblFilter.TabIndex = 5;
            // 
            // btnResetFilter
            // 
            this.btnResetFilter.BackColor = System.Drawing.SystemColors.Control;
            this.btnResetFilter.Image = ((System.Drawing.Image)(resources.GetObject("btnResetFilter.Image")));
            this.btnResetFilter.Location = new System.Drawing.Point(527, 3);
            this.btnResetFilter.Name = "btnResetFilter";
            this.btnResetFilter.Size = new System.Drawing.Size(20, 21);
            this.btnResetFilter.TabIndex = 6;
            this.btnResetFilter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnResetFilter.UseVisualStyleBackColor = true;
            this.btnResetFilter.Click += new System.EventHandler(this.btnResetFilter_Click);
            // 
            // txtEingangsrechnung
            // 
            this.txtEingangsrechnung.AllowExactSearch = true;
            this.txtEingangsrechnung.CueText = "Eingangsrechnung";
            this.txtEingangsrechnung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtEingangsrechnung.Location = new System.Drawing.Point(3, 3);
            this.txtEingangsrechnung.Name = "txtEingangsrechnung";
            this.txtEingangsrechnung.SearchFields = null;
            this.txtEingangsrechnung.Size = new System.Drawing.Size(160, 20);
            this.txtEingangsrechnung.TabIndex = 20;
            this.txtEingangsrechnung.Search += new System.EventHandler<System.EventArgs>(this.btnResetSearch_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.SystemColors.Control;
            this.btnRefresh.Image = global::melveFen.Properties.Resources.refresh;
            this.btnRefresh.Location = new System.Drawing.Point(501, 3);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(20, 21);
            this.btnRefresh.TabIndex = 23;
            this.btnRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // txtBestellung
            // 
            this.txtBestellung.AllowExactSearch = false;
            this.txtBestellung.CueText = "Bestellung";
            this.txtBestellung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBestellung.Location = new System.Drawing.Point(169, 3);
            this.txtBestellung.Name = "txtBestellung";
            this.txtBestellung.SearchFields = null;
            this.txtBestellung.Size = new System.Drawing.Size(160, 20);
            this.txtBestellung.TabIndex = 24;
            this.txtBestellung.Search += new System.EventHandler<System.EventArgs>(this.btnResetSearch_Click);
            // 
            // txtPosition
            // 
            this.txtPosition.AllowExactSearch = false;
            this.txtPosition.CueText = "Position";
            this.txtPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPosition.Location = new System.Drawing.Point(335, 3);
            this.txtPosition.Name = "txtPosition";
            this.txtPosition.SearchFields = null;
            this.txtPosition.Size = new System.Drawing.Size(160, 20);
            this.txtPosition.TabIndex = 25;
            this.txtPosition.Search += new System.EventHandler<System.EventArgs>(this.btnResetSearch_Click);
            // 
            // cbxLieferant
            // 
            this.cbxLieferant.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbxLieferant.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLieferant.FormattingEnabled = true;
            this.cbxLieferant.Location = new System.Drawing.Point(914, 3);
            this.cbxLieferant.Name = "cbxLieferant";
            this.cbxLieferant.Size = new System.Drawing.Size(160, 21);
            this.cbxLieferant.TabIndex = 26;
            // 
            // pckZeitraum
            // 
            this.pckZeitraum.AutoSize = true;
            this.pckZeitraum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pckZeitraum.Location = new System.Drawing.Point(1077, 0);
            this.pckZeitraum.Margin = new System.Windows.Forms.Padding(0);
            this.pckZeitraum.Name = "pckZeitraum";
            this.pckZeitraum.Size = new System.Drawing.Size(150, 35);
            this.pckZeitraum.TabIndex = 27;
            // 
            // FilterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblFilter);
            this.Name = "FilterControl";
            this.Size = new System.Drawing.Size(1227, 35);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tblFilter.ResumeLayout(false);
            this.tblFilter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion 
    }
}
