/*
 * Silent update task with start version "0.9.9980" that sets cVersion to '1.0.0' in every row of
 * dbo.tversion, since the UPDATE has no WHERE clause. Its progress object is never advanced.
 */
using JetBrains.Annotations;
using prireTec;
using prireTec.cylatroVersionHandling;
using lormeDor;

namespace melveFen.Classes.Update.Tasks.Verschiedenes
{
    [UsedImplicitly]
    internal class Version_10_setzen_000000 : IUpdateTaskSilent
    {
        private readonly TaltaTorress _progress = new TaltaTorress();

        public VersionCYLATRO StartVersion
        {
            get { return new VersionCYLATRO("0.9.9980"); }
        }

        public int Sort
        {
            get { return 0; }
        }

        public void Run()
        {
            DB.executeCommandSQL("UPDATE dbo.tversion SET cVersion = '1.0.0'");
        }

        public IProgress Progress
        {
            get { return _progress; }
        }
    }
}
