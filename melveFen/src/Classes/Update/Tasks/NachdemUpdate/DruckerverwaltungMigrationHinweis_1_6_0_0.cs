using System;
using melveFen.Classes.Update.Interface;
using melveFen.Classes.Update.Resources;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    /// <summary>
    /// Benachrichtigung zum Bereich Druckerverwaltung in Einstellung/Druckers/Arbeitsplatzdrucker
    /// </summary>
    class DruckerverwaltungMigrationHinweis_1_6_0_0 : IPostVersionedUpdateTask
    {
        /// <inheritdoc />
        public int Sort => 1;

        /// <inheritdoc />
        public Version StartVersion => new Version(1, 6, 0, 0);

        /// <inheritdoc />
        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            // The arguments go in the order product area, headline, then body text; the progress
            // argument stays unused here.
            meldungsFramework.SetMessageWithStandardHtmlTemplate(UpdateResources.DruckerverwaltungMigrationHinweis_UpdateMessage_Produkt_Bereich, 
                UpdateResources.DruckerverwaltungMigrationHinweis_UpdateMessage_HeadLine, 
                UpdateResources.DruckerverwaltungMigrationHinweis_UpdateMessage_Text);
        }
    }
}
