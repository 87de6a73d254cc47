/*
 * Internal tracking service that forwards package lookups, tracking-state updates, queue updates
 * and tracking messages to the tracking data gateway without changing any argument. Queue updates
 * map a tracking status to a list of integer ids, and state updates map an integer id to its list
 * of tracking states.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Gateways.CommonSelector;
using CYLATRO.Data.Contracts.Gateways.Shipping.Tracking;
using CYLATRO.Data.Contracts.TransferObjects.Shipping.Tracking;
using CYLATRO.Domain.Contracts.Services.Shipping;

namespace CYLATRO.Domain.Wawi.Services.Shipping
{
    class TrackingService : DomainServiceBase, ITrackingService
    {
        private readonly ITrackingDataGateway _trackingDataGateway;

        public TrackingService(ITrackingDataGateway trackingDataGateway,  ICommonSelectorDataGateway commonDataGateway)
        {
            _trackingDataGateway = trackingDataGateway;
        }
        public TrackablePackageDto[] GetRecentTrackablePackages(int count, int minAgeToUpdateInHours, int maxAgeToUpdateInDays)
        {
            // The three limits go to the gateway in the same order, with no range check here. The
            // minimum age is named in hours and the maximum age in days.
            return _trackingDataGateway.GetRecentTrackablePackages(count,minAgeToUpdateInHours, maxAgeToUpdateInDays);
        }
        
        public TrackablePackageDto[] GetTrackablePackageByKVersand(IList<int> keys)
        {
            return _trackingDataGateway.GetTrackablePackageByKVersand(keys);
        }

        public void UpdateTrackingStates(IDictionary<int, IList<TrackingStateDto>> trackingStateDtoList)
        {
            _trackingDataGateway.UpdateTrackingStates(trackingStateDtoList);
        }

        public void UpdateTrackingQueue(Dictionary<TrackingStatus, IList<int>> dictionary)
        {
            _trackingDataGateway.UpdateTrackingQueue(dictionary);
        }

        public void SaveTrackingMessage(TrackingMessageDto dto)
        {
            _trackingDataGateway.SaveTrackingMessage(dto);
        }

        public void InserIntoOrUpdateTrackingQueue(Dictionary<TrackingStatus, IList<int>> dictionary)
        {
            // Differs from UpdateTrackingQueue only in the gateway method it calls; both take the
            // same status-to-ids dictionary.
            _trackingDataGateway.InserIntoOrUpdateTrackingQueue(dictionary);
        }
    }
}
