/*
 * Dispatchable, browsable object that can enumerate its VersandInfo entries.
 */
using System.Collections.Generic;
using cyteVo;

namespace melveFen.Models.PropertyProxy;

public interface IVersandartContainingDispatchableObjekt: IDispatchableObjekt, IBrowsableObject
{
    IEnumerable<VersandInfo> GetVersandInfos();
}
