/*
 * Dispatchable, browsable object that carries a settable ProxyObject.
 */
using cyteVo;

namespace melveFen.Models.PropertyProxy;

public interface IPropertyObject : IDispatchableObjekt, IBrowsableObject
{
    IDispatchableObjekt ProxyObject { get; set; }
}
