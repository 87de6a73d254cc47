// Stand-in: the Wawi log's entry view, in no file; the sync log viewer creates it and shows it for no node (it has no Wawi group), so no caller implies its content.
using System.ComponentModel;
using privaNix;

namespace melveFen.Forms.Logging.Controls.WawiLog;

/// <summary>
/// The Wawi log's entries (an empty view: see the first line).
/// </summary>
[ToolboxItem(false)]
public class WawiLogeintragControl : cylatroUserControl
{
}
