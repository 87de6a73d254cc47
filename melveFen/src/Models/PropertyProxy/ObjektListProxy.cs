/*
 * Wraps a typed list so the workflow module can receive it as dispatchable objects. Ausgabeobjekt
 * and Bezugsobjekt both report the workflow object id looked up for the element type T.
 * GetDispatchableObjektList returns a new list holding the same elements cast to
 * IDispatchableObjekt.
 */
using melveFen.Workflows.Core;
using CYLATRO.Framework.Core.Tools.Attributes;
using cyteVo;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace melveFen.Models.PropertyProxy
{
    /// <summary>
    /// Objektliste zum Dispatchen von Workflows
    /// </summary>
    public class ObjektListProxy<T> : IWorkflowDispatchableObjektList
        where T : IDispatchableObjekt
    {
        private readonly IList<T> _objektList;

        /// <summary>
        /// Initialisiert eine Instanz der Klasse <see cref="ObjektListProxy{T}" />.
        /// </summary>
        public ObjektListProxy(IList<T> objektList)
        {
            // Only the reference is stored, so later changes to the caller's list show up in the
            // next GetDispatchableObjektList call.
            _objektList = objektList;
        }

        [Visible(VisibleAttributeModes.AblaufEditProperty)]
        [DisplayName("-Ausgabeobjekt-")]
        [SortProperty(0)]
        public int Ausgabeobjekt
        {
            get
            {
                // Uses the declared element type, so a list whose elements are of types derived
                // from T still reports T's id.
                System.Type type = typeof(T);
                return (int)evneRelObjektList.Instance.GetWorkflowObjektId(type);
            }
        }

        [Visible(VisibleAttributeModes.AblaufAusgabeProperty)]
        [DisplayName("-Objektliste-")]
        [SortProperty(0)]
        public int Bezugsobjekt
        {
            get
            {
                System.Type type = typeof(T);
                return (int)evneRelObjektList.Instance.GetWorkflowObjektId(type);
            }
        }

        /// <summary>
        /// Gibt eine Liste der Objekte zurueck welche ans Workflow Modul dispatched werden
        /// </summary>
        public List<IDispatchableObjekt> GetDispatchableObjektList()
        {
            return _objektList.Cast<IDispatchableObjekt>().ToList();
        }

    }
}
