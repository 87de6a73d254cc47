using System;
using System.Collections.Generic;

namespace cyteVo
{
    /// <summary>
    /// Die Arten von Workflow-Objekten: je Objektart (Nummer) erzeugt die angemeldete Fabrik das Objekt zu einem Schlüssel.
    /// </summary>
    public class evneRelObjektList
    {
        private readonly Dictionary<int, Func<int, IDispatchableObjekt>> dFabriken = new Dictionary<int, Func<int, IDispatchableObjekt>>();

        private evneRelObjektList()
        {
        }

        public static evneRelObjektList Instance { get; } = new evneRelObjektList();

        /// <summary>Meldet die Fabrik einer Objektart an (die Workflow-Objekte des Programms tun das beim Start).</summary>
        public void Register(int nObjektId, Func<int, IDispatchableObjekt> fFabrik)
        {
            dFabriken[nObjektId] = fFabrik;
        }

        /// <summary>Das Objekt der Art mit dem Schlüssel; null, wenn für die Art keine Fabrik angemeldet ist.</summary>
        public IDispatchableObjekt GetDispatchableObjekt(int nObjektId, int nObjektPk)
        {
            Func<int, IDispatchableObjekt> fFabrik;
            return dFabriken.TryGetValue(nObjektId, out fFabrik) ? fFabrik(nObjektPk) : null;
        }
    }
}
