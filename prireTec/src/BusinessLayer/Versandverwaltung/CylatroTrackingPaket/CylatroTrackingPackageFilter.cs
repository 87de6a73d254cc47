using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.TransferObjects.Shipping.Tracking;
using CYLATRO.Wawi.TrackAndTrace.Configuration.Contract;

namespace prireTec.BusinessLayer.Versandverwaltung.CylatroTrackingPaket
{
    /// <summary>
    /// The filter of the tracking parcel list: beside the shipping lists' criteria the carrier that tracks the parcel and
    /// its tracking status (each 0 / null for all).
    /// </summary>
    public class CylatroTrackingPackageFilter : VersandFilterBase
    {
        private int _trackingServiceProvider;
        private int? _sendungsZustand;
        private IList<FilterValue<int?>> _trackingStates = new[] { new FilterValue<int?>(null, "Alle Sendungszustände") }
            .Concat(Enum.GetValues(typeof(TrackingStatus)).Cast<TrackingStatus>().Select(status => new FilterValue<int?>((int)status, status.ToString())))
            .ToList();

        /// <summary>The carrier (<see cref="TrackAndTraceProvider"/>) of the parcels listed; 0 for all.</summary>
        public int TrackingServiceProvider
        {
            get => _trackingServiceProvider;
            set => SetField(ref _trackingServiceProvider, value, nameof(VersanddienstleisterForBinding));
        }

        /// <summary>The tracking status (<see cref="TrackingStatus"/>) of the parcels listed; null for all.</summary>
        public int? SendungsZustand
        {
            get => _sendungsZustand;
            set => SetField(ref _sendungsZustand, value, nameof(SendungsZustandForBinding));
        }

        /// <summary>The carriers to choose from (the first, key 0, stands for all).</summary>
        public IList<FilterValue<int>> Versanddienstleister { get; } = new[] { new FilterValue<int>(0, "Alle Versanddienstleister") }
            .Concat(Enum.GetValues(typeof(TrackAndTraceProvider)).Cast<TrackAndTraceProvider>().Select(provider => new FilterValue<int>((int)provider, provider.ToString())))
            .ToList();

        /// <summary>
        /// The tracking states to choose from (the first, without a value, stands for all); the filter bar binds the list both
        /// ways, so it writes it back when its choice box changes.
        /// </summary>
        public IList<FilterValue<int?>> TrackingStates
        {
            get => _trackingStates;
            set => SetField(ref _trackingStates, value);
        }

        /// <summary>The chosen carrier as the choice box shows it.</summary>
        public object VersanddienstleisterForBinding
        {
            get => Versanddienstleister.FirstOrDefault(provider => provider.Value == TrackingServiceProvider) ?? Versanddienstleister.First();
            set => TrackingServiceProvider = (value as FilterValue<int>)?.Value ?? 0;
        }

        /// <summary>The chosen tracking status as the choice box shows it.</summary>
        public object SendungsZustandForBinding
        {
            get => TrackingStates.FirstOrDefault(status => status.Value == SendungsZustand) ?? TrackingStates.First();
            set => SendungsZustand = (value as FilterValue<int?>)?.Value;
        }

        /// <summary>Clears the criteria, carrier and status with them, with a single search.</summary>
        public override void ClearFilter()
        {
            Suspended = true;
            try
            {
                TrackingServiceProvider = 0;
                SendungsZustand = null;
            }
            finally
            {
                Suspended = false;
            }
            base.ClearFilter();
        }
    }
}
