namespace CYLATRO.Domain.Wawi.Processes.Ebay.CopyEbayItem
{
    using System.Threading;
    using System.Threading.Tasks;

    using CYLATRO.Data.Contracts.Keys;
    using CYLATRO.Domain.Contracts.Processes.Ebay;
    using CYLATRO.Domain.Contracts.Processes.Ebay.CopyEbayItem;

    /// <summary>
    /// Class CopyEbayTemplateProcess.
    /// </summary>
    internal class CopyEbayTemplateProcess
    {
        /// <summary>
        /// Creates the prozess struct.
        /// </summary>
        /// <param name="selectEbayItemHandler">The select ebay item handler.</param>
        /// <param name="selectTargetArtikelHandler">The select target artikel handler.</param>
        /// <param name="copyEbayTemplateHandler">The copy ebay template handler.</param>
        /// <returns>Task.</returns>
        public Task CreateProzessStruct(ISelectEbayItemHandler selectEbayItemHandler, ISelectTargetArtikelHandler selectTargetArtikelHandler, ICopyEbayTemplateHandler copyEbayTemplateHandler)
        {
            // A fresh token source is created here and never exposed, so callers of this overload
            // cannot cancel the task.
            return this.CreateProzessStruct(selectEbayItemHandler, selectTargetArtikelHandler, copyEbayTemplateHandler, new CancellationTokenSource());
        }

        /// <summary>
        /// Creates the prozess struct.
        /// </summary>
        /// <param name="selectEbayItemHandler">The select ebay item handler.</param>
        /// <param name="selectTargetArtikelHandler">The select target artikel handler.</param>
        /// <param name="copyEbayTemplateHandler">The copy ebay template handler.</param>
        /// <param name="tokenSource">The token source.</param>
        /// <returns>Task.</returns>
        public Task CreateProzessStruct(ISelectEbayItemHandler selectEbayItemHandler, ISelectTargetArtikelHandler selectTargetArtikelHandler, ICopyEbayTemplateHandler copyEbayTemplateHandler, CancellationTokenSource tokenSource)
        {
            // The token only stops the delegate if it is cancelled before the task starts; once
            // running, nothing inside checks it.
            var task = Task.Run(
                () =>
                    {
                        // The item is read before the target article, so the copy always pairs the
                        // selected listing with the one article key.
                        var ebayItemKey = selectEbayItemHandler.GetSelectedEbayItem();
                        var artikelKey = selectTargetArtikelHandler.GetArtikelKey();

                        // An exception thrown here or by either selection handler does not reach
                        // the caller directly; it faults the returned task.
                        copyEbayTemplateHandler.CopyEbayItem(ebayItemKey, artikelKey);
                    }, tokenSource.Token);

            return task;
        }
    }
}
