/*
 * Connects the log viewer dialog to its generic async controller base by building a new
 * LogViewerForm and a new LogViewerDataSource.
 */
using melveFen.Forms.Zahlungsabgleich.LogViewer.Controls;
using prireTec.Attributes;
using melveFen.Classes;

namespace melveFen.Forms.Zahlungsabgleich.LogViewer;

[TesterVisible(TesterTeam.CoreAPI)]
internal class LogViewer : DialogControllerAsync<LogViewer, LogViewerForm, LogViewerDataSource>
{
	protected override LogViewerForm CreateForm()
	{
		return new LogViewerForm();
	}

	protected override LogViewerDataSource? CreateDatasource()
	{
		return new LogViewerDataSource();
	}
}
