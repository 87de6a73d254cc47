namespace melveFen.Classes.UniqueSessionManager
{
    /// <summary>
    /// Lets only one client at a time run the Amazon sync.
    /// </summary>
    internal sealed class UniqueAmazonAbgleichSessionManager : UniqueSessionManager
    {
        internal UniqueAmazonAbgleichSessionManager(string info)
            : base(info)
        {
        }

        protected override string Context => "AmazonAbgleich";
    }
}
