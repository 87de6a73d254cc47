/*
 * Exposes a wrapped dispatchable object to the workflow module. Ausgabeobjekt maps the runtime
 * type of the proxied object to a workflow object id. Bezugsobjekt returns that same id unless a
 * subclass overrides it. GetDispatchableObjekt hands back the proxied object itself.
 */
using melveFen.Workflows.Core;
using CYLATRO.Framework.Core.Tools.Attributes;
using CYLATRO.Wawi.Abrechnung.Core.Contracts;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts;
using cyteVo;
using System.ComponentModel;

namespace melveFen.Models.PropertyProxy
{
    public abstract class DispatchableBillingAusgabeProxyBase<T> : DispatchableBillingProxyBase<T>, IWorkflowDispatchableObjekt
        where T : class, IDispatchableObjekt
    {
        [Visible(VisibleAttributeModes.AblaufEditProperty)]
        [DisplayName("-Ausgabeobjekt-")]
        [SortProperty(0)]
        public int Ausgabeobjekt
        {
            get
            {
                // Uses the runtime type rather than T, so an instance of a derived type yields
                // that type's id.
                System.Type type = _proxyObject.GetType();
                return (int)evneRelObjektList.Instance.GetWorkflowObjektId(type);
            }
        }

        [Visible(VisibleAttributeModes.AblaufAusgabeProperty)]
        [DisplayName("-Bezugsobjekt-")]
        [SortProperty(0)]
        public virtual int Bezugsobjekt
        {
            get { return this.Ausgabeobjekt; }
        }

        /// <summary>
        /// Gibt das dispatchable Objekt zurueck
        /// </summary>
        public virtual IDispatchableObjekt GetDispatchableObjekt()
        {
            return _proxyObject;
        }
    }
}
