/*
 * Shows a filter panel, a list of entries and a status line. Assigning a data source binds the
 * filter panel to that source's filter. It also creates an async manager that connects the list,
 * the source and the status label.
 */
#region namespaces

using System.ComponentModel;
using System.Windows.Forms;
using melveFen.Classes;
using melveFen.Classes.ListView;
using privaNix;

#endregion

namespace melveFen.Forms.Marktplatzverwaltung.LogViewer.Controls.VCSSelfInvoice;

[ToolboxItem(false)]
public partial class VCSSelfInvoiceLogeintragControl : cylatroUserControl
{
  #region fields

  private ListViewAsyncDataManager<VCSSelfInvoiceLogeintragItem> _einträgeManager;
  private VCSSelfInvoiceLogeintragDataSource _dataSource;

  #endregion

  #region constructors

  public VCSSelfInvoiceLogeintragControl()
  {
    InitializeComponent();
  }

  #endregion

  #region properties
  
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  internal VCSSelfInvoiceLogeintragDataSource DataSource
  {
    get => _dataSource;
    set
    {
      _dataSource = value;

      // A using block on the field disposes the previous manager and tolerates null.
      using (_einträgeManager)
      {
      }

      // Detaches the filter panel before any rebinding.
      ctrlFilter.DataSource = null;

      if (value != null)
      {
        ctrlFilter.DataSource = value.Filter;
        _einträgeManager = new ListViewAsyncDataManager<VCSSelfInvoiceLogeintragItem>(lvEinträge, value, lblStatus);
        return;
      }

      // With no source, the list is emptied directly because no manager is created.
      lvEinträge.DataSource = null;
    }
  }

  #endregion
}
