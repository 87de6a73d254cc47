using melveFen.Classes.Update.Interface;
using melveFen.Properties;
using System;


namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    /// <summary>
    /// Post-update task for 1.4.5 that only shows the customer cleanup notice and changes no data.
    /// </summary>
    class Kunden_loeschen_1_4_5_0 : IPostVersionedUpdateTask
    {
        public int Sort => 0;
        public Version StartVersion => new Version(1, 4, 5, 0);

        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            meldungsFramework.SetMessageHtml(Properties.Resources.Kundenbereinigung_Titel, Properties.Resources.Kundenbereinigung_Text);
        }
    }
}
