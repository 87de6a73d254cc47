using melveFen.Classes.Update.Interface;
using melveFen.Properties;
using System;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    public class CYLATRO_Shipping_Lizenz_1_3_0_0 : IPostVersionedUpdateTask
    {
        public int Sort => 0;
        public Version StartVersion => new Version(1, 3, 0, 0);

        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            // Only shows the licensing notice; no data is changed.
            meldungsFramework.SetMessageHtml(Properties.Resources.CYLATRO_Shipping_Lizenzanpassung_1300, Properties.Resources.InteressanteLizenzausstattungText);
        }
    }
}
