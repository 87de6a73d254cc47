/*
 * Shows the entries of an IShippingProviderViewModel in a grid with a read-only name column and an
 * editable active column, and raises VersandDienstleisterErmitteln when btnErmitteln is clicked.
 * Assigning DataSource hands the view model to the binder, moves the PropertyChanged subscription
 * from the old view model to the new one, and refills the grid. After that, only a
 * ShippingProviderViewModelList notification refills the grid.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Wawi.Contracts;
using melveFen.Classes.CylatroShippingService.Resources;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;

/// <summary>
/// The carriers of Amazon's shipping services that a shipping method may buy labels of ("Verfügbare Dienstleister"),
/// each with whether it is used, and the button that asks Amazon which carriers suit the settings ("Ermitteln").
/// </summary>
[ToolboxItem(false)]
public class ShippingProviderControl : ValidatableControlBase, ILocalizable
{
    /// <summary>
    /// Created only outside design mode. It ties the view model to this control and to
    /// errorProvider1.
    /// </summary>
    private readonly SimpleViewModelBinder<IShippingProviderViewModel> _binder;

    private GroupBox gbShippingProvider;
    private TableLayoutPanel tblShippingProvider;
    private DataGridView dgvShippingProvider;
    private DataGridViewTextBoxColumn colName;
    private DataGridViewCheckBoxColumn colIsActive;
    private Button btnErmitteln;
    private ToolTip toolTip;

    /// <summary>Raised when the user asks which carriers suit the settings.</summary>
    public event EventHandler VersandDienstleisterErmitteln;

    public ShippingProviderControl()
    {
        InitializeComponent();

        if (!DesignMode)
        {
            _binder = new SimpleViewModelBinder<IShippingProviderViewModel>(this, errorProvider1);
        }

        // The sender is this control, not the button. With no subscriber, the null-conditional
        // call does nothing.
        btnErmitteln.Click += (s, e) => VersandDienstleisterErmitteln?.Invoke(this, EventArgs.Empty);
        InitializeLocalizations();
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IShippingProviderViewModel DataSource
    {
        get => _binder.DataSource;
        set
        {
            // Unsubscribing first stops a replaced view model from refilling this grid. Assigning
            // the same instance again unsubscribes and then resubscribes, so it ends with one
            // handler.
            if (_binder.DataSource != null)
            {
                _binder.DataSource.PropertyChanged -= DataSource_PropertyChanged;
            }

            _binder.DataSource = value;
            if (value != null)
            {
                value.PropertyChanged += DataSource_PropertyChanged;
            }

            // This also runs for null, which leaves the grid with no data source.
            ShowProviders();
        }
    }

    public void InitializeLocalizations()
    {
        gbShippingProvider.Text = SellerFulfilledPrimeShippingLabelResources.Versandart_Konfigurieren_Versanddienstleister_Ermitteln_Groupbox_Header;
        colName.HeaderText = SellerFulfilledPrimeShippingLabelResources.ListViewColumn_DisplayAttribute_Versanddienstleister_Name;
        colIsActive.HeaderText = SellerFulfilledPrimeShippingLabelResources.ListViewColumn_DisplayAttribute_Versanddienstleister_Aktiv;
        btnErmitteln.Text = SellerFulfilledPrimeShippingLabelResources.Versandart_Konfigurieren_Versanddienstleister_Ermitteln_Button_Text;
        toolTip.ToolTipTitle = SellerFulfilledPrimeShippingLabelResources.Versandart_Konfigurieren_Versanddienstleister_Ermitteln_Tooltip_Titel;
        toolTip.SetToolTip(btnErmitteln, SellerFulfilledPrimeShippingLabelResources.Versandart_Konfigurieren_Versanddienstleister_Ermitteln_Tooltip_Text);
    }

    /// <summary>The carriers listed are the view model's; a list replaced there is shown anew.</summary>
    private void DataSource_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IShippingProviderViewModel.ShippingProviderViewModelList))
        {
            ShowProviders();
        }
    }

    private void ShowProviders()
    {
        // ToList binds the grid to a new List holding the same item objects, so edits to IsActive
        // land on those items. If either the view model or its list is null, the grid is unbound.
        dgvShippingProvider.DataSource = DataSource?.ShippingProviderViewModelList?.ToList();
    }

    /// <summary>
    /// Builds the layout in code. With AutoGenerateColumns off, only the two declared columns
    /// appear, bound by DataPropertyName to Name and IsActive. The grid fills the stretching upper
    /// row, and the button sits right-aligned in an auto-sized lower row.
    /// </summary>
    private void InitializeComponent()
    {
        gbShippingProvider = new GroupBox();
        tblShippingProvider = new TableLayoutPanel();
        dgvShippingProvider = new DataGridView();
        colName = new DataGridViewTextBoxColumn();
        colIsActive = new DataGridViewCheckBoxColumn();
        btnErmitteln = new Button();
        toolTip = new ToolTip();
        gbShippingProvider.SuspendLayout();
        tblShippingProvider.SuspendLayout();
        ((ISupportInitialize)dgvShippingProvider).BeginInit();
        SuspendLayout();

        colName.DataPropertyName = nameof(AmazonShippingProviderViewModel.Name);
        colName.Name = "colName";
        colName.ReadOnly = true;
        colName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        colIsActive.DataPropertyName = nameof(AmazonShippingProviderViewModel.IsActive);
        colIsActive.Name = "colIsActive";
        colIsActive.Width = 80;

        dgvShippingProvider.AutoGenerateColumns = false;
        dgvShippingProvider.AllowUserToAddRows = false;
        dgvShippingProvider.AllowUserToDeleteRows = false;
        dgvShippingProvider.RowHeadersVisible = false;
        dgvShippingProvider.Columns.AddRange(colName, colIsActive);
        dgvShippingProvider.Dock = DockStyle.Fill;
        dgvShippingProvider.Name = "dgvShippingProvider";

        btnErmitteln.Anchor = AnchorStyles.Right;
        btnErmitteln.AutoSize = true;
        btnErmitteln.Name = "btnErmitteln";

        tblShippingProvider.ColumnCount = 1;
        tblShippingProvider.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tblShippingProvider.RowCount = 2;
        tblShippingProvider.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tblShippingProvider.RowStyles.Add(new RowStyle(SizeType.AutoSize));
        tblShippingProvider.Controls.Add(dgvShippingProvider, 0, 0);
        tblShippingProvider.Controls.Add(btnErmitteln, 0, 1);
        tblShippingProvider.Dock = DockStyle.Fill;
        tblShippingProvider.Name = "tblShippingProvider";

        gbShippingProvider.Controls.Add(tblShippingProvider);
        gbShippingProvider.Dock = DockStyle.Fill;
        gbShippingProvider.Name = "gbShippingProvider";

        Controls.Add(gbShippingProvider);
        Name = "ShippingProviderControl";
        Size = new System.Drawing.Size(400, 200);

        ((ISupportInitialize)dgvShippingProvider).EndInit();
        tblShippingProvider.ResumeLayout(false);
        tblShippingProvider.PerformLayout();
        gbShippingProvider.ResumeLayout(false);
        ResumeLayout(false);
    }
}
