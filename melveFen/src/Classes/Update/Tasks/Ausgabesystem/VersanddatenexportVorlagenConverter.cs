/*
 * Silent update task that runs the shipping data export template conversion. Its start version is
 * "0.9.9926" and its sort value is 0. It exposes no progress object, so callers get null.
 */
using JetBrains.Annotations;
using melveFen.Classes.Tools;
using prireTec.cylatroVersionHandling;
using lormeDor;

namespace melveFen.Classes.Update.Tasks.Ausgabesystem
{
    [UsedImplicitly]
    internal class VersanddatenexportVorlagenConverter : IUpdateTaskSilent
    {
        public VersionCYLATRO StartVersion
        {
            get { return new VersionCYLATRO("0.9.9926"); }
        }

        public int Sort
        {
            get { return 0; }
        }

        public IProgress Progress
        {
            get { return null; }
        }

        public void Run()
        {
            VersanddatenexportVorlagenKonvertieren.Run();
        }
    }
}
