/*
 * A list item that wraps a proxy object of a cylatroObject type, with a property helper, a new
 * flag and its workflow, and raises change notifications.
 */
using melveFen.Forms.Workflows;
using prireTec.classes.solsaTec;
using System.ComponentModel;

namespace melveFen.Workflows.Proxy
{
    public interface IWorkflowListItem<T> : INotifyPropertyChanged 
        where T : prireTec.cylatroObject
    {
        PropertyHelper PropertyHelper { get; set; }
        T ProxyObject { get; }
        bool IsNew { get; set; }
        evneRel Workflow { get; set; }
    }
}
