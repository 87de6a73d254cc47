using System.Runtime.Serialization;
using cyteVo;
using prireTec.classes.solsaTec;

namespace melveFen.Workflows.Aktionen;

/// <summary>
/// An action that runs on an order: it reads the order (tBestellung) behind the object whose event started the
/// workflow.
/// </summary>
[DataContract]
public abstract class cylatroAuftragAktion : cylatroAktion
{
    /// <summary>
    /// The order with the object's key, or null when the object is none or no order has that key.
    /// </summary>
    protected cylatroBestellung GetAuftrag(IDispatchableObjekt input)
    {
        if (input == null || input.BrowsePK <= 0)
        {
            return null;
        }

        var auftrag = new cylatroBestellung();
        return auftrag.fillFromDB(input.BrowsePK) ? auftrag : null;
    }
}
