/*
 * Post-update task that changes no data and only posts the notice whose product area, headline and
 * text come from the WmsMobileDruckerverwaltungMigrationHinweis resource strings.
 */
using System;
using melveFen.Classes.Update.Interface;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    // ReSharper disable once UnusedType.Global
    internal class WmsMobileDruckerverwaltungMigrationHinweis_1_6_30_0 : IPostVersionedUpdateTask
    {
        #region IUpdateTask Members

        public int Sort
        {
            get
            {
                // Sort is 1, the same value ShippingLabelMigrationHinweis_1_6_0_0 returns.
                return 1;
            }
        }

        #endregion

        #region IPostUpdateTask Members

        public Version StartVersion
        {
            get
            {
                return new Version(1, 6, 29, 0);
            }
        }

        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            // The fourth argument is passed as an empty string.
            meldungsFramework.SetMessageWithStandardHtmlTemplate(Resources.UpdateResources.WmsMobileDruckerverwaltungMigrationHinweis_UpdateMessage_Produkt_Bereich, Resources.UpdateResources.WmsMobileDruckerverwaltungMigrationHinweis_UpdateMessage_Headline, Resources.UpdateResources.WmsMobileDruckerverwaltungMigrationHinweis_UpdateMessage_Text, "");
        }

        #endregion
    }
}
