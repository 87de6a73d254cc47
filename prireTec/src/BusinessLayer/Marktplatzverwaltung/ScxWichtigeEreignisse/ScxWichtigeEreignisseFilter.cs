using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Enums;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.ScxWichtigeEreignisse
{
    /// <summary>
    /// The further channels' events list's criteria: the channel (none chosen: all), the severity and kind
    /// (<c>Any</c>: all), and a search in the reference and the message.
    /// </summary>
    public class ScxWichtigeEreignisseFilter : FilterBase
    {
        private readonly IDatabaseConnection _connection;

        public ScxWichtigeEreignisseFilter(IDatabaseConnection connection)
        {
            _connection = connection;
        }

        private List<string> _scxChannels;

        /// <summary>The channels of the further channels' shops, to choose from; read when the filter bar first asks.</summary>
        public List<string> ScxChannels => _scxChannels ??= _connection.Query<string>("SELECT DISTINCT tShopScx.cChannel FROM dbo.tShopScx ORDER BY tShopScx.cChannel")
            .Where(channel => !string.IsNullOrEmpty(channel)).ToList();

        private object _channel;

        public object Channel
        {
            get => _channel;
            set => SetField(ref _channel, value);
        }

        private ScxNotificationSeverity _severity;

        public ScxNotificationSeverity Severity
        {
            get => _severity;
            set => SetField(ref _severity, value);
        }

        private ScxNotificationType _type;

        public ScxNotificationType Type
        {
            get => _type;
            set => SetField(ref _type, value);
        }

        private string _suchtext;

        public string Suchtext
        {
            get => _suchtext;
            set => SetField(ref _suchtext, value);
        }

        /// <summary>Loads the list again with the same criteria (the search box's search).</summary>
        public void Refresh() => OnSearch();

        /// <summary>Drops every criterion: all events again.</summary>
        public void ClearFilter()
        {
            Channel = null;
            Severity = ScxNotificationSeverity.Any;
            Type = ScxNotificationType.Any;
            Suchtext = null;
        }
    }
}
