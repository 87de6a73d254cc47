namespace CYLATRO.Domain.Wawi.Processes.Ebay.ChangeEbayUser
{
    using System.Threading;
    using System.Threading.Tasks;

    using CYLATRO.Data.Contracts.Keys;
    using CYLATRO.Domain.Contracts.Processes.Ebay;
    using CYLATRO.Domain.Contracts.Processes.Ebay.ChangeEbayUser;

    /// <summary>
    /// Class ChangeEbayUserProzess
    /// </summary>
    internal class ChangeEbayUserProzess
    {
        /// <summary>
        /// Creates the prozess struct.
        /// </summary>
        /// <param name="selectEbayItemHandler">The select ebay item handler.</param>
        /// <param name="selectNewEbayUserHandler">The select new ebay user handler.</param>
        /// <param name="changeEbayUserHandler">The change ebay user handler.</param>
        /// <returns>Task.</returns>
        public Task CreateProzessStruct(ISelectEbayItemHandler selectEbayItemHandler, ISelectNewEbayUserHandler selectNewEbayUserHandler, IChangeEbayUserHandler changeEbayUserHandler)
        {
            // The internally created token source is never handed out, so this task cannot be
            // cancelled by the caller.
            return CreateProzessStruct(selectEbayItemHandler, selectNewEbayUserHandler, changeEbayUserHandler, new CancellationTokenSource());
        }

        /// <summary>
        /// Creates the prozess struct.
        /// </summary>
        /// <param name="selectEbayItemHandler">The select ebay item handler.</param>
        /// <param name="selectNewEbayUserHandler">The select new ebay user handler.</param>
        /// <param name="changeEbayUserHandler">The change ebay user handler.</param>
        /// <param name="tokenSource">The token source.</param>
        /// <returns>Task.</returns>
        public Task CreateProzessStruct(ISelectEbayItemHandler selectEbayItemHandler, ISelectNewEbayUserHandler selectNewEbayUserHandler, IChangeEbayUserHandler changeEbayUserHandler, CancellationTokenSource tokenSource)
        {
            // The token is checked only before the delegate starts; the selection and change calls
            // run to completion once begun.
            var task = Task.Run(() =>
            {
                // The listing is selected before the new account, and both keys go to the handler
                // without validation.
                var ebayItemKey = selectEbayItemHandler.GetSelectedEbayItem();
                var ebayUserKey = selectNewEbayUserHandler.GetEbayUserKey();

                // Exceptions from any of the three handlers fault the returned task rather than
                // being thrown to the caller.
                changeEbayUserHandler.ChangedEbayUser(ebayItemKey, ebayUserKey);
            }, tokenSource.Token);

            return task;
        }
    }
}
