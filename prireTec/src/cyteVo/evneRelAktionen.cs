using melveFen.Workflows.Core;

namespace cyteVo
{
    /// <summary>
    /// Löst Workflow-Ereignisse an Objekten aus, die nur mit Art und Schlüssel genannt sind.
    /// </summary>
    public static class evneRelAktionen
    {
        /// <summary>
        /// Löst das Ereignis <paramref name="nAktion"/> am Objekt der Art <paramref name="nTyp"/> mit dem Schlüssel <paramref name="nPK"/>
        /// aus; gibt es für die Art kein Objekt, geschieht nichts.
        /// </summary>
        public static void doWorkflow(int nTyp, int nPK, int nAktion)
        {
            IDispatchableObjekt oObjekt = evneRelObjektList.Instance.GetDispatchableObjekt(nTyp, nPK);
            if (oObjekt != null)
                cyteVo.NotifyReceiver(oObjekt, nAktion, NotifyArguments.None);
        }
    }
}
