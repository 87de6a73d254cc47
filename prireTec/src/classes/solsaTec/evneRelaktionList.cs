using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tWorkflowAktion.
    /// </summary>
    public class evneRelaktionList : cylatroObjectList<evneRelaktion>
    {
        /// <summary>Die Aktionen des Workflows, in ihrer Reihenfolge.</summary>
        public static List<evneRelaktion> FindByWorkflow(int kWorkflow)
        {
            return new evneRelaktionList().FindCompleteBySql("kWorkflow = @kWorkflow", "nPos, kWorkflowAktion",
                new pelriTix("kWorkflow", kWorkflow));
        }
    }
}
