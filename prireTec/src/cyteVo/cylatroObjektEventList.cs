using System.Collections.Generic;
using prireTec.classes.solsaTec;

namespace cyteVo
{
    /// <summary>
    /// Die Workflow-Ereignisse eines Objekts (<see cref="pelneVel"/>), wie Objekte sie über <c>GetEvents()</c> nennen.
    /// </summary>
    public class cylatroObjektEventList : List<pelneVel>
    {
    }
}
