using System;
using melveFen.Classes.Update.Interface;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    // ReSharper disable once UnusedType.Global
    internal class ShippingLabelMigrationHinweis_1_6_0_0 : IPostVersionedUpdateTask
    {
        #region IUpdateTask Members

        public int Sort
        {
            get
            {
                // Sort is 1 here, while several other tasks in this folder return 0.
                return 1;
            }
        }

        #endregion

        #region IPostUpdateTask Members

        public Version StartVersion
        {
            get
            {
                return new Version(1, 6, 0, 0);
            }
        }

        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            // The fourth argument is passed as an empty string.
            meldungsFramework.SetMessageWithStandardHtmlTemplate(Resources.UpdateResources.ShippingLabelMigrationHinweis_UpdateMessage_Produkt_Bereich, Resources.UpdateResources.ShippingLabelMigrationHinweis_UpdateMessage_HeadLine, Resources.UpdateResources.ShippingLabelMigrationHinweis_UpdateMessage_Text, "");
        }

        #endregion
    }
}
