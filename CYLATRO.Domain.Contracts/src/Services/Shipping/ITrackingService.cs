using CYLATRO.Data.Contracts.TransferObjects.Shipping.Tracking;
using System.Collections.Generic;

namespace CYLATRO.Domain.Contracts.Services.Shipping
{
	/// <summary>
	/// Reads packages due for tracking and stores their states and queue entries, keyed by
	/// kVersand.
	/// </summary>
	public interface ITrackingService : IDomainService
	{
		/// <summary>
		/// Gets the recent trackable packages.
		/// </summary>
		/// <param name="count">The count.</param>
		/// <param name="minAgeToUpdateInHours">The minimum age to update in hours.</param>
		/// <param name="maxAgeToUpdateInDays">The maximum age to update in days.</param>
		/// <returns></returns>
	    TrackablePackageDto[] GetRecentTrackablePackages(int count, int minAgeToUpdateInHours, int maxAgeToUpdateInDays);

		/// <summary>
		/// Gets the trackable packages by k versand.
		/// </summary>
		/// <param name="keys">The keys.</param>
		/// <returns></returns>
		TrackablePackageDto[] GetTrackablePackageByKVersand(IList<int> keys);

		/// <summary>
		/// Updates the tracking states.
		/// </summary>
		/// <param name="trackingStateDtoList">The tracking state dto list.</param>
	    void UpdateTrackingStates(IDictionary<int, IList<TrackingStateDto>> trackingStateDtoList);

		/// <summary>
		/// Updates the tracking queue.
		/// </summary>
		/// <param name="dictionary">The dictionary.</param>
	    void UpdateTrackingQueue(Dictionary<TrackingStatus, IList<int>> dictionary);

		/// <summary>
		/// Saves the tracking message.
		/// </summary>
		/// <param name="dto">The dto.</param>
	    void SaveTrackingMessage(TrackingMessageDto dto);

		/// <summary>
		/// Inserts the into or update tracking queue.
		/// </summary>
		/// <param name="trackingQueueDictionary">The tracking queue dictionary.</param>
	    void InserIntoOrUpdateTrackingQueue(Dictionary<TrackingStatus, IList<int>> trackingQueueDictionary);
	}
}
