/*
 * Connects the sync model to the fulfillment network: a start request from the model launches one
 * WorkerCall framed by start and end log entries, and database log entries raised by the network
 * are passed to the model's log.
 */
using System;
using System.Threading.Tasks;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Artikel;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ArtikelDetail;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ArtikelDetail.Responses;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ArtikelDetail.Responses.Items;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Callback;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Synchronization;
using CYLATRO.Wawi.Contracts.FulfillmentNetwork;
using CYLATRO.Web.B2BNetzwerk.DataContracts;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ProductProperties;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Products.Get;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;
using CYLATRO.Shared.Logging;

namespace CYLATRO.Wawi.FulfillmentNetworkModule.Service.Artikeldetails
{
  public class TorveToSyncController : ITorveToSyncController
  {
    private readonly ITorveToSyncModel _model;
    private readonly IFulfillmentNetwork _fulfillmentNetwork;

    public TorveToSyncController(ITorveToSyncModel model, IFulfillmentNetwork fulfillmentNetwork)
    {
      _model = model;
      _model.StartSyncAction += StartSyncActionOnRun;

      _fulfillmentNetwork = fulfillmentNetwork;
      _fulfillmentNetwork.Log += Log;
    }

    /// <summary>
    /// Skips the request while the network is already working, so runs do not overlap.
    /// </summary>
    void StartSyncActionOnRun()
    {
      if (_fulfillmentNetwork.IsWorking)
        return;

      // The empty task is only a hook, so the continuation and its log writes run on the
      // synchronization context captured here.
      Task.Factory.StartNew(() => { }).
        ContinueWith( async task =>
        {
          _model.AddLogItem(new LogItem("Starte Abgleich", LogLevel.Info));
          try
          {
            await _fulfillmentNetwork.WorkerCall();
          }
          catch (Exception ex)
          {
            // A failing WorkerCall is logged by its message, and the end entry is still written.
            _model.AddLogItem(new LogItem(ex.Message, LogLevel.Error));
          }
          _model.AddLogItem(new LogItem("Abgleich beendet", LogLevel.Info));
        }, TaskScheduler.FromCurrentSynchronizationContext());
    }

    /// <summary>
    /// Other log item types are ignored.
    /// </summary>
    void Log(LogItem logItem)
    {
      var dbLogItem = logItem as DbLogItem;
      if (dbLogItem != null)
      {
        _model.AddLogItem(dbLogItem);
      }
    }
  }
}
