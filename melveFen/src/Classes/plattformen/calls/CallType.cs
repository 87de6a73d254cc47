/*
 * Lists HTTP methods, each carrying its verb text as its Description.
 */
using System.ComponentModel;

namespace melveFen.Classes.plattformen.calls;

public enum CallType
{
    [Description("POST")]
    Post,
    [Description("DELETE")]
    Delete,
    [Description("GET")]
    Get
}
