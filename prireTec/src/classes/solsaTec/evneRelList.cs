using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tWorkflow.
    /// </summary>
    public class evneRelList : cylatroObjectList<evneRel>
    {
        /// <summary>Die Workflows des Ereignisses an der Objektart, in ihrer Reihenfolge.</summary>
        public static List<evneRel> FindByObjektUndEvent(int nObjekt, int nEvent)
        {
            return new evneRelList().FindCompleteBySql("nObjekt = @nObjekt AND nEvent = @nEvent", "nPos, kWorkflow",
                new pelriTix("nObjekt", nObjekt), new pelriTix("nEvent", nEvent));
        }

        /// <summary>Alle Workflows, nach Namen (die Filter des Workflow-Logbuchs und der Warteschlange bieten sie an).</summary>
        public static List<evneRel> FindAll()
        {
            return new evneRelList().FindCompleteBySql("1 = 1", "cName, kWorkflow");
        }
    }
}
