using melveFen.Classes.Update.Interface;
using melveFen.Classes.Update.Services;
using System;
using System.Runtime.CompilerServices;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    public class ListViewColumnRenaming_1_5_0_0 : IPostVersionedUpdateTask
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
            { return new Version(1, 5, 0, 0); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            updateProgress.Titel = Sprache.Translate(3274408);

            ListViewColumnRenameService service = new ListViewColumnRenameService();

            service.Add(
                "CYLATRO.Wawi.Artikelverwaltung.Artikeleigenschaften.Erscheinungsbild.ListviewLink",
                "nIstWunsch",
                Sprache.Translate(3274588),
                Sprache.Translate(2891680));

            // The second entry uses the same list view key, so both columns are passed to the
            // service before its single Run call.
            service.Add(
                "CYLATRO.Wawi.Artikelverwaltung.Artikeleigenschaften.Erscheinungsbild.ListviewLink",
                "cArticleNumber",
                Sprache.Translate(3274616),
                Sprache.Translate(3274652));

            service.Run();
        }
    }
}
