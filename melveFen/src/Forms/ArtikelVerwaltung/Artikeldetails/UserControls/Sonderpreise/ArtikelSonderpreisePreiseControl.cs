/*
 * Shows the special prices of an article on tabs: one tab for each relevant shop, then an Amazon
 * tab. Each tab holds a DataListView with checkboxes, bound to a price list. Setting DataSource
 * disposes the old tabs, rebuilds them from the view model and subscribes to its PropertyChanged
 * event. Through that event, a new AmazonPreise list is pushed into the Amazon list view. A change
 * of the selected tab is forwarded as SelectedTabChanged along with the page.
 */
using melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Sonderpreise;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Extensions;
using CYLATRO.Common.Forms.ListView;
using melveFen.Forms.ArtikelVerwaltung.Resources;
using privaNix;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Sonderpreise;

/// <summary>
/// Sonderpreise pro Kundengruppe.
/// </summary>
[ToolboxItem(false)]
public class ArtikelSonderpreisePreiseControl : cylatroUserControl
{
    private ArtikelSonderpreiseContextViewModel? _dataSource;
    /// <summary>
    /// Kept so that HandlePropertyChanged can rebind the Amazon list without searching the tabs. It
    /// is replaced on each rebuild.
    /// </summary>
    private DataListView? _amazonListView;

    /// <summary>
    /// Text des Amazon-Tabs.
    /// </summary>
    public static string AmazonTabHeaderText = Artikeldetails.TabSonderpreise_TabAmazon_HeaderText;

    private IContainer components;
    private TableLayoutPanel tableLayoutPanelMain;
    private TabControl tabControlGruppen;

    /// <summary>
    /// Konstruktor.
    /// </summary>
    public ArtikelSonderpreisePreiseControl()
    {
        InitializeComponent();

        // The handler is removed again in Cleanup.
        tabControlGruppen.SelectedIndexChanged += TabControlGruppenOnSelectedIndexChanged;
    }

    /// <summary>
    /// Wird ausgelöst, wenn ein Tab ausgewählt wird.
    /// </summary>
    public event EventHandler<TabPage>? SelectedTabChanged;

    /// <summary>
    /// Der Amazon-Tab
    /// </summary>
    public TabPage? AmazonTab { get; private set; }

    #region Relevante Properties

    /// <summary>
    /// Datenquelle.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public ArtikelSonderpreiseContextViewModel? DataSource
    {
        get => _dataSource;
        set
        {
            if (_dataSource != null)
            {
                // Detaching first stops a replaced view model from updating this control's Amazon
                // list.
                _dataSource.PropertyChanged -= HandlePropertyChanged;
            }

            _dataSource = value;

            // A null value clears the field but leaves the existing tabs in place.
            if (value != null)
            {
                // Earlier tabs are removed and disposed before the new set is added.
                var alteTabs = tabControlGruppen.TabPages.Cast<TabPage>().ToList();
                tabControlGruppen.TabPages.Clear();
                // Disposing after Clear also releases the previous AmazonTab and its list view,
                // which are built again next.
                alteTabs.ForEach(t => t.Dispose());
                TabPagesGenerieren();

                // Removing before adding keeps exactly one subscription, even when the same
                // instance is assigned twice.
                _dataSource.PropertyChanged -= HandlePropertyChanged;
                _dataSource.PropertyChanged += HandlePropertyChanged;
            }
        }
    }

    #endregion Relevante Properties

    #region Ereignisse

    private void TabControlGruppenOnSelectedIndexChanged(object? sender, EventArgs e)
    {
        // With no pages SelectedTab is null, so handlers can receive null.
        SelectedTabChanged?.Invoke(this, tabControlGruppen.SelectedTab);
    }

    #endregion Ereignisse

    private void HandlePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only a changed AmazonPreise list is pushed through. The shop tabs hold lists copied at
        // build time and change only when DataSource is set again.
        if (e.PropertyName == nameof(ArtikelSonderpreiseContextViewModel.AmazonPreise) && _amazonListView != null)
        {
            _amazonListView.DataSource = DataSource!.AmazonPreise;
        }
    }

    private void TabPagesGenerieren()
    {
        // Shop tabs are added first, so the Amazon tab is always the last page.
        ShopTabsErzeugen();

        AmazonTabErzeugen();
    }

    /// <summary>
    /// Erzeugt die Shop-Tabs 
    /// </summary>
    private void ShopTabsErzeugen()
    {
        var shops = DataSource!.RelevantShops;
        AddDrameTorTabs(shops);
    }

    private void AddDrameTorTabs(List<CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.SelectionData.IShop> shops)
    {
        // Tabs follow ascending ShopKey.kShop, not the order of RelevantShops. A shop without
        // prices still gets a tab, with an empty list.
        foreach (var shop in shops.OrderBy(m => m.ShopKey.kShop))
        {
            var header = shop.Bezeichnung;
            // ToList takes a copy of the matching prices. For example, with three prices of which
            // two carry this ShopKey, the tab shows those two.
            var shopSonderpreisKundengruppen = DataSource!.Preise.Where(s => s.ShopKey == shop.ShopKey).ToList();
            AddShopSonderpreiseAsTab(header, shopSonderpreisKundengruppen);
        }
    }
    
    private void AddShopSonderpreiseAsTab(string text, List<ArtikelSonderpreisePreiseViewModel> shopSonderpreisKundengruppen)
    {
        var tabControlShop = new TabPage(text);
        var dataGridView = CreateListView();

        dataGridView.DataSource = shopSonderpreisKundengruppen;
        tabControlShop.Controls.Add(dataGridView);
        tabControlGruppen.TabPages.Add(tabControlShop);
    }

    private void AmazonTabErzeugen()
    {
        var amazonPreise = DataSource!.AmazonPreise;

        // A new page is created on every rebuild. The earlier page was disposed in the DataSource
        // setter.
        AmazonTab = new TabPage(AmazonTabHeaderText);
        _amazonListView = CreateListView();
        _amazonListView.DataSource = amazonPreise;
        AmazonTab.Controls.Add(_amazonListView);
        tabControlGruppen.TabPages.Add(AmazonTab);
    }

    /// <inheritdoc />
    protected override void Cleanup()
    {
        base.Cleanup();

        _amazonListView?.Dispose();
        // The assigned view model is disposed here, so it must not be used elsewhere after the
        // control has been cleaned up.
        _dataSource?.Dispose();

        tabControlGruppen.ForEachChildControlIncludeItself(c => c.Dispose());
        tabControlGruppen.SelectedIndexChanged -= TabControlGruppenOnSelectedIndexChanged;
    }

    private DataListView CreateListView()
    {
        // Every list shows checkboxes.
        return new DataListView
        {
            Dock = DockStyle.Fill,
            CheckBoxes = true
        };
    }

    /// <summary>
    /// Releases the unmanaged resources used by the control and its child controls and optionally releases the managed resources.
    /// </summary>
    /// <param name="disposing">
    /// <c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.
    /// </param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Only the empty tab control is laid out here. All pages are added at runtime by
    /// TabPagesGenerieren.
    /// </summary>
    private void InitializeComponent()
    {
        tableLayoutPanelMain = new TableLayoutPanel();
        tabControlGruppen = new TabControl();
        tableLayoutPanelMain.SuspendLayout();
        SuspendLayout();
        //
        // tableLayoutPanelMain
        //
        tableLayoutPanelMain.AutoSize = true;
        tableLayoutPanelMain.ColumnCount = 1;
        tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
        tableLayoutPanelMain.Controls.Add(tabControlGruppen, 0, 0);
        tableLayoutPanelMain.Dock = DockStyle.Fill;
        tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
        tableLayoutPanelMain.Name = "tableLayoutPanelMain";
        tableLayoutPanelMain.RowCount = 1;
        tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        tableLayoutPanelMain.Size = new System.Drawing.Size(724, 531);
        tableLayoutPanelMain.TabIndex = 1;
        //
        // tabControlGruppen
        //
        tabControlGruppen.Dock = DockStyle.Fill;
        tabControlGruppen.Location = new System.Drawing.Point(3, 3);
        tabControlGruppen.Name = "tabControlGruppen";
        tabControlGruppen.SelectedIndex = 0;
        tabControlGruppen.Size = new System.Drawing.Size(718, 525);
        tabControlGruppen.TabIndex = 0;
        //
        // ArtikelSonderpreisePreiseControl
        //
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(tableLayoutPanelMain);
        Name = "ArtikelSonderpreisePreiseControl";
        Size = new System.Drawing.Size(724, 531);
        tableLayoutPanelMain.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }
}
