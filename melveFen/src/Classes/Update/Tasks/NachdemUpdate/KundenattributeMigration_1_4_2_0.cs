using melveFen.Classes.Update.Interface;
using melveFen.Properties;
using System;


namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    /// <summary>
    /// Post-update task for 1.4.2 that only shows the customer attribute notice and does not move
    /// any data itself.
    /// </summary>
    class KundenattributeMigration_1_4_2_0 : IPostVersionedUpdateTask
    {
        public int Sort => 0;
        public Version StartVersion => new Version(1, 4, 2, 0);

        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            meldungsFramework.SetMessageHtml(Properties.Resources.Text_Update_KundenattributeMigration_1420_Titel, Properties.Resources.Text_Update_KundenattributeMigration_1420);
        }
    }
}
