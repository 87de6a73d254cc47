using System;
using System.Collections.Generic;
using CYLATRO.Data.Contracts.TransferObjects.Workflow;
using cyteVo;

namespace melveFen.Workflows.Core
{
    /// <summary>
    /// Die Arten von Workflow-Objekten: je Objektart (Nummer) erzeugt die angemeldete Fabrik das Objekt zu einem Schlüssel.
    /// </summary>
    public class evneRelObjektList
    {
        private readonly Dictionary<int, Func<int, IDispatchableObjekt>> dFabriken = new Dictionary<int, Func<int, IDispatchableObjekt>>();
        private readonly Dictionary<int, Type> dTypen = new Dictionary<int, Type>();

        private evneRelObjektList()
        {
        }

        public static evneRelObjektList Instance { get; } = new evneRelObjektList();

        /// <summary>Meldet die Objektart mit der Klasse ihrer Objekte und ihrer Fabrik an (die Workflow-Objekte des Programms tun das beim Start).</summary>
        public void Register<T>(WorkflowObjectId eObjekt, Func<int, T> fFabrik) where T : IDispatchableObjekt
        {
            dFabriken[(int)eObjekt] = nObjektPk => fFabrik(nObjektPk);
            dTypen[(int)eObjekt] = typeof(T);
        }

        /// <summary>Die Objektart der Klasse (oder einer ihrer Basisklassen); 0, wenn keine angemeldet ist.</summary>
        public WorkflowObjectId GetWorkflowObjektId(Type tObjekt)
        {
            for (Type tTyp = tObjekt; tTyp != null; tTyp = tTyp.BaseType)
            {
                foreach (KeyValuePair<int, Type> oArt in dTypen)
                {
                    if (oArt.Value == tTyp)
                        return (WorkflowObjectId)oArt.Key;
                }
            }
            return 0;
        }

        /// <summary>Die Klasse der Objekte der Art; null, wenn die Art nicht angemeldet ist.</summary>
        public Type GetWorkflowObjektTyp(WorkflowObjectId eObjekt)
        {
            Type tTyp;
            return dTypen.TryGetValue((int)eObjekt, out tTyp) ? tTyp : null;
        }

        /// <summary>Ein leeres Objekt der Art, an dem sich Eigenschaftspfade ohne Datensatz lesen lassen; null ohne angemeldete Klasse.</summary>
        public IDispatchableObjekt GetDummyDispatchableObjekt(WorkflowObjectId eObjekt)
        {
            Type tTyp = GetWorkflowObjektTyp(eObjekt);
            return tTyp?.GetConstructor(Type.EmptyTypes) == null ? null : (IDispatchableObjekt)Activator.CreateInstance(tTyp);
        }

        public IDispatchableObjekt GetDispatchableObjekt(WorkflowObjectId eObjekt, int nObjektPk)
        {
            return GetDispatchableObjekt((int)eObjekt, nObjektPk);
        }

        /// <summary>Das Objekt der Art mit dem Schlüssel; null, wenn für die Art keine Fabrik angemeldet ist.</summary>
        public IDispatchableObjekt GetDispatchableObjekt(int nObjektId, int nObjektPk)
        {
            Func<int, IDispatchableObjekt> fFabrik;
            return dFabriken.TryGetValue(nObjektId, out fFabrik) ? fFabrik(nObjektPk) : null;
        }
    }
}
