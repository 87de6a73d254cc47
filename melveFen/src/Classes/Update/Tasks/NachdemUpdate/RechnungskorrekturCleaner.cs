/*
 * Adds missing invoice correction pairs to Rechnung.tRechnungsKorrekturen with a single SQL
 * statement, as a post-update task with Sort 0.
 */
using melveFen.Classes.Update.Interface;
using prireTec;
using System.Runtime.CompilerServices;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    public class RechnungskorrekturCleaner : IPostUpdateTask
    {
        public int Sort
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return 0; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            // Selects orders with a nonzero kKorrigierteRechnung whose kRechnung already appears
            // as a corrected invoice in the table. NOT EXISTS skips pairs that are already stored,
            // so running the task again adds no duplicates. SELECT * depends on the table having
            // exactly these six columns in this order.
            DB.executeCommandSQL(@"INSERT INTO Rechnung.tRechnungsKorrekturen
                                    SELECT * FROM
                                    (
                                    SELECT kRechnung, kKorrigierteRechnung, NOW() AS localtime, NOW(), 2, 1 FROM Data.tbestellung
                                     where kKorrigierteRechnung <> 0 and kRechnung in (select k2.kKorrigierteRechnung from Rechnung.tRechnungsKorrekturen k2)
                                    ) t WHERE NOT EXISTS (SELECT 1 FROM Rechnung.tRechnungsKorrekturen k WHERE k.kRechnung = t.kRechnung AND k.kKorrigierteRechnung = t.kKorrigierteRechnung);");
        }
    }
}
