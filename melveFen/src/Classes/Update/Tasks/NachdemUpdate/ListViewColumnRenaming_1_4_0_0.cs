/*
 * Renames the "Serie" column of the supplier serial number list view, as a task for version
 * 1.4.0.0. It sets a translated progress title and adds one entry to a
 * ListViewColumnRenameService: a list view key, a column key and two translated texts. Run is then
 * called, after the entry has been added.
 */
using melveFen.Classes.Update.Interface;
using melveFen.Classes.Update.Services;
using System;
using System.Runtime.CompilerServices;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    internal class ListViewColumnRenaming_1_4_0_0 : IPostVersionedUpdateTask
    {
        public int Sort
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return 0; }
        }

        public Version StartVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return new Version(1, 4, 0, 0); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            updateProgress.Titel = Sprache.Translate(3274408);

            ListViewColumnRenameService service = new ListViewColumnRenameService();

            service.Add(
                "CYLATRO.Wawi.Lagerverwaltung.Lieferantenseriennummern.ParentWindow.Erscheinungsbild.ListViewSeries",
                "Serie",
                Sprache.Translate(3274480),
                Sprache.Translate(3274508));

            // Run is called only after the Add call above has been made on this same service
            // instance.
            service.Run();
        }
    }
}
