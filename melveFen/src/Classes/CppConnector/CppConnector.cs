using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Data.SqlClient;
using Microsoft.Win32;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.CoreConnector.Contracts;
using CYLATRO.Wawi.CoreConnector.Contracts.MarktplatzEbayCom;
using CYLATRO.Wawi.CoreConnector.Contracts.Steuerverwaltung;
using CYLATRO.Wawi.Login.Contracts.ApplicationServices;
using melveFen.Classes.UniqueSessionManager;
using melveFen.Forms;
using melveFen.WawiKern;
using prireTec;
using prireTec.classes.ConnectorClasses.Exceptions;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.CppConnector;

/// <summary>
/// The managed side of the native main program: holds its main window as owner of every dialog, hands out the
/// main areas that it embeds, and does the order, credit and eBay transaction writes that it asks for.
/// What only asks the main program to open one of its own windows opens a plain window titled with its name
/// (stand-in: the native main program is not part of this build).
/// </summary>
public class CppConnector
{
    private WawiViewLocator _viewLocator;
    private System.Windows.Forms.Timer _watchdog;
    private bool _abgleichGestoppt;
    private UniqueSessionToken _shopAbgleichSession;

    private CppConnector()
    {
    }

    /// <summary>The one connector (a static field: 001's Amazon returns view looks it up by reflection as one).</summary>
    public static readonly CppConnector Instance = new CppConnector();

    /// <summary>
    /// The main program's window, owner of the dialogs (or the window promoted in its place); before the main program
    /// has handed it over, the last open form.
    /// </summary>
    public IWin32Window MainWindow => _viewLocator?.MainWindow ?? Application.OpenForms.Cast<Form>().LastOrDefault();

    /// <summary>
    /// The engine of the main areas under the main program's window (the first commit's <see cref="WawiViewLocator"/>);
    /// without a window handed over, the one without the new shell.
    /// </summary>
    private WawiViewLocator ViewLocator => _viewLocator ??= new WawiWithoutShellViewLocator();

    /// <summary>Makes the window the owner of the dialogs opened meanwhile.</summary>
    public void PromoteToMainWindow(IWin32Window windowToPromote) => ViewLocator.PromoteToMainWindow(windowToPromote);

    /// <summary>Gives the main program's window its place back.</summary>
    public void ReleaseWindow(IWin32Window windowToRelease) => ViewLocator.ReleaseWindow(windowToRelease);

    /// <summary>Gives the main program's window its place back.</summary>
    public void ReleaseCurrentMainWindow() => ViewLocator.ReleaseCurrentMainWindow();

    /// <summary>Takes over the main program's window handle (CYLATRO_TestDLL's core start).</summary>
    public void SetMainWindowHandle(int nMainFormHandle)
    {
        _viewLocator?.Dispose();
        _viewLocator = nMainFormHandle > 0 ? new WawiViewLocator(nMainFormHandle) : new WawiWithoutShellViewLocator();
        SynchronizationContext = System.Threading.SynchronizationContext.Current ?? new WindowsFormsSynchronizationContext();
    }

    /// <summary>
    /// The main program's UI thread, on which the payment matching runs its dialogs while it fetches in the
    /// background (taken when the main window is handed over).
    /// </summary>
    public System.Threading.SynchronizationContext SynchronizationContext { get; private set; }

    public IVerwaltung Verkaufsverwaltung => ViewLocator.Verkaufsverwaltung;

    public IVerwaltung Versandverwaltung => ViewLocator.Versandverwaltung;

    public IVerwaltung Zahlungsabgleich => ViewLocator.Zahlungsabgleich;

    public IVerwaltung Lagerverwaltung => ViewLocator.Lagerverwaltung;

    public IVerwaltung Retourenverwaltung => ViewLocator.Retourenverwaltung;

    public IVerwaltung Statistik => ViewLocator.Statistik;

    public IVerwaltung MarktplatzVerwaltungController => ViewLocator.MarktplatzVerwaltungController;

    /// <summary>The main area that was shown last.</summary>
    public WawiViews GetLastFocusedView() => ViewLocator.GetLastFocusedView();

    public void WawiActivationChanged(int nState) => ViewLocator.WawiActivationChanged(nState);

    /// <summary>
    /// Shows the article overview in the new shell (hWnd is then the shell's window) and keeps the article area as the
    /// one shown last.
    /// </summary>
    public void ArtikelVerwaltungV2(ref IntPtr hWnd) => ViewLocator.FocusView(WawiViews.ArtikelVerwaltung, ref hWnd);

    public void MarktplatzVerwaltung(ref IntPtr hWnd)
    {
        hWnd = ViewLocator.GetWindowHandle(WawiViews.Marktplaetze);
    }

    public void RefreshEbayMarktplatz() => ViewLocator.RefreshEbayMarktplatz();

    /// <summary>
    /// .NET Framework 4.8 or later (its release number in the registry is at least 528040).
    /// </summary>
    public bool CheckNetVersion()
    {
        using (RegistryKey oKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full"))
        {
            return oKey?.GetValue("Release") is int nRelease && nRelease >= 528040;
        }
    }

    /// <summary>
    /// Starts or stops the eBay (0), Amazon (1) or shop (2) synchronisation: a start takes the sync's session, which one
    /// client at a time holds, and canStart is 1 when it was taken; a stop gives it back. A stop makes
    /// <see cref="AbgleichSollWeiterlaufen"/> answer false until the next start.
    /// </summary>
    public void StartStopEbayAmazonShopSync(int ebayAmazonShop, int startStop, string info, ref int canStart)
    {
        _abgleichGestoppt = startStop == 0;
        if (ebayAmazonShop == 2)
        {
            if (_abgleichGestoppt)
            {
                _shopAbgleichSession?.Dispose();
                _shopAbgleichSession = null;
            }
            else if (_shopAbgleichSession == null)
            {
                _shopAbgleichSession = UniqueAbgleichSessionManager.Instance.TryEnter(UniqueAbgleichSessionManager.SessionTypes.Shopabgleich);
                canStart = _shopAbgleichSession != null ? 1 : 0;
                return;
            }

            canStart = 0;
            return;
        }

        var sitzung = DiContainer.Instance;
        if (_abgleichGestoppt)
        {
            (ebayAmazonShop == 0 ? sitzung.GetInstance<IEbaySyncSessionService>().StopSessionAsync() : sitzung.GetInstance<IAmazonSyncSessionService>().StopSessionAsync()).GetAwaiter().GetResult();
            canStart = 0;
            return;
        }

        bool gestartet = (ebayAmazonShop == 0 ? sitzung.GetInstance<IEbaySyncSessionService>().TryStartSessionAsync(info) : sitzung.GetInstance<IAmazonSyncSessionService>().TryStartSessionAsync(info)).GetAwaiter().GetResult();
        canStart = gestartet ? 1 : 0;
    }

    /// <summary>Whether a running synchronisation should go on (no stop was asked for).</summary>
    public bool AbgleichSollWeiterlaufen()
    {
        return !_abgleichGestoppt;
    }

    /// <summary>Arms the watchdog with its interval in seconds.</summary>
    public void WatchdogInit(int sekunden)
    {
        _watchdog?.Dispose();
        _watchdog = new System.Windows.Forms.Timer { Interval = Math.Max(1, sekunden) * 1000 };
        _watchdog.Tick += (sender, args) => WorkerUtils.CheckForHangingWorker();
    }

    public void WatchdogStart()
    {
        _watchdog?.Start();
    }

    public void WatchdogStop()
    {
        _watchdog?.Stop();
    }

    /// <summary>The password of the server's sa login, as the database tool keeps it for the current user.</summary>
    public string ReadSAFromRegistry()
    {
        using (RegistryKey oKey = Registry.CurrentUser.OpenSubKey(@"Software\CYLATRO\Datenbankverwaltung"))
        {
            return oKey?.GetValue("SA") as string ?? string.Empty;
        }
    }

    public void ShowError(string cMessage)
    {
        MessageBox.Show(MainWindow, cMessage, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    /// <summary>The database update (the update dialog of the updater); true when it succeeded.</summary>
    public bool DoUpdate(int nFormHandle) => DiContainer.Instance.GetInstance<IUpdateDatabaseService>().StartUpdaterAsync().GetAwaiter().GetResult();

    // Stand-in: a window of the native main program that the first commit does not hold.
    public void XSellinggruppenverwaltung() => HauptprogrammFenster(nameof(XSellinggruppenverwaltung));

    /// <summary>
    /// The languages of the eBay marketplaces (036's <c>CYLATRO_EbayMarktplatzSprachverwaltung</c>): the window written from the
    /// first commit's texts, <c>EbayMarktplatzSprachverwaltungForm</c>.
    /// </summary>
    public void EbayMarktplatzSprachverwaltung()
    {
        using (var oForm = new melveFen.Forms.Ebay.Plattform.EbayMarktplatzSprachverwaltungForm())
        {
            oForm.ShowDialog(MainWindow);
        }
    }

    // Stand-in: a window of the native main program that the first commit does not hold (Forms/Einstellungen/Freifelder/WarengruppenController, in the build, is only the custom fields' choice of product groups).
    public void Warengruppenverwaltung() => HauptprogrammFenster(nameof(Warengruppenverwaltung));

    /// <summary>
    /// Opens the order for editing through the sales area's <c>AuftragActionService.Bearbeiten</c> (the order details
    /// dialog); the lists of purchasing, shipping and the marketplaces name the window they open it from.
    /// </summary>
    public void AuftragBearbeiten(int kBestellung, SourceWindow sourceWindow)
    {
        if (kBestellung <= 0)
        {
            return;
        }
        melveFen.Forms.Verkaufsverwaltung.Service.AuftragActionService.GetDefaultInstance()
            .Bearbeiten(new CYLATRO.Data.Contracts.Keys.VerkaufAuftragKey(kBestellung));
    }

    /// <summary>Sets the payments of the order (the first commit's <c>ZahlungenActionService.OpenZahlungSetzten</c>).</summary>
    public void ZahlungSetzenDialog(int kBestellung) => melveFen.Classes.Verkaufsverwaltung.ZahlungSetzen.ZahlungenActionService.OpenZahlungSetzten(new CYLATRO.Data.Contracts.Keys.VerkaufAuftragKey(kBestellung));

    /// <summary>A delivery note for the order (036's <c>CYLATRO_Lieferschein</c>): the first commit's delivery note window for the order.</summary>
    public void OpenLieferschein(string kBestellung)
    {
        using (var oForm = new melveFen.Forms.Versand.Lieferschein.LieferscheinGUI(long.Parse(kBestellung), 0))
        {
            oForm.ShowDialog(MainWindow);
        }
    }

    /// <summary>The payment providers' and banks' settings (the first commit's <c>ZahlungsanbieterController.Run</c>; admins only).</summary>
    public void ZahlungsabgleichZahlungsanbieterShow() => melveFen.Forms.Zahlungsabgleich.Zahlungsanbieter.ZahlungsanbieterController.Run();

    // Stand-in: the first commit holds only the inventory window's texts (BestandsveraenderungenResources.Inventur_*), no form.
    public void StartInventur() => HauptprogrammFenster(nameof(StartInventur));

    // Stand-in: a window of the native main program that the first commit does not hold.
    public void XMLImportvorlagenVerwaltung() => HauptprogrammFenster(nameof(XMLImportvorlagenVerwaltung));

    /// <summary>The order import from an XML file (the first commit's Forms/Auftragsimport).</summary>
    public void XMLImport() => melveFen.Forms.Auftragsimport.AuftragsimportController.Run();

    public void SteuerverwaltungShow() => DiContainer.Instance.GetInstance<ITaxManagementService>().OpenDialogAsync().GetAwaiter().GetResult();

    public void SteuerklassenverwaltungShow() => DiContainer.Instance.GetInstance<ITaxClassManagementService>().OpenDialogAsync().GetAwaiter().GetResult();

    public void SteuerschluesselverwaltungShow() => DiContainer.Instance.GetInstance<ITaxKeyManagementService>().OpenDialogAsync().GetAwaiter().GetResult();

    /// <summary>The eBay listing import (WawiViewLocator.EbayLeecher: the first commit's EbayLeecherController).</summary>
    public void EbayLeecher() => ViewLocator.EbayLeecher();

    /// <summary>
    /// Fetches the item specifics that eBay recommends for the category in the marketplace of the eBay account; fails
    /// with the service's error when the call does not go through.
    /// </summary>
    public void EbayGetCategorySpecifics(int kEbayUser, int CategoryId)
    {
        var oEbayUser = new cylatroEbay_user();
        oEbayUser.fillFromDB("SELECT * FROM dbo.ebay_user WHERE kEbayuser = @kEbayuser", new pelriTix("@kEbayuser", kEbayUser));
        var oCall = new melveFen.Classes.plattformen.calls.ebay.CallEbayGetCategorySpecifics(oEbayUser, CategoryId, null);
        if (!oCall.Execute())
        {
            throw new CppException(nameof(EbayGetCategorySpecifics) + ": " + oCall.Error);
        }
    }

    /// <summary>
    /// Sets or clears the first and second eBay category of the listings (their keys separated by ';' or ','), of running
    /// listings when nLaufend is 1, else of listing templates, in the category tree of the marketplace siteId.
    /// </summary>
    public void EbayKategorienSetzen(string cEbayItemPks, int siteId, int nLaufend)
    {
        var oMode = new melveFen.Classes.Ebay.EbayHelper.Mode { bPlattform = true };
        if (nLaufend == 1)
        {
            oMode.bAngeboteLaufende = true;
        }
        else
        {
            oMode.bAngeboteVorlagen = true;
        }

        List<int> lItems = (cEbayItemPks ?? string.Empty).Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList();
        using (var oForm = new melveFen.Forms.Ebay.Plattform.EbayKategorienAuswaehlen(lItems, siteId, oMode))
        {
            oForm.ShowDialog(MainWindow);
        }
    }

    /// <summary>
    /// Opens the eBay listing or template <paramref name="kItem"/> in the item form; with key 0 a new standard template for
    /// the article, its category and the account. <paramref name="nTyp"/> 1 is a running listing (its changes are queued
    /// for the sync); no file says what <paramref name="nAktion"/>'s numbers mean, it is not read.
    /// </summary>
    public void EbayVorlageAngebotErstellenBearbeiten(int kItem, int kArtikel, int kCategory, int kEbayUser, int nTyp, int nAktion)
    {
        var oMode = new melveFen.Classes.EbayHelper.Mode { bPlattform = true };
        if (kItem > 0)
        {
            oMode.bLoadEbayItemFromDb = true;
        }
        else
        {
            oMode.bInsertInDbVorlageStandard = true;
        }

        if (nTyp == 1)
        {
            oMode.bAngeboteLaufende = true;
        }
        else
        {
            oMode.bAngeboteVorlagen = true;
        }

        using (var oForm = new melveFen.Forms.Ebay.EbayItemForm.EbayItemForm(kItem, kArtikel, kCategory, kEbayUser, oMode))
        {
            oForm.ShowDialog(MainWindow);
        }
    }

    /// <summary>
    /// Loads the metadata (categories and shipping services) of the eBay site of every account that is not locked from the
    /// eBay service, through the site's first account (CallEbayHol_XX_SiteMetas); a refused call fails.
    /// </summary>
    public void EbayXxMetadatenUpdate()
    {
        var ebayUserList = new cylatroEbay_userList();
        ebayUserList.fillListFromDB("SELECT * FROM dbo.ebay_user WHERE ebay_user.nGesperrt = 0 ORDER BY ebay_user.kEbayuser");
        foreach (cylatroEbay_user ebayUser in ebayUserList.GroupBy(user => user.SiteId).Select(site => site.First()))
        {
            var oCall = new melveFen.Classes.plattformen.calls.ebay.CallEbayHol_XX_SiteMetas(ebayUser, ebayUser.SiteId) { ShowMessageBox = false };
            if (!oCall.execute())
            {
                throw new CppException(nameof(EbayXxMetadatenUpdate) + ": " + oCall.Error);
            }
        }
    }

    /// <summary>Fetches the seller profiles of every eBay account that is not locked from the eBay service.</summary>
    public void EbaySellerProfilesUpdate() => new melveFen.Classes.plattformen.calls.EbaySellerProfilesUpdate();

    /// <summary>Fetches the shipping discount profiles of every eBay account that is not locked from the eBay service.</summary>
    public void EbayShippingDiscountProfilesUpdate() => new melveFen.Classes.plattformen.calls.EbayShippingDiscountProfilesUpdate();

    /// <summary>Creates the order of the eBay checkout (its sales, buyer, addresses and shipping); 1 when it was created.</summary>
    public int EbayErstelleAuftragAusCheckout(int kEbayCheckout) => melveFen.Classes.Marktplatzverwaltung.Ebay.EbayAuftragErstellenTools.ErstelleBestellung(new cylatroEbay_checkout(kEbayCheckout), out _);

    /// <summary>Copies the eBay template onto the article, with the settings the user chooses for the new template.</summary>
    public void CopyEbayItem(int kItemOld, int kArtikelNew) => melveFen.Classes.Ebay.Helper.CopyEbayItemHelper.CopyEbayItem(kItemOld, kArtikelNew);

    /// <summary>Synchronizes the eBay design templates with the eBay design service (EbayDesignvorlagenHelper.SynchronizeFromEA).</summary>
    public void EbayDesignVorlagenSync() => melveFen.Classes.Ebay.Helper.EbayDesignvorlagenHelper.SynchronizeFromEA();

    // Stand-in: the eBay service is not reachable from this build.
    public void EbayBilderSync() => EbayDienst(nameof(EbayBilderSync));

    /// <summary>The HTML of the eBay listing rendered with its design template (its texts and DotLiquid expressions filled in).</summary>
    public string EbayRenderAngebot(int kEbay_item) =>
        melveFen.Staging.EbayVorlagen.Renderer.EbayAngebotRenderer.EbayAngebotRenderer.RenderAngebot(kEbay_item, System.Threading.CancellationToken.None).Html;

    /// <summary>
    /// Changes the order's priority (036's <c>CYLATRO_AuftragsprioritaetAendern</c>): the order lists' priority menu (the first
    /// commit's <c>PrioritaetMenuStrip</c>) opens at the mouse, and the priority chosen is set as the sales area sets it
    /// (<c>AuftragActionService.PrioritaetAendern</c>).
    /// </summary>
    public void SetAuftragsPrio(int kBestellung)
    {
        var oMenu = new melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Prioritaet.PrioritaetMenuStrip { Name = "cmsAuftragsprioritaet" };
        oMenu.Initialize();
        foreach (var oPrioritaet in oMenu.Items.OfType<melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Prioritaet.PrioritaetMenuItem>())
        {
            oPrioritaet.Click += (sender, e) => melveFen.Forms.Verkaufsverwaltung.Service.AuftragActionService.GetDefaultInstance()
                .PrioritaetAendern(kBestellung, oPrioritaet.Prioritaet);
        }
        oMenu.Closed += (sender, e) => oMenu.BeginInvoke(new Action(oMenu.Dispose));
        oMenu.Show(Cursor.Position);
    }

    /// <summary>Creates the eBay templates of the category's articles from the global templates.</summary>
    public void ErstelleEbayVorlageAusGlobal(int kKategorie) => melveFen.Classes.Ebay.Helper.CopyEbayItemHelper.ErstelleVorlageAusGlobal(kKategorie);

    /// <summary>Creates the eBay templates of the articles (their keys separated by ';' or ',') from the global templates.</summary>
    public void ErstelleEbayVorlageAusGlobal(string kArtikelList) => melveFen.Classes.Ebay.Helper.CopyEbayItemHelper.ErstelleVorlageAusGlobal(
        (kArtikelList ?? string.Empty).Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList());

    /// <summary>The main program has finished updating the media files; no area here waits for it.</summary>
    public void MediendateienAktualisierenBeendet()
    {
        // Stand-in: no first-commit line says what follows the host's update of the media files; nothing is refreshed.
    }

    /// <summary>The main program has finished editing an export template of shipping data; no area here waits for it.</summary>
    public void VersanddatenexportVorlagenBearbeitungBeendet(int kAdressexportVorlage)
    {
        // Stand-in: no first-commit line says what follows the host's edit of an old export template; nothing is refreshed.
    }

    /// <summary>Whether the user holds the right (one of his rights groups holds it active).</summary>
    public bool PruefeRecht(int kBenutzer, int nRecht)
    {
        return DB.getScalar("SELECT COUNT(*) FROM dbo.tRechte r JOIN dbo.tRechtBenutzerGruppenZuordnung z ON z.kRechtBenutzerGruppe = r.kRechtBenutzerGruppe "
            + "WHERE z.kBenutzer = @kBenutzer AND r.kRecht = @kRecht AND r.nAktiv = 1",
            new pelriTix("kBenutzer", kBenutzer), new pelriTix("kRecht", nRecht)) != "0";
    }

    /// <summary>
    /// A shop being set up: asks the connector at the address, with the token, which kind of shop it serves; a connector
    /// that cannot be reached or refuses the token throws <see cref="ConnectorException"/>, whose message the host shows.
    /// </summary>
    public void ConnectorInit(string cShopUrl, string token, out string cShopTyp, out string cError)
    {
        cShopTyp = new ControllerClasses.Connector.Abgleich.Connector(cShopUrl, token).Identify();
        cError = string.Empty;
    }

    /// <summary>Sends the Wawi's customer to the connector shop.</summary>
    public void ConnectorKundenPush(int kShop, int kKunde)
    {
        Verbinde(kShop).PushCustomer(new cylatroKunde(kKunde));
    }

    /// <summary>
    /// Activates the shop's customers in the connector shop, each in its customer group, as the XML lists them
    /// (&lt;aktiviere_kunden&gt;&lt;tkunde kKunde="…" kKundenGruppe="…"/&gt;…).
    /// </summary>
    public void ConnectorKundenAktivieren(string xml, int kShop)
    {
        ControllerClasses.Connector.CustomerSync.KundenAktivieren(xml, kShop);
    }

    // Stand-in: the connector shop's configuration dialog is in no file of the first commit: a plain window titled with its name.
    public bool ConnectorKonfiguration(int kShop, int nFormHandle) => HauptprogrammFenster(nameof(ConnectorKonfiguration)) == DialogResult.OK;

    /// <summary>
    /// Runs the sync of the connector shop while its dialog shows (AbgleichController.StartForm) and returns its protocol:
    /// what was synced, then the warnings, then the errors.
    /// </summary>
    public string ConnectorAbgleichWithDialog(int kShop, int nFormHandle)
    {
        var oAbgleich = new ControllerClasses.Connector.Abgleich.AbgleichController(Verbinde(kShop));
        oAbgleich.StartForm();
        return oAbgleich.SyncProtokoll + oAbgleich.WarningProtokoll + oAbgleich.ErrorProtokoll;
    }

    /// <summary>
    /// Runs the sync of the connector shop and returns its protocol: what was synced, then the warnings, then the errors.
    /// </summary>
    public string ConnectorAbgleich(int kShop)
    {
        var oAbgleich = new ControllerClasses.Connector.Abgleich.AbgleichController(Verbinde(kShop));
        oAbgleich.AbgleichWorker();
        return oAbgleich.SyncProtokoll + oAbgleich.WarningProtokoll + oAbgleich.ErrorProtokoll;
    }

    /// <summary>
    /// Takes the configuration of the connector shop over into the Wawi (ConnectorGlobalDataSaver): its customer groups,
    /// and the attributes of its shop system.
    /// </summary>
    public void SetGlobalData(int kShop)
    {
        new ControllerClasses.Connector.Shopkonfiguration.ConnectorGlobalDataSaver(Verbinde(kShop)).SaveGlobalData();
    }

    /// <summary>
    /// Clears the logs in the database as the global settings' debug page sets it (Einstellungen/Globale/Debug): of each log
    /// whose cleanup interval is not "Nie" (0), the entries older than its number of days are deleted.
    /// </summary>
    public void DBProtocolCleanUp()
    {
        var oOptionen = new prireTec.classes.Models.GlobaleEinstellungen.WawiOptions();
        var aProtokolle = new (int nTage, string cTabelle, string cDatum)[]
        {
            (oOptionen.WawiProtokollBereinigungsintervall, "dbo.tLog", "dDatum"),
            (oOptionen.EbayProtokollBereinigungsintervall, "dbo.ebay_log", "dDatum"),
            (oOptionen.AmazonProtokollBereinigungsintervall, "dbo.pf_logbuch", "dErstellt"),
            (oOptionen.WorkflowProtokollBereinigungsintervall, "dbo.tWorkflowLog", "dDatum"),
            (oOptionen.CylatroDraderioProtokollBereinigungsintervall, "dbo.tFulfillmentLog", "dTimestamp"),
        };
        // Stand-in: the eBay log book (ebay_logbuch), the REST API's request log, the order history's logs and the fulfilment network's transactions are not cleared: no file names the column of their date.
        foreach (var (nTage, cTabelle, cDatum) in aProtokolle.Where(oProtokoll => oProtokoll.nTage > 0))
        {
            DB.executeCommandSQL("DELETE FROM " + cTabelle + " WHERE " + cDatum + " < DATEADD(DAY, -@nTage, GETDATE())", new pelriTix("@nTage", nTage));
        }
    }

    public void GetSteuersatz(int kFirma, string cVersandlandIso, int kKunde, string cLandIso, string cBundeslandKuerzel, int kSteuerklasse, out double dSteuersatz, out int steuerkennzeichen, out string cUstId)
    {
        var oSteuer = prireTec.classes.Steuer.GetSteuersatz(kFirma, cVersandlandIso, kKunde, cLandIso, cBundeslandKuerzel, kSteuerklasse);
        dSteuersatz = oSteuer.Steuersatz;
        steuerkennzeichen = oSteuer.Steuerkennzeichen;
        cUstId = oSteuer.UstId;
    }

    /// <summary>Stand-in: opens a plain window titled with the name of a window that this build does not hold (the main program's, or one in no file).</summary>
    private DialogResult HauptprogrammFenster(string cName)
    {
        using (var oFenster = new Form { Text = cName })
        {
            return oFenster.ShowDialog(MainWindow);
        }
    }

    /// <summary>The connector of the shop; throws <see cref="ConnectorException"/> when it cannot be reached.</summary>
    private static ControllerClasses.Connector.Abgleich.Connector Verbinde(int kShop)
    {
        if (!ControllerClasses.Connector.Abgleich.ConnectionFactory.GetConnection(new drameTor(kShop), out var connector, out string cFehler))
        {
            throw new ConnectorException("Fehler beim Verbindungsaufbau: " + cFehler);
        }

        return connector;
    }

    /// <summary>The eBay service that these calls need cannot be reached from this build.</summary>
    private static void EbayDienst(string cName)
    {
        throw new CppException(cName + ": der eBay-Dienst ist nicht erreichbar.");
    }

    /// <summary>Öffnet die Details des Artikels.</summary>
    public void ArtikelBearbeiten(int kArtikel) => melveFen.ControllerClasses.ArtikelDetails.ArtikelDetailsController.Edit(kArtikel);

    /// <summary>Legt eine Zeile von dbo.tbestellpos an.</summary>
    public void BestellPosAnlegen(int kArtikel, int kBestellung, decimal fVKPreis, decimal fMwSt, decimal nAnzahl, decimal fRabatt, string cstring, decimal fVKNetto, string cArtNr, byte nType, string cHinweis, int nHatUpload, string cUnique, int kKonfigitem, byte nDropshipping, decimal fEkNetto, string cOrderItemId, string cItemId, string cTransactionID, int kAmazonBestellungPos, int nSort, int kBestellStueckliste, ref int kBestellpos, bool istWorker)
    {
        var aWerte = new[]
        {
            new pelriTix("tArtikel_kArtikel", kArtikel),
            new pelriTix("tBestellung_kBestellung", kBestellung),
            new pelriTix("fVKPreis", fVKPreis),
            new pelriTix("fMwSt", fMwSt),
            new pelriTix("nAnzahl", nAnzahl),
            new pelriTix("fRabatt", fRabatt),
            new pelriTix("cString", cstring),
            new pelriTix("fVKNetto", fVKNetto),
            new pelriTix("cArtNr", cArtNr),
            new pelriTix("nType", nType),
            new pelriTix("cHinweis", cHinweis),
            new pelriTix("nHatUpload", nHatUpload),
            new pelriTix("cUnique", cUnique),
            new pelriTix("kKonfigitem", kKonfigitem),
            new pelriTix("nDropshipping", nDropshipping),
            new pelriTix("fEkNetto", fEkNetto),
            new pelriTix("cOrderItemId", cOrderItemId),
            new pelriTix("cItemId", cItemId),
            new pelriTix("cTransactionID", cTransactionID),
            new pelriTix("kAmazonBestellungPos", kAmazonBestellungPos),
            new pelriTix("nSort", nSort),
            new pelriTix("kBestellStueckliste", kBestellStueckliste),
        };
        kBestellpos = Einfuegen("dbo.tbestellpos", "kBestellPos", aWerte);
    }

    /// <summary>Ändert eine Zeile von dbo.tbestellpos anhand ihres Schlüssels.</summary>
    public void BestellPosAendern(int kBestellpos, int kArtikel, int kBestellung, decimal fVKPreis, decimal fMwSt, decimal nAnzahl, decimal fRabatt, string cstring, decimal fVKNetto, string cArtNr, byte nType, string cHinweis, int nHatUpload, string cUnique, int kKonfigitem, byte nDropshipping, decimal fEkNetto, string cOrderItemId, string cItemId, string cTransactionID, int kAmazonBestellungPos, int nSort, int kBestellStueckliste, string cstringStandard)
    {
        var aWerte = new[]
        {
            new pelriTix("tArtikel_kArtikel", kArtikel),
            new pelriTix("tBestellung_kBestellung", kBestellung),
            new pelriTix("fVKPreis", fVKPreis),
            new pelriTix("fMwSt", fMwSt),
            new pelriTix("nAnzahl", nAnzahl),
            new pelriTix("fRabatt", fRabatt),
            new pelriTix("cString", cstring),
            new pelriTix("fVKNetto", fVKNetto),
            new pelriTix("cArtNr", cArtNr),
            new pelriTix("nType", nType),
            new pelriTix("cHinweis", cHinweis),
            new pelriTix("nHatUpload", nHatUpload),
            new pelriTix("cUnique", cUnique),
            new pelriTix("kKonfigitem", kKonfigitem),
            new pelriTix("nDropshipping", nDropshipping),
            new pelriTix("fEkNetto", fEkNetto),
            new pelriTix("cOrderItemId", cOrderItemId),
            new pelriTix("cItemId", cItemId),
            new pelriTix("cTransactionID", cTransactionID),
            new pelriTix("kAmazonBestellungPos", kAmazonBestellungPos),
            new pelriTix("nSort", nSort),
            new pelriTix("kBestellStueckliste", kBestellStueckliste),
            new pelriTix("cstringStandard", cstringStandard),
        };
        Aendern("dbo.tbestellpos", "kBestellPos", kBestellpos, aWerte);
    }

    /// <summary>Legt eine Zeile von dbo.tBestellung an.</summary>
    public void BestellungAnlegen(int kRechnung, DateTime dErstellt, int kBestellBenutzer, int kAdresse, int kText, int kKunde, string cBestellNr, string cType, string cAnmerkung, int nZahlungsziel, int kVersandArt, double fVersandBruttoPreis, double fRabatt, int kInetBestellung, string cVersandInfo, string cIdentCode, string cBeschreibung, string cInet, DateTime dLieferdatum, int kBestellHinweis, string cErloeskonto, string cWaehrung, double fFaktor, int kShop, int kFirma, int kLogistik, int nPlatform, int kSprache, double fGutschein, string cInetBestellnr, int kZahlungsArt, int kLieferAdresse, int kRechnungsAdresse, int nIGL, int nUStFrei, string cStatus, string cUserName, string cVerwendungszweck, double fSkonto, int kColor, int nStorno, string cModulID, int nZahlungsTyp, int nHatUpload, double fZusatzGewicht, int nKomplettAusgeliefert, int kSplitBestellung, int nGesperrt, string cPUIZahlungsdaten, int nPrio, string cVersandlandIso, string cUstId, ref int kBestellung)
    {
        var aWerte = new[]
        {
            new pelriTix("kRechnung", kRechnung),
            new pelriTix("dErstellt", dErstellt),
            new pelriTix("kBestellBenutzer", kBestellBenutzer),
            new pelriTix("kAdresse", kAdresse),
            new pelriTix("kText", kText),
            new pelriTix("kKunde", kKunde),
            new pelriTix("cBestellNr", cBestellNr),
            new pelriTix("cType", cType),
            new pelriTix("cAnmerkung", cAnmerkung),
            new pelriTix("nZahlungsziel", nZahlungsziel),
            new pelriTix("kVersandArt", kVersandArt),
            new pelriTix("fVersandBruttoPreis", fVersandBruttoPreis),
            new pelriTix("fRabatt", fRabatt),
            new pelriTix("kInetBestellung", kInetBestellung),
            new pelriTix("cVersandInfo", cVersandInfo),
            new pelriTix("cIdentCode", cIdentCode),
            new pelriTix("cBeschreibung", cBeschreibung),
            new pelriTix("cInet", cInet),
            new pelriTix("dLieferdatum", dLieferdatum),
            new pelriTix("kBestellHinweis", kBestellHinweis),
            new pelriTix("cErloeskonto", cErloeskonto),
            new pelriTix("cWaehrung", cWaehrung),
            new pelriTix("fFaktor", fFaktor),
            new pelriTix("kShop", kShop),
            new pelriTix("kFirma", kFirma),
            new pelriTix("kLogistik", kLogistik),
            new pelriTix("nPlatform", nPlatform),
            new pelriTix("kSprache", kSprache),
            new pelriTix("fGutschein", fGutschein),
            new pelriTix("cInetBestellnr", cInetBestellnr),
            new pelriTix("kZahlungsArt", kZahlungsArt),
            new pelriTix("kLieferAdresse", kLieferAdresse),
            new pelriTix("kRechnungsAdresse", kRechnungsAdresse),
            new pelriTix("nIGL", nIGL),
            new pelriTix("nUStFrei", nUStFrei),
            new pelriTix("cStatus", cStatus),
            new pelriTix("cUserName", cUserName),
            new pelriTix("cVerwendungszweck", cVerwendungszweck),
            new pelriTix("fSkonto", fSkonto),
            new pelriTix("kColor", kColor),
            new pelriTix("nStorno", nStorno),
            new pelriTix("cModulID", cModulID),
            new pelriTix("nZahlungsTyp", nZahlungsTyp),
            new pelriTix("nHatUpload", nHatUpload),
            new pelriTix("fZusatzGewicht", fZusatzGewicht),
            new pelriTix("nKomplettAusgeliefert", nKomplettAusgeliefert),
            new pelriTix("kSplitBestellung", kSplitBestellung),
            new pelriTix("nGesperrt", nGesperrt),
            new pelriTix("cPUIZahlungsdaten", cPUIZahlungsdaten),
            new pelriTix("nPrio", nPrio),
            new pelriTix("cVersandlandIso", cVersandlandIso),
            new pelriTix("cUstId", cUstId),
        };
        kBestellung = Einfuegen("dbo.tBestellung", "kBestellung", aWerte);
    }

    /// <summary>Ändert eine Zeile von dbo.tBestellung anhand ihres Schlüssels.</summary>
    public void BestellungAendern(int kBestellung, int kRechnung, DateTime dErstellt, int kBestellBenutzer, int kAdresse, int kText, int kKunde, string cBestellNr, string cType, string cAnmerkung, int nZahlungsziel, int kVersandArt, double fVersandBruttoPreis, double fRabatt, int kInetBestellung, string cVersandInfo, string cIdentCode, string cBeschreibung, string cInet, DateTime dLieferdatum, int kBestellHinweis, string cErloeskonto, string cWaehrung, double fFaktor, int kShop, int kFirma, int kLogistik, int nPlatform, int kSprache, double fGutschein, string cInetBestellnr, int kZahlungsArt, int kLieferAdresse, int kRechnungsAdresse, int nIGL, int nUStFrei, string cStatus, string cUserName, string cVerwendungszweck, double fSkonto, int kColor, int nStorno, string cModulID, int nZahlungsTyp, int nHatUpload, double fZusatzGewicht, int nKomplettAusgeliefert, string cPUIZahlungsdaten, string cVersandlandIso, string cUstId)
    {
        var aWerte = new[]
        {
            new pelriTix("kRechnung", kRechnung),
            new pelriTix("dErstellt", dErstellt),
            new pelriTix("kBestellBenutzer", kBestellBenutzer),
            new pelriTix("kAdresse", kAdresse),
            new pelriTix("kText", kText),
            new pelriTix("kKunde", kKunde),
            new pelriTix("cBestellNr", cBestellNr),
            new pelriTix("cType", cType),
            new pelriTix("cAnmerkung", cAnmerkung),
            new pelriTix("nZahlungsziel", nZahlungsziel),
            new pelriTix("kVersandArt", kVersandArt),
            new pelriTix("fVersandBruttoPreis", fVersandBruttoPreis),
            new pelriTix("fRabatt", fRabatt),
            new pelriTix("kInetBestellung", kInetBestellung),
            new pelriTix("cVersandInfo", cVersandInfo),
            new pelriTix("cIdentCode", cIdentCode),
            new pelriTix("cBeschreibung", cBeschreibung),
            new pelriTix("cInet", cInet),
            new pelriTix("dLieferdatum", dLieferdatum),
            new pelriTix("kBestellHinweis", kBestellHinweis),
            new pelriTix("cErloeskonto", cErloeskonto),
            new pelriTix("cWaehrung", cWaehrung),
            new pelriTix("fFaktor", fFaktor),
            new pelriTix("kShop", kShop),
            new pelriTix("kFirma", kFirma),
            new pelriTix("kLogistik", kLogistik),
            new pelriTix("nPlatform", nPlatform),
            new pelriTix("kSprache", kSprache),
            new pelriTix("fGutschein", fGutschein),
            new pelriTix("cInetBestellnr", cInetBestellnr),
            new pelriTix("kZahlungsArt", kZahlungsArt),
            new pelriTix("kLieferAdresse", kLieferAdresse),
            new pelriTix("kRechnungsAdresse", kRechnungsAdresse),
            new pelriTix("nIGL", nIGL),
            new pelriTix("nUStFrei", nUStFrei),
            new pelriTix("cStatus", cStatus),
            new pelriTix("cUserName", cUserName),
            new pelriTix("cVerwendungszweck", cVerwendungszweck),
            new pelriTix("fSkonto", fSkonto),
            new pelriTix("kColor", kColor),
            new pelriTix("nStorno", nStorno),
            new pelriTix("cModulID", cModulID),
            new pelriTix("nZahlungsTyp", nZahlungsTyp),
            new pelriTix("nHatUpload", nHatUpload),
            new pelriTix("fZusatzGewicht", fZusatzGewicht),
            new pelriTix("nKomplettAusgeliefert", nKomplettAusgeliefert),
            new pelriTix("cPUIZahlungsdaten", cPUIZahlungsdaten),
            new pelriTix("cVersandlandIso", cVersandlandIso),
            new pelriTix("cUstId", cUstId),
        };
        Aendern("dbo.tBestellung", "kBestellung", kBestellung, aWerte);
    }

    /// <summary>Legt eine Zeile von dbo.tGutschriftPos an.</summary>
    public void SpGutschriftposAnlegen(int kArtikel, int kGutschrift, decimal fVKPreis, decimal fMwSt, decimal nAnzahl, decimal fRabatt, string cstring, decimal fVKNetto, string cArtNr, byte nLager, int kBestellpos, int kGutschriftStueckliste, ref int kGutschriftpos)
    {
        var aWerte = new[]
        {
            new pelriTix("tArtikel_kArtikel", kArtikel),
            new pelriTix("tGutschrift_kGutschrift", kGutschrift),
            new pelriTix("fVKPreis", fVKPreis),
            new pelriTix("fMwSt", fMwSt),
            new pelriTix("nAnzahl", nAnzahl),
            new pelriTix("fRabatt", fRabatt),
            new pelriTix("cString", cstring),
            new pelriTix("fVKNetto", fVKNetto),
            new pelriTix("cArtNr", cArtNr),
            new pelriTix("nLager", nLager),
            new pelriTix("kBestellpos", kBestellpos),
            new pelriTix("kGutschriftStueckliste", kGutschriftStueckliste),
        };
        kGutschriftpos = Einfuegen("dbo.tGutschriftPos", "kGutschriftPos", aWerte);
    }

    /// <summary>Ändert eine Zeile von dbo.tGutschriftPos anhand ihres Schlüssels.</summary>
    public void SpGutschriftposAendern(SqlTransaction transaction, int kGutschriftpos, int kArtikel, int kGutschrift, decimal fVKPreis, decimal fMwSt, decimal nAnzahl, decimal fRabatt, string cstring, decimal fVkNetto, string cArtNr, byte nLager, int kGutschriftStueckliste, int kBestellpos)
    {
        var aWerte = new[]
        {
            new pelriTix("tArtikel_kArtikel", kArtikel),
            new pelriTix("tGutschrift_kGutschrift", kGutschrift),
            new pelriTix("fVKPreis", fVKPreis),
            new pelriTix("fMwSt", fMwSt),
            new pelriTix("nAnzahl", nAnzahl),
            new pelriTix("fRabatt", fRabatt),
            new pelriTix("cString", cstring),
            new pelriTix("fVkNetto", fVkNetto),
            new pelriTix("cArtNr", cArtNr),
            new pelriTix("nLager", nLager),
            new pelriTix("kGutschriftStueckliste", kGutschriftStueckliste),
            new pelriTix("kBestellpos", kBestellpos),
        };
        Aendern(transaction, "dbo.tGutschriftPos", "kGutschriftPos", kGutschriftpos, aWerte);
    }

    /// <summary>Legt eine Zeile von dbo.ebay_transaction an.</summary>
    public void EbayTransactionAnlegen(int kBuyer, decimal AdjustmentAmount, decimal AmountPaid, byte BestOfferSale, string BuyerPaidStatus, decimal ConvertedAdjustmentAmount, decimal ConvertedAmountPaid, decimal ConvertedTransactionPrice, DateTime CreateDate, string FL_CommentText, string FL_CommentType, string FL_TargetUser, string FR_CommentText, string FR_CommentType, string FR_TargetUser, decimal FinalValueFee, DateTime PaidTime, int QuantityPurchased, DateTime ShippedTime, byte SSS_ExpeditedService, decimal SSS_ShippingInsuranceCost, string SSS_ShippingService, decimal SSS_ShippingServiceAdditionalCost, decimal SSS_ShippingServiceCost, byte Status_BuyerSelectedShipping, string Status_CheckoutStatus, string Status_CompleteStatus, string Stauts_eBayPaymentStatus, DateTime Status_LastTimeModified, string Status_PaymentMethodUsed, string TransactionID, decimal TransactionPrice, byte Status, string ItemID, DateTime dZahlungsdatum, int kBestellung, byte kAlien, decimal VAT, byte nCheckout, string cDispute, string cDisputeInfo, int kEigenschaftKombi, string VariationTitle, string SKU, int SiteID, byte nKonflikt, string Currency, ref int kTransaction, bool istWorker)
    {
        var aWerte = new[]
        {
            new pelriTix("kBuyer", kBuyer),
            new pelriTix("AdjustmentAmount", AdjustmentAmount),
            new pelriTix("AmountPaid", AmountPaid),
            new pelriTix("BestOfferSale", BestOfferSale),
            new pelriTix("BuyerPaidStatus", BuyerPaidStatus),
            new pelriTix("ConvertedAdjustmentAmount", ConvertedAdjustmentAmount),
            new pelriTix("ConvertedAmountPaid", ConvertedAmountPaid),
            new pelriTix("ConvertedTransactionPrice", ConvertedTransactionPrice),
            new pelriTix("CreateDate", CreateDate),
            new pelriTix("FL_CommentText", FL_CommentText),
            new pelriTix("FL_CommentType", FL_CommentType),
            new pelriTix("FL_TargetUser", FL_TargetUser),
            new pelriTix("FR_CommentText", FR_CommentText),
            new pelriTix("FR_CommentType", FR_CommentType),
            new pelriTix("FR_TargetUser", FR_TargetUser),
            new pelriTix("FinalValueFee", FinalValueFee),
            new pelriTix("PaidTime", PaidTime),
            new pelriTix("QuantityPurchased", QuantityPurchased),
            new pelriTix("ShippedTime", ShippedTime),
            new pelriTix("SSS_ExpeditedService", SSS_ExpeditedService),
            new pelriTix("SSS_ShippingInsuranceCost", SSS_ShippingInsuranceCost),
            new pelriTix("SSS_ShippingService", SSS_ShippingService),
            new pelriTix("SSS_ShippingServiceAdditionalCost", SSS_ShippingServiceAdditionalCost),
            new pelriTix("SSS_ShippingServiceCost", SSS_ShippingServiceCost),
            new pelriTix("Status_BuyerSelectedShipping", Status_BuyerSelectedShipping),
            new pelriTix("Status_CheckoutStatus", Status_CheckoutStatus),
            new pelriTix("Status_CompleteStatus", Status_CompleteStatus),
            new pelriTix("Stauts_eBayPaymentStatus", Stauts_eBayPaymentStatus),
            new pelriTix("Status_LastTimeModified", Status_LastTimeModified),
            new pelriTix("Status_PaymentMethodUsed", Status_PaymentMethodUsed),
            new pelriTix("TransactionID", TransactionID),
            new pelriTix("TransactionPrice", TransactionPrice),
            new pelriTix("Status", Status),
            new pelriTix("ItemID", ItemID),
            new pelriTix("dZahlungsdatum", dZahlungsdatum),
            new pelriTix("kBestellung", kBestellung),
            new pelriTix("kAlien", kAlien),
            new pelriTix("VAT", VAT),
            new pelriTix("nCheckout", nCheckout),
            new pelriTix("cDispute", cDispute),
            new pelriTix("cDisputeInfo", cDisputeInfo),
            new pelriTix("kEigenschaftKombi", kEigenschaftKombi),
            new pelriTix("VariationTitle", VariationTitle),
            new pelriTix("SKU", SKU),
            new pelriTix("SiteID", SiteID),
            new pelriTix("nKonflikt", nKonflikt),
            new pelriTix("Currency", Currency),
        };
        kTransaction = Einfuegen("dbo.ebay_transaction", "kTransaction", aWerte);
    }

    /// <summary>Ändert eine Zeile von dbo.ebay_transaction anhand ihres Schlüssels.</summary>
    public void EbayTransactionAendern(int kTransaction, int kBuyer, double AdjustmentAmount, double AmountPaid, byte BestOfferSale, string BuyerPaidStatus, double ConvertedAdjustmentAmount, double ConvertedAmountPaid, double ConvertedTransactionPrice, DateTime CreateDate, string FL_CommentText, string FL_CommentType, string FL_TargetUser, string FR_CommentText, string FR_CommentType, string FR_TargetUser, double FinalValueFee, DateTime PaidTime, int QuantityPurchased, DateTime ShippedTime, byte SSS_ExpeditedService, double SSS_ShippingInsuranceCost, string SSS_ShippingService, double SSS_ShippingServiceAdditionalCost, double SSS_ShippingServiceCost, byte Status_BuyerSelectedShipping, string Status_CheckoutStatus, string Status_CompleteStatus, string Stauts_eBayPaymentStatus, DateTime Status_LastTimeModified, string Status_PaymentMethodUsed, string TransactionID, double TransactionPrice, byte Status, string ItemID, DateTime dZahlungsdatum, int kBestellung, byte kAlien, double VAT, byte nCheckout, string cDispute, string cDisputeInfo, int kEigenschaftKombi, string VariationTitle, string SKU, int SiteID)
    {
        var aWerte = new[]
        {
            new pelriTix("kBuyer", kBuyer),
            new pelriTix("AdjustmentAmount", AdjustmentAmount),
            new pelriTix("AmountPaid", AmountPaid),
            new pelriTix("BestOfferSale", BestOfferSale),
            new pelriTix("BuyerPaidStatus", BuyerPaidStatus),
            new pelriTix("ConvertedAdjustmentAmount", ConvertedAdjustmentAmount),
            new pelriTix("ConvertedAmountPaid", ConvertedAmountPaid),
            new pelriTix("ConvertedTransactionPrice", ConvertedTransactionPrice),
            new pelriTix("CreateDate", CreateDate),
            new pelriTix("FL_CommentText", FL_CommentText),
            new pelriTix("FL_CommentType", FL_CommentType),
            new pelriTix("FL_TargetUser", FL_TargetUser),
            new pelriTix("FR_CommentText", FR_CommentText),
            new pelriTix("FR_CommentType", FR_CommentType),
            new pelriTix("FR_TargetUser", FR_TargetUser),
            new pelriTix("FinalValueFee", FinalValueFee),
            new pelriTix("PaidTime", PaidTime),
            new pelriTix("QuantityPurchased", QuantityPurchased),
            new pelriTix("ShippedTime", ShippedTime),
            new pelriTix("SSS_ExpeditedService", SSS_ExpeditedService),
            new pelriTix("SSS_ShippingInsuranceCost", SSS_ShippingInsuranceCost),
            new pelriTix("SSS_ShippingService", SSS_ShippingService),
            new pelriTix("SSS_ShippingServiceAdditionalCost", SSS_ShippingServiceAdditionalCost),
            new pelriTix("SSS_ShippingServiceCost", SSS_ShippingServiceCost),
            new pelriTix("Status_BuyerSelectedShipping", Status_BuyerSelectedShipping),
            new pelriTix("Status_CheckoutStatus", Status_CheckoutStatus),
            new pelriTix("Status_CompleteStatus", Status_CompleteStatus),
            new pelriTix("Stauts_eBayPaymentStatus", Stauts_eBayPaymentStatus),
            new pelriTix("Status_LastTimeModified", Status_LastTimeModified),
            new pelriTix("Status_PaymentMethodUsed", Status_PaymentMethodUsed),
            new pelriTix("TransactionID", TransactionID),
            new pelriTix("TransactionPrice", TransactionPrice),
            new pelriTix("Status", Status),
            new pelriTix("ItemID", ItemID),
            new pelriTix("dZahlungsdatum", dZahlungsdatum),
            new pelriTix("kBestellung", kBestellung),
            new pelriTix("kAlien", kAlien),
            new pelriTix("VAT", VAT),
            new pelriTix("nCheckout", nCheckout),
            new pelriTix("cDispute", cDispute),
            new pelriTix("cDisputeInfo", cDisputeInfo),
            new pelriTix("kEigenschaftKombi", kEigenschaftKombi),
            new pelriTix("VariationTitle", VariationTitle),
            new pelriTix("SKU", SKU),
            new pelriTix("SiteID", SiteID),
        };
        Aendern("dbo.ebay_transaction", "kTransaction", kTransaction, aWerte);
    }

    public void BestellPosLoeschen(int kBestellpos, int kBestellStueckliste)
    {
        DB.executeNonQuery("DELETE FROM dbo.tbestellpos WHERE kBestellPos = @kBestellPos OR (@kBestellStueckliste > 0 AND kBestellStueckliste = @kBestellStueckliste)",
            new pelriTix("kBestellPos", kBestellpos), new pelriTix("kBestellStueckliste", kBestellStueckliste));
    }

    public void BestellposVonBestellungLoeschen(int kBestellung)
    {
        DB.executeNonQuery("DELETE FROM dbo.tbestellpos WHERE tBestellung_kBestellung = @kBestellung", new pelriTix("kBestellung", kBestellung));
    }

    public void BestellungLoeschen(int kBestellung)
    {
        BestellposVonBestellungLoeschen(kBestellung);
        DB.executeNonQuery("DELETE FROM dbo.tBestellung WHERE kBestellung = @kBestellung", new pelriTix("kBestellung", kBestellung));
    }

    public void BestellungStorno(int kBestellung, int nStorno)
    {
        DB.executeNonQuery("UPDATE dbo.tBestellung SET nStorno = @nStorno WHERE kBestellung = @kBestellung",
            new pelriTix("nStorno", nStorno), new pelriTix("kBestellung", kBestellung));
    }

    public void BestellungKomplettausgeliefert(int kBestellung, int nKomplettausgeliefert)
    {
        DB.executeNonQuery("UPDATE dbo.tBestellung SET nKomplettAusgeliefert = @nKomplettAusgeliefert WHERE kBestellung = @kBestellung",
            new pelriTix("nKomplettAusgeliefert", nKomplettausgeliefert), new pelriTix("kBestellung", kBestellung));
    }

    public void SpGutschriftposLoeschen(SqlTransaction transaction, int kGutschriftpos, int kGutschriftStueckliste)
    {
        Ausfuehren(transaction, "DELETE FROM dbo.tGutschriftPos WHERE kGutschriftPos = @kGutschriftPos OR (@kGutschriftStueckliste > 0 AND kGutschriftStueckliste = @kGutschriftStueckliste)",
            new pelriTix("kGutschriftPos", kGutschriftpos), new pelriTix("kGutschriftStueckliste", kGutschriftStueckliste));
    }

    public void GutschriftposVonGutschriftLoeschen(int kGutschrift)
    {
        DB.executeNonQuery("DELETE FROM dbo.tGutschriftPos WHERE tGutschrift_kGutschrift = @kGutschrift", new pelriTix("kGutschrift", kGutschrift));
    }

    /// <summary>Deletes an order of a shop that was taken over (tInetBestellung).</summary>
    public void ShopAuftragLoeschen(int kInetbestellung, int kShop)
    {
        DB.executeNonQuery("DELETE FROM dbo.tInetBestellung WHERE kInetBestellung = @kInetBestellung AND kShop = @kShop",
            new pelriTix("kInetBestellung", kInetbestellung), new pelriTix("kShop", kShop));
    }

    /// <summary>
    /// The weights of an order: the articles' weight times their quantity, and for shipping the articles'
    /// shipping weight plus the order's extra weight.
    /// </summary>
    public void GetGewichte(int kBestellung, out double versandgewicht, out double artikelgewicht)
    {
        DataRow oZeile = DB.getSingleDataRow(
            "SELECT ISNULL(SUM(p.nAnzahl * a.fArtGewicht), 0) AS fArtikelgewicht, ISNULL(SUM(p.nAnzahl * a.fGewicht), 0) + ISNULL(MAX(b.fZusatzGewicht), 0) AS fVersandgewicht"
            + " FROM dbo.tBestellung b LEFT JOIN dbo.tbestellpos p ON p.tBestellung_kBestellung = b.kBestellung LEFT JOIN dbo.tArtikel a ON a.kArtikel = p.tArtikel_kArtikel"
            + " WHERE b.kBestellung = @kBestellung",
            new pelriTix("kBestellung", kBestellung));
        artikelgewicht = oZeile == null ? 0 : Convert.ToDouble(oZeile["fArtikelgewicht"]);
        versandgewicht = oZeile == null ? 0 : Convert.ToDouble(oZeile["fVersandgewicht"]);
    }

    /// <summary>Inserts a row whose columns are named as the values, and gives back its new key.</summary>
    private static int Einfuegen(string cTabelle, string cSchluessel, pelriTix[] aWerte)
    {
        aWerte = LeereDatenAlsNull(aWerte);
        string cSpalten = string.Join(", ", aWerte.Select(oWert => oWert.Name));
        string cParameter = string.Join(", ", aWerte.Select(oWert => oWert.ParameterName));
        return Convert.ToInt32(DB.getScalar($"INSERT INTO {cTabelle} ({cSpalten}) OUTPUT INSERTED.{cSchluessel} VALUES ({cParameter})", aWerte));
    }

    /// <summary>Sets the columns named as the values in the row with the given key.</summary>
    private static void Aendern(string cTabelle, string cSchluessel, int kSchluessel, pelriTix[] aWerte)
    {
        Aendern(null, cTabelle, cSchluessel, kSchluessel, aWerte);
    }

    private static void Aendern(SqlTransaction transaction, string cTabelle, string cSchluessel, int kSchluessel, pelriTix[] aWerte)
    {
        aWerte = LeereDatenAlsNull(aWerte);
        string cSetzen = string.Join(", ", aWerte.Select(oWert => oWert.Name + " = " + oWert.ParameterName));
        Ausfuehren(transaction, $"UPDATE {cTabelle} SET {cSetzen} WHERE {cSchluessel} = @kSchluessel",
            aWerte.Concat(new[] { new pelriTix("kSchluessel", kSchluessel) }).ToArray());
    }

    /// <summary>The empty date of the host (036 turns an empty text into <see cref="DateTime.MinValue"/>) is written as NULL: SQL Server's datetime does not hold it.</summary>
    private static pelriTix[] LeereDatenAlsNull(pelriTix[] aWerte)
    {
        return aWerte.Select(oWert => oWert.Wert is DateTime dWert && dWert == DateTime.MinValue ? new pelriTix(oWert.Name, DBNull.Value) : oWert).ToArray();
    }

    /// <summary>Runs a command inside the caller's transaction, or on its own connection when there is none.</summary>
    private static void Ausfuehren(SqlTransaction transaction, string cSQL, params pelriTix[] aParameter)
    {
        if (transaction == null)
        {
            DB.executeNonQuery(cSQL, aParameter);
            return;
        }
        using (var oCommand = new SqlCommand(cSQL, transaction.Connection, transaction))
        {
            foreach (pelriTix oParameter in aParameter)
            {
                oCommand.Parameters.AddWithValue(oParameter.ParameterName, oParameter.Wert ?? DBNull.Value);
            }
            oCommand.ExecuteNonQuery();
        }
    }
}
