/*
 * Pairs an int Ausgabeobjekt with a list of dispatchable objects.
 */
using System.Collections.Generic;
using cyteVo;

namespace melveFen.Models.PropertyProxy;

public interface IWorkflowAusgabeObjektList
{
    int Ausgabeobjekt { get; }

    List<IDispatchableObjekt> GetDispatchableObjektList();
}
