using System;
using melveFen.Classes.Update.Interface;
using melveFen.Classes.Update.Resources;
using CYLATRO.Database;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    /// <summary>
    /// Erstellt den Meldungseintrag für die Hinweis auf die neue API-Version bei Amazon Pay
    /// </summary>
    internal class AmazonPayApiV2Hinweis_1_6_17_0 : IPostVersionedUpdateTask
    {
        public Version StartVersion => new Version(1, 6, 17, 0);

        /// <inheritdoc />
        public int Sort => 0;

        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            // Only shows a notice built from resources; the empty last argument means no extra
            // detail block.
            meldungsFramework.SetMessageWithStandardHtmlTemplate(
                UpdateResources.AmazonPayApiV2Hinweis_UpdateMessage_Produkt_Bereich,
                UpdateResources.AmazonPayApiV2Hinweis_UpdateMessage_HeadLine,
                UpdateResources.AmazonPayApiV2Hinweis_UpdateMessage_Text,
                String.Empty);
        }
    }
}
