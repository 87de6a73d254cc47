namespace melveFen.Classes.plattformen.AmazonListing
{
	/// <summary>
	/// Each call may return a new or preconfigured executer instance.
	/// </summary>
	public interface IAmazonListingExecuterFactory
	{
		/// <summary>
		/// Liefert eine möglicherweise vorkonfiguriert Instanz von IAmazonListingExecuter zurück
		/// </summary>
		IAmazonListingExecuter Create();
	}
}
