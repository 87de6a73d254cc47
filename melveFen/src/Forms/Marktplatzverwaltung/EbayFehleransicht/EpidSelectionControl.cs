using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using talteNor.Actions;
using CYLATRO.Common.Forms.ListView;

namespace melveFen.Forms.Marktplatzverwaltung.EbayFehleransicht;

/// <summary>
/// Das EpidSelectionControl ist das Steuerelement, mit dem ein Artikel einer passenden Produktseite zugeordnet wird.
/// <br/>
/// Die Produkte werden in <see cref="_dataListViewProducts"/> dargestellt, die GTINs des gewählten Produkts in
/// <see cref="_dataListViewGtinMaster"/> und <see cref="_dataListViewGtinDetail"/> und seine Attribute in
/// <see cref="_dataListViewAttributes"/>.
/// </summary>
[ToolboxItem(false)] 
public partial class EpidSelectionControl : privaNix.cylatroUserControl
{
    /// <summary>
    /// Enthält die angezeigten Produkte sowie die Kategorien der Plattform.
    /// </summary>
    private ProductBasedShoppingDataSource? _dataSource;

    /// <summary>
    /// Das <see cref="TypedDataListView{TModel}"/> für die <see cref="ProductBaseShopping.ViewModel.PbsProductModel"/>,
    /// die in der Produktliste dargestellt werden.
    /// </summary>
    private readonly TypedDataListView<ProductBaseShopping.ViewModel.PbsProductModel> _dataListViewProducts;

    /// <summary>
    /// Das <see cref="TypedDataListView{TModel}"/> für die <see cref="ProductBaseShopping.ViewModel.PbsGtinModel"/>,
    /// die in der GTIN-Gruppe als linke Liste dargestellt werden.
    /// </summary>
    private readonly TypedDataListView<ProductBaseShopping.ViewModel.PbsGtinModel> _dataListViewGtinMaster;

    /// <summary>
    /// Das <see cref="TypedDataListView{TModel}"/> für die <see cref="ProductBaseShopping.ViewModel.PbsGtinNummerModel"/>,
    /// die in der GTIN-Gruppe als rechte Liste dargestellt werden.
    /// </summary>
    private readonly TypedDataListView<ProductBaseShopping.ViewModel.PbsGtinNummerModel> _dataListViewGtinDetail;

    /// <summary>
    /// Das <see cref="TypedDataListView{TModel}"/> für die <see cref="ProductBaseShopping.ViewModel.PbsAttributeModel"/>,
    /// die als rechte Liste dargestellt werden.
    /// </summary>
    private readonly TypedDataListView<ProductBaseShopping.ViewModel.PbsAttributeModel> _dataListViewAttributes;

    /// <summary>
    /// Die Action, die als Handler für den Klick auf den Zuordnen-Button gebunden ist.
    /// </summary>
    private readonly ElementAction<IList<ProductBaseShopping.ViewModel.PbsProductModel>> _productElementAction =
        ActionFactory.ForSingleArgument<ProductBaseShopping.ViewModel.PbsProductModel>();

    /// <summary>
    /// Erstellt eine neue Instanz und bindet Ereignishandler.
    /// </summary>
    public EpidSelectionControl()
    {
        InitializeComponent();
        
        // The typed wrappers need the designer list views, so this must follow
        // InitializeComponent; before it those fields are still null.
        _dataListViewProducts = new(dataListViewProducts);
        _dataListViewGtinMaster = new(dataListViewGtinMaster);
        _dataListViewGtinDetail = new(dataListViewGtinDetail);
        _dataListViewAttributes = new(dataListViewAttribute);

        // Die Produkt-Action arbeitet auf den ausgewählten Produkten.
        _productElementAction.Element = _dataListViewProducts.SelectedItems;
        // The button acts on the current product selection, since Element refers to the list's
        // selected items rather than a copy made here.
        _productElementAction.Bind(btnZuordnen);

        // Lade Produkt-Daten beim Wechsel der Produktauswahl.
        dataListViewProducts.SelectionChanged += SelectionChanged;

        // Lade GTIN-Details bei der Auswahl einer GTIN.
        dataListViewGtinMaster.SelectionChanged += SelectionChangedGtin;
    }

    /// <summary>
    /// Stellt die Datenquelle des Steuerelements dar, aus der Produkte und Kategorien angezeigt werden.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ProductBasedShoppingDataSource? DataSource
    {
        get => _dataSource;
        set
        {
            _dataSource = value;
            // Replacing the data source rebinds only the product list; the dependent lists refresh
            // when the product selection changes.
            _dataListViewProducts.DataSource = value?.Products;
        }
    }

    /// <summary>
    /// Befüllt Attribute, GTINs, Kategoriehinweis und Bild, sobald sich die Auswahl der Produkt-Liste ändert.
    /// </summary>
    private void SelectionChanged(object? sender, EventArgs e)
    {
        // When the selection becomes empty, attributes, GTINs, warning and image keep showing the
        // previously selected product.
        if (_dataListViewProducts.SelectedItem != null)
        {
            _dataListViewAttributes.DataSource = _dataListViewProducts.SelectedItem.AttributeList;
            _dataListViewGtinMaster.DataSource = _dataListViewProducts.SelectedItem.Gtins;
            
            // A product category of 0, or one equal to the item's own category, means nothing is
            // replaced, so the warning label is cleared.
            if (_dataListViewProducts.SelectedItem.PrimaryCategoryId == 0 ||
                _dataListViewProducts.SelectedItem.PrimaryCategoryId == _dataSource?.PrimaryCategoryId)
            {
                lblCategoryId.Text = string.Empty;
            }
            else
            {
                // Both lookups may find nothing, or the data source may be null; the message then
                // shows empty name and id brackets instead of failing.
                var cylatroCat = _dataSource?.Categories.FirstOrDefault(item =>
                    item.CategoryId == _dataSource.PrimaryCategoryId);

                var otherCat = _dataSource?.Categories.FirstOrDefault(item =>
                    item.CategoryId == _dataListViewProducts.SelectedItem.PrimaryCategoryId);

                // The label only warns; the category is actually replaced elsewhere, when the
                // assignment action runs.
                lblCategoryId.Text = $"Kategorie '{cylatroCat?.CategoryName}[{cylatroCat?.CategoryId}]' wird mit der Kategorie '{otherCat?.CategoryName}[{otherCat?.CategoryId}]' überschrieben!";
            }
            
            // Setting ImageLocation makes the picture box load the image from that location; a
            // null value clears the image.
            pictureBox1.ImageLocation = _dataListViewProducts.SelectedItem.ImageUrl;
        }
    }

    /// <summary>
    /// Befüllt die GTIN-Detailansicht, sobald sich die Auswahl der GTINs ändert.
    /// </summary>
    private void SelectionChangedGtin(object? sender, EventArgs e)
    {
        // An empty GTIN selection leaves the detail list on the numbers of the last selected GTIN.
        if (_dataListViewGtinMaster.SelectedItem != null)
        {
            _dataListViewGtinDetail.DataSource = _dataListViewGtinMaster.SelectedItem?.GtinNummerModels;
        }
    }
    
    /// <summary>
    /// Besitzt die Action, die als Handler für den Klick auf den Zuordnen-Button gebunden ist.
    /// </summary>
    public ElementAction<IList<ProductBaseShopping.ViewModel.PbsProductModel>> ProductElementAction => _productElementAction;
}
