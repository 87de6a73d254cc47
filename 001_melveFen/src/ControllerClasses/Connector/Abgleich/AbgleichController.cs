using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Windows.Forms;
using melveFen.ControllerClasses.Connector.Abgleich.SaveClasses;
using prireTec.classes.ConnectorClasses;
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
        // Stand-in: only the pulls whose savers are in the build run (manufacturers, specifics, categories, products,
        // customers, images, payments, cross-selling), in the first commit's dispatcher Saver's order: the orders' pull waits
        // on its saver and on that Saver, which needs them all; the pushes (IPushTask) have no task in any file.
        Abgleichen<Manufacturer, ManufacturerSaver>("manufacturer", "Hersteller", (saver, manufacturers) => (saver.Save(manufacturers), new List<Exception>()));
        Abgleichen<Specific, SpecificSaver>("specific", "Merkmale", (saver, specifics) => (saver.Save(specifics), new List<Exception>()));
        Abgleichen<Category, CategorySaver>("category", "Kategorien", (saver, categories) => (saver.Save(categories, out var exceptions), exceptions));
        // The product saver shares a manufacturer saver of the shop, as the dispatcher Saver hands it one.
        Abgleichen<Product, ProductSaver>("product", "Artikel", (saver, products) =>
        {
            saver.SetManufacturerSaver(NeuerSaver<ManufacturerSaver>());
            return (saver.Save(products, out var exceptions), exceptions);
        });
        Abgleichen<Customer, CustomerSaver>("customer", "Kunden", (saver, customers) => (saver.Save(customers), new List<Exception>()));
        Abgleichen<Image, ImageSaver>("image", "Bilder", (saver, images) => (saver.Save(images, out var exceptions), exceptions));
        Abgleichen<Payment, PaymentSaver>("payment", "Zahlungen", (saver, payments) => (saver.Save(payments, out var exceptions), exceptions));
        Abgleichen<CrossSelling, CrossSellingSaver>("crossSelling", "CrossSelling", (saver, crossSellings) => (saver.Save(crossSellings, out var exceptions), exceptions));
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
    /// Fetches the entities of a kind that the shop has new or changed, saves them through the first commit's saver
    /// of that kind and acknowledges the Wawi's keys to the connector.
    /// </summary>
    private void Abgleichen<T, TSaver>(string cArt, string cName, Func<TSaver, List<T>, (AckData, List<Exception>)> speichern)
        where T : BaseConnectorModel
        where TSaver : EntitySaver, new()
    {
        List<T> entitaeten = _connector.Pull<T>(cArt);
        if (entitaeten.Count == 0)
        {
            return;
        }

        int nGespeichert = 0;
        var saver = NeuerSaver<TSaver>();
        saver.OnEntitySaved += (sender, args) => nGespeichert++;

        (AckData ackData, List<Exception> exceptions) = speichern(saver, entitaeten);
        foreach (Exception exception in exceptions)
        {
            _fehler.AppendLine(cName + " - " + exception.Message);
        }

        _connector.Ack(ackData);
        _sync.AppendLine(cName + ": " + nGespeichert + " von " + entitaeten.Count + " gespeichert");
    }

    /// <summary>A saver for the shop whose warnings and debug texts go to the protocols.</summary>
    private TSaver NeuerSaver<TSaver>()
        where TSaver : EntitySaver, new()
    {
        var saver = new TSaver();
        saver.OnEntitySaved += (sender, args) => { };
        saver.OnWarningEvent += (sender, warnung) => _warnungen.Append(warnung);
        saver.OnDebugEvent += (sender, text) => _sync.Append(text);
        saver.SetShop(_connector.Shop);
        return saver;
    }
}
