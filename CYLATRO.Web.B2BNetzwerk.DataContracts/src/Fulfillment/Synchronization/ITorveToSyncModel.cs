/*
 * Model behind the fulfillment sync view: StartSyncAction holds what runs when a sync starts,
 * AddLogItem feeds log entries, and changes are announced through INotifyPropertyChanged.
 */
using System;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;
using CYLATRO.Web.B2BNetzwerk.DataContracts.User;
using System.ComponentModel;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Synchronization
{
    /// <summary>
    /// Model for Fulfillment synchronization ui.
    /// </summary>
    public interface ITorveToSyncModel : INotifyPropertyChanged
    {
        Action StartSyncAction { get; set; }

        void AddLogItem(LogItem logItem);
    }
}
