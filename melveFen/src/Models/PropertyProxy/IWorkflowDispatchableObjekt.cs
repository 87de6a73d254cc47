/*
 * Workflow access to dispatchable objects. The base interface returns one object, and two variants
 * add an int Ausgabeobjekt or Bezugsobjekt. A separate list form returns many objects for a
 * Bezugsobjekt.
 */
using System.Collections.Generic;
using cyteVo;

namespace melveFen.Models.PropertyProxy;

public interface IWorkflowDispatchableObjektBase
{
    IDispatchableObjekt GetDispatchableObjekt();
}

public interface IWorkflowAusgabeObjekt : IWorkflowDispatchableObjektBase
{
   int Ausgabeobjekt { get;}
}

public interface IWorkflowDispatchableObjekt : IWorkflowDispatchableObjektBase
{
    int Bezugsobjekt { get;}
}

public interface IWorkflowDispatchableObjektList
{
    int Bezugsobjekt { get; }

    List<IDispatchableObjekt> GetDispatchableObjektList();
}
