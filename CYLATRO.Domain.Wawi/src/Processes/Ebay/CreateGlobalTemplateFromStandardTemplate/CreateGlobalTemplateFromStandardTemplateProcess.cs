namespace CYLATRO.Domain.Wawi.Processes.Ebay.CreateGlobalTemplateFromStandardTemplate
{
    using System.Threading;
    using System.Threading.Tasks;

    using CYLATRO.Data.Contracts.Keys;
    using CYLATRO.Domain.Contracts.Processes.Ebay;
    using CYLATRO.Domain.Contracts.Processes.Ebay.CreateGlobalTemplateFromStandardTemplate;

    /// <summary>
    /// Class CreateGlobalTemplateFromStandardTemplateProcess.
    /// </summary>
    internal class CreateGlobalTemplateFromStandardTemplateProcess
    {
        /// <summary>
        /// Creates the prozess struct.
        /// </summary>
        /// <param name="selectEbayItemHandler">The select ebay item handler.</param>
        /// <param name="createGlobalTemplateFromStandardTemplateHandler">The create global template from standard template handler.</param>
        /// <returns>Task.</returns>
        public Task CreateProzessStruct(ISelectEbayItemHandler selectEbayItemHandler, ICreateGlobalTemplateFromStandardTemplateHandler createGlobalTemplateFromStandardTemplateHandler)
        {
            // The token source is created internally and not returned, so this overload gives the
            // caller no way to cancel.
            return CreateProzessStruct(selectEbayItemHandler, createGlobalTemplateFromStandardTemplateHandler, new CancellationTokenSource());
        }

        /// <summary>
        /// Creates the prozess struct.
        /// </summary>
        /// <param name="selectEbayItemHandler">The select ebay item handler.</param>
        /// <param name="createGlobalTemplateFromStandardTemplateHandler">The create global template from standard template handler.</param>
        /// <param name="tokenSource">The token source.</param>
        /// <returns>Task.</returns>
        public Task CreateProzessStruct(ISelectEbayItemHandler selectEbayItemHandler, ICreateGlobalTemplateFromStandardTemplateHandler createGlobalTemplateFromStandardTemplateHandler, CancellationTokenSource tokenSource)
        {
            // Cancellation takes effect only before the delegate begins; the handler call itself
            // receives no token.
            var task = Task.Run(
                () =>
                    {
                        // The selected listing is fetched on the worker thread, so the selection
                        // handler must tolerate being called off the calling thread.
                        var ebayItemKey = selectEbayItemHandler.GetSelectedEbayItem();

                        // Failures surface as a faulted task, not as an exception thrown from
                        // CreateProzessStruct.
                        createGlobalTemplateFromStandardTemplateHandler.CreateGlobalTemplateFromStandardTemplate(ebayItemKey);
                    }, tokenSource.Token);

            return task;
        }
    }
}
