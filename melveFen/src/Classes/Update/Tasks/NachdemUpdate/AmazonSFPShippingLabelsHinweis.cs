using System;
using melveFen.Classes.Update.Interface;
using melveFen.Classes.Update.Resources;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    /// <summary>
    /// Shows a fixed notice on every run, with no version or data condition inside Run.
    /// </summary>
    public class AmazonSFPShippingLabelsHinweis : IPostVersionedUpdateTask
    {
        public int Sort => 1;

        public Version StartVersion => new Version(1, 6, 41, 0);

        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            // The last argument is passed as an empty string.
            meldungsFramework.SetMessageWithStandardHtmlTemplate(
                UpdateResources.AmazonSFPShippingLabelsMaxBetragHinweis_UpdateMessage_Produkt_Bereich,
                UpdateResources.AmazonSFPShippingLabelsMaxBetragHinweis_UpdateMessage_Headline,
                UpdateResources.AmazonSFPShippingLabelsMaxBetragHinweis_UpdateMessage_Text,
                "");
        }
    }
}
