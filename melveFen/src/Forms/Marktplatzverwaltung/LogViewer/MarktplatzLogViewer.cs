/*
 * Supplies the generic async dialog controller with the log-viewer form and its data source type.
 */
#region namespaces

using melveFen.Classes;
using melveFen.Forms.Marktplatzverwaltung.LogViewer.Controls;
using prireTec.Attributes;

#endregion

namespace melveFen.Forms.Marktplatzverwaltung.LogViewer;

[TesterVisible(TesterTeam.Software)]
internal class MarktplatzLogViewer : DialogControllerAsync<MarktplatzLogViewer, LogViewerForm, LogViewerDataSource>
{
  #region methods

  /// <inheritdoc />
  protected override LogViewerForm CreateForm()
  {
    // Each call creates a new form and a new data source.
    return new LogViewerForm();
  }

  /// <inheritdoc />
  protected override LogViewerDataSource CreateDatasource()
  {
    return new LogViewerDataSource();
  }

  #endregion
}
