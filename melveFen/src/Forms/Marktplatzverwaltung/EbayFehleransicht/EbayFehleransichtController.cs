/*
 * Shows the eBay error dialog for a prepared data source and passes the product the user picks in
 * the form into the data source's assigned product. If the dialog ends with Cancel and the
 * messages include the product-details code, it sets the item's pre-fill flag and saves the item
 * at once.
 */
#nullable enable
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using talteNor.Actions;
using melveFen.Classes;
using melveFen.Forms.Marktplatzverwaltung.EbayFehleransicht.ProductBaseShopping.ViewModel;

namespace melveFen.Forms.Marktplatzverwaltung.EbayFehleransicht;

public class EbayFehleransichtController : DialogController<EbayFehleransichtDataSource>
{
    internal static void Run(EbayFehleransichtDataSource dataSource)
    {
        new EbayFehleransichtController(dataSource).ShowDialog();
    }
    
    private void ShowDialog()
    {
        using var form = new EbayFehleransichtForm();
        form.Datasource = DataSource;
        // The handler is attached before the dialog opens, so every selection made while the form
        // is shown reaches SetEpid.
        form.ProductElementAction.Run += SetEpid;
        
        if (ShowDialog(form, false) == DialogResult.Cancel && DataSource.IsIncludeeBayProductDetailsNecessary)
        {
            DataSource.SetIncludeeBayProductDetails();
        }
    }

    private void SetEpid(object? sender, ActionRunEventArgs<IList<PbsProductModel>?> e)
    {
        // A null or empty selection returns early and leaves any product assigned earlier
        // unchanged.
        if (e.Element == null || !e.Element.Any())
        {
            return;
        }

        // Only the first model of the list is used, even when several are selected.
        DataSource.AssignedProduct = e.Element.FirstOrDefault();
    }
    
    public EbayFehleransichtController(EbayFehleransichtDataSource datasource) : base(datasource)
    {
    }
}
