namespace melveFen.Classes.plattformen.AmazonListing
{
	using Presentation;

	/// <summary>
	/// Diese Factory wird für die Abrufe des AmazonHosts benötigt, weil dort privaten IoC-Container verwendet wird, 
	/// das aber von hier aus angesteuert wird. Die Referenzen gibt es aber noch nicht.
	/// Diese Factory schließt diese Lücke
	/// 
	/// vorgang --> amazonEditor
	/// </summary>
	internal interface IAmazonListingExistingGroupEditorFactory
	{
		/// <summary>
		/// Liefert den AmazonEditor zurück
		/// </summary>
		AmazonListingExistingGroupEditor Create();
	}
}
