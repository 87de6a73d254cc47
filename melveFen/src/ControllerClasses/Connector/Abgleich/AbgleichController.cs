using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Windows.Forms;
using melveFen.Classes.UniqueSessionManager;
using melveFen.ControllerClasses.Connector.Abgleich.SaveClasses;
using prireTec.classes.ConnectorClasses;
using prireTec.classes.ConnectorClasses.Exceptions;
using Image = prireTec.classes.ConnectorClasses.AdditionalClasses.Image;

namespace melveFen.ControllerClasses.Connector.Abgleich;

/// <summary>
/// The sync of a connector shop: fetches from the shop's connector what the shop has new or changed, saves it in the
/// Wawi through the savers and acknowledges the Wawi's keys to the connector; the protocols collect what was synced,
/// the warnings and the errors. In no file of the first commit: written from its callers (SyncAbgleichService runs
/// it for each connector shop, OnlineshopVerwaltungServices reads its protocols, CppConnector runs it for one shop).
/// </summary>
public class AbgleichController
{
    private readonly Connector _connector;
    private readonly StringBuilder _sync = new StringBuilder();
    private readonly StringBuilder _warnungen = new StringBuilder();
    private readonly StringBuilder _fehler = new StringBuilder();
    private readonly IWin32Window _owner;
    private Saver _saver;

    /// <summary>The sync of the shop whose connector this is.</summary>
    public AbgleichController(Connector connector)
    {
        _connector = connector ?? throw new ArgumentNullException(nameof(connector));
    }

    /// <summary>The sync of the shop whose connector this is, its dialog shown over the window (none: over the active one).</summary>
    public AbgleichController(Connector connector, IWin32Window owner)
        : this(connector)
    {
        _owner = owner;
    }

    /// <summary>What was synced, a line for each kind.</summary>
    public string SyncProtokoll => _sync.ToString();

    /// <summary>The savers' warnings (texts too long, groups created), a line each.</summary>
    public string WarningProtokoll => _warnungen.ToString();

    /// <summary>The entities that could not be saved, a line each.</summary>
    public string ErrorProtokoll => _fehler.ToString();

    /// <summary>Runs the sync of the shop.</summary>
    public void AbgleichWorker()
    {
        // Only one client syncs the connector shops at a time: the first commit's session of the connector sync.
        using var session = new UniqueConnectorSessionManager();
        if (!session.StartSession())
        {
            throw new ConnectorException("Der Connector-Abgleich läuft bereits auf einem anderen Client.");
        }

        // The pulls in the first commit's dispatcher Saver's order (customers before their orders, orders before their payments,
        // as MeanwhileSync pulls them); the pushes (IPushTask) have no task in any file.
        Abgleichen<Manufacturer>("manufacturer", "Hersteller");
        Abgleichen<Specific>("specific", "Merkmale");
        Abgleichen<Category>("category", "Kategorien");
        Abgleichen<Product>("product", "Artikel");
        Abgleichen<Customer>("customer", "Kunden");
        Abgleichen<CustomerOrder>("customerOrder", "Aufträge");
        Abgleichen<Image>("image", "Bilder");
        Abgleichen<Payment>("payment", "Zahlungen");
        Abgleichen<CrossSelling>("crossSelling", "CrossSelling");
    }

    /// <summary>Runs the sync of the shop while its dialog shows, and returns when the sync has ended.</summary>
    public void StartForm()
    {
        // Stand-in: the sync's dialog is in no file of the first commit: a plain window titled with its name shows while
        // the sync runs.
        Exception fehler = null;
        using (var frm = new Form { Text = nameof(AbgleichController) })
        {
            frm.Shown += (sender, args) =>
            {
                try
                {
                    AbgleichWorker();
                }
                catch (Exception ex)
                {
                    fehler = ex;
                }
                finally
                {
                    frm.Close();
                }
            };
            frm.ShowDialog(_owner);
        }

        if (fehler != null)
        {
            ExceptionDispatchInfo.Capture(fehler).Throw();
        }
    }

    /// <summary>
    /// Fetches the entities of a kind that the shop has new or changed, saves them through the first commit's dispatcher
    /// Saver and acknowledges the Wawi's keys to the connector.
    /// </summary>
    private void Abgleichen<T>(string cArt, string cName)
        where T : BaseConnectorModel
    {
        List<T> entitaeten = _connector.Pull<T>(cArt);
        if (entitaeten.Count == 0)
        {
            return;
        }

        // One Saver for the run, made when the shop first has something to save (it opens its connection to the Wawi).
        if (_saver == null)
        {
            _saver = new Saver();
            _saver.WarningEvent += (sender, warnung) => _warnungen.Append(warnung);
            _saver.DebugEvent += (sender, text) => _sync.Append(text);
        }

        Saver saver = _saver;

        int nVorher = saver.Saved;
        AckData ackData = saver.Save(entitaeten, _connector.Shop, out List<Exception> exceptions);
        foreach (Exception exception in exceptions)
        {
            _fehler.AppendLine(cName + " - " + exception.Message);
        }

        _connector.Ack(ackData);
        _sync.AppendLine(cName + ": " + (saver.Saved - nVorher) + " von " + entitaeten.Count + " gespeichert");
    }
}
