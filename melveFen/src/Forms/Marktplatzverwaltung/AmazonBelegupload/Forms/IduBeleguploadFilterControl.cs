using System.ComponentModel;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonBelegupload.Forms
{
    /// <summary>
    /// The IDU upload list's filter bar: the VCS Lite upload list's, as the IDU queue is narrowed by the same criteria
    /// (account, state, kind, period, order or document number).
    /// </summary>
    [ToolboxItem(false)]
    public class IduBeleguploadFilterControl : VcsLiteBeleguploadFilterControl
    {
    }
}
