namespace CYLATRO.Domain.Wawi.Processes.Ebay.ChangeEbayUser
{
    using CYLATRO.Data.Contracts.Keys;
    using CYLATRO.Domain.Contracts.Processes.Ebay.ChangeEbayUser;
    using CYLATRO.Domain.Contracts.Services.Ebay;

    /// <summary>
    /// Class ChangeEbayUserHandler
    /// </summary>
    internal class ChangeEbayUserHandler : IChangeEbayUserHandler
    {
        /// <summary>
        /// The ebay service
        /// </summary>
        private readonly IEbayService _eBayService;
        
        /// <summary>
        /// Changes the ebay user.
        /// </summary>
        /// <param name="eBayItemKey">The eBayItemKey</param>
        /// <param name="eBayUserKey">The eBayUserKey.</param>
        public void ChangedEbayUser(EbayItemKey eBayItemKey, EbayUserKey eBayUserKey)
        {
            // Passes both keys through unchanged; this handler adds no checks, so the service
            // receives whatever the process selected.
            _eBayService.ChangedEbayUser(eBayItemKey, eBayUserKey);
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ChangeEbayUserHandler" /> class.
        /// </summary>
        /// <param name="eBayService">The ebay service.</param>
        public ChangeEbayUserHandler(IEbayService eBayService)
        {
            // The service is stored as given; a null service only fails later, when
            // ChangedEbayUser is called.
            _eBayService = eBayService;
        }
    }
}
