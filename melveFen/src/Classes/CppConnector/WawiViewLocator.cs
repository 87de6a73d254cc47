/*
 * Acts as the view locator for a host main window. Each management area property builds its
 * controller on first access and records it in _verwaltungen so Dispose can release it. FocusView
 * and GetWindowHandle map a WawiViews value onto an area refresh or an area handle. Three views
 * are reached instead through the core connector's shell, which is deactivated before each switch
 * or lookup, shown on navigation, and re-owned to the current main window. MainWindow starts as a
 * wrapper around the host handle; PromoteToMainWindow can replace it and ReleaseCurrentMainWindow
 * restores it. The last requested view is remembered for GetLastFocusedView.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using melveFen.Classes.UniqueSessionManager;
using melveFen.ControllerClasses;
using melveFen.ControllerClasses.Ebay;
using melveFen.Forms;
using melveFen.Forms.Beschaffungsverwaltung;
using melveFen.Forms.Retouren.RetourenVerwaltung;
using melveFen.Forms.Statistik;
using melveFen.Forms.Umlagerung.Controller;
using melveFen.Forms.Verkaufsverwaltung;
using melveFen.Forms.Versandverwaltung;
using melveFen.Forms.Zahlungsabgleich.Zahlungsverwaltung;
using melveFen.WawiKern;
using valbeRex.Forms;
using cyteVo;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Navigation;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.ArtikelVerwaltung.Contracts.ArtikelUebersicht;
using CYLATRO.Wawi.Contracts.Shell;
using CYLATRO.Wawi.Contracts.Windows.WidgetWindow;
using CYLATRO.Wawi.Produktion.Contracts.Services;

namespace melveFen.Classes.CppConnector;

[Obsolete("Sollte nur von der alten C++ Wawi verwendet werden. In der C# Wawi haben wir eigene Mechanismen zur View Behandlung.")]
internal class WawiViewLocator : IDisposable
{
    /// <summary>
    /// Setting WawiMainWindowHandle also wraps the handle as both _wawiMainWindow and MainWindow.
    /// The derived shell-less locator passes zero through this constructor, bypassing the positive
    /// check of the int overload.
    /// </summary>
    protected WawiViewLocator(IntPtr wawiMainWindowHandle)
    {
        WawiMainWindowHandle = wawiMainWindowHandle.ToInt32();
    }

    internal WawiViewLocator(int wawiMainWindowHandle)
        : this(new IntPtr(wawiMainWindowHandle))
    {
        // This check runs only after the chained constructor has already stored and wrapped the
        // handle.
        CodeGuard.ArgumentPositive(wawiMainWindowHandle);
    }

    /// <summary>
    /// WawiActivationChanged compares against this value. Only this state deactivates the shell;
    /// every other state is ignored.
    /// </summary>
    private const int WM_INACTIVE = 0;

    private int _wawiMainWindowHandle;
    private Dashboard? _dashBoard;
    private melveFen.Forms.Einkaufsverwaltung.Einkaufsverwaltung? _einkauf;
    private LagerverwaltungController? _lagerverwaltung;
    private IWin32Window? _mainWindow;
    private MarktplatzVerwaltungController? _marktplatzVerwaltungController;
    private Retourenverwaltung? _retourenverwaltung;
    private StatistikController? _statistik;
    private VerkaufsverwaltungController? _verkaufsverwaltung;
    private Versandverwaltung? _versandverwaltung;
    private IWin32Window? _wawiMainWindow;
    private ZahlungsverwaltungController? _zahlungsabgleich;
    /// <summary>
    /// Each area is appended once, on its first access. Dispose walks this list, so an area that
    /// was never accessed is never created or disposed.
    /// </summary>
    private readonly List<IVerwaltung> _verwaltungen = [];

    internal int WawiMainWindowHandle
    {
        get { return _wawiMainWindowHandle; }
        // Storing the handle also rebuilds the host window wrapper and points MainWindow at it,
        // which discards any promoted window.
        private set
        {
            _wawiMainWindowHandle = value;

#pragma warning disable CA1416
            _wawiMainWindow = CreateWawiMainWindow(value);
            _mainWindow = _wawiMainWindow;
#pragma warning restore CA1416
        }
    }

    internal IWin32Window MainWindow
    {
        // GetHandleOfLastWindow is consulted only while no window is stored. The constructor and
        // ReleaseCurrentMainWindow both store a wrapper.
        get { return _mainWindow ?? GetHandleOfLastWindow()!; }
        private set { _mainWindow = value; }
    }

    internal ZahlungsverwaltungController Zahlungsabgleich
    {
        get
        {
            // On first access the controller is built and registered for Dispose; later accesses
            // return the same instance. The other area properties below follow this same pattern.
            if (_zahlungsabgleich == null)
            {
                _zahlungsabgleich = new ZahlungsverwaltungController();
                _verwaltungen.Add(_zahlungsabgleich);
            }

            return _zahlungsabgleich;
        }
    }

    internal Versandverwaltung Versandverwaltung
    {
        get
        {
            if (_versandverwaltung == null)
            {
                _versandverwaltung = new Versandverwaltung();
                _verwaltungen.Add(_versandverwaltung);
            }

            return _versandverwaltung;
        }
    }

    internal VerkaufsverwaltungController Verkaufsverwaltung
    {
        get
        {
            if (_verkaufsverwaltung == null)
            {
                _verkaufsverwaltung = new VerkaufsverwaltungController();
                _verwaltungen.Add(_verkaufsverwaltung);
            }

            return _verkaufsverwaltung;
        }
    }

    private Dashboard Dashboard
    {
        // The dashboard is created on first access with Applikation.Wawi. Unlike the other areas,
        // it is not added to _verwaltungen and so is not disposed.
        get { return _dashBoard ?? (_dashBoard = Dashboard.CreateDashboard(Applikation.Wawi)); }
    }

    // Of the purchasing area's two copies Einkaufsverwaltung is built; Beschaffungsverwaltung is the repeat.
    private melveFen.Forms.Einkaufsverwaltung.Einkaufsverwaltung Beschaffung
    {
        get
        {
            if (_einkauf == null)
            {
                _einkauf = new melveFen.Forms.Einkaufsverwaltung.Einkaufsverwaltung();
                _verwaltungen.Add(_einkauf);
            }

            return _einkauf;
        }
    }

    internal Retourenverwaltung Retourenverwaltung
    {
        get
        {
            if (_retourenverwaltung == null)
            {
                _retourenverwaltung = new Retourenverwaltung();
                _verwaltungen.Add(_retourenverwaltung);
            }

            return _retourenverwaltung;
        }
    }

    internal StatistikController Statistik
    {
        get
        {
            if (_statistik == null)
            {
                _statistik = new StatistikController();
                _verwaltungen.Add(_statistik);
            }

            return _statistik;
        }
    }

    internal LagerverwaltungController Lagerverwaltung
    {
        get
        {
            if (_lagerverwaltung == null)
            {
                _lagerverwaltung = new LagerverwaltungController();
                _verwaltungen.Add(_lagerverwaltung);
            }

            return _lagerverwaltung;
        }
    }

    internal MarktplatzVerwaltungController MarktplatzVerwaltungController
    {
        get
        {
            if (_marktplatzVerwaltungController == null)
            {
                _marktplatzVerwaltungController = new MarktplatzVerwaltungController();
                _verwaltungen.Add(_marktplatzVerwaltungController);
            }

            return _marktplatzVerwaltungController;
        }
    }

    /// <summary>
    /// Prefers the WPF application's main window when it implements IWin32Window. Otherwise every
    /// open WinForms form is visited and the last one wins: with forms A and B open in that order,
    /// B's handle is wrapped. Returns null when neither source yields a window.
    /// </summary>
    private static IWin32Window? GetHandleOfLastWindow()
    {
        var handle = IntPtr.Zero;

        if (System.Windows.Application.Current is not null)
        {
            if (System.Windows.Application.Current.MainWindow is IWin32Window iwin32Test)
            {
                return iwin32Test;
            }
        }

        foreach (Form foo in Application.OpenForms)
        {
            // Invoke reads each handle on that form's own UI thread and blocks until the delegate
            // has run.
            foo.Invoke((MethodInvoker) delegate { handle = foo.Handle; });
        }

        return handle != IntPtr.Zero
            ? new CppWindow(handle)
            : null;
    }

    /// <summary>
    /// Returns false and leaves handle unchanged when the core connector is unavailable or holds no shell.
    /// </summary>
    internal bool NavigateToNewDestination(ref nint handle, Uri navigationUri)
    {
        // Fetching the controller also re-owns an initialized shell to the current MainWindow
        // before it is shown.
        if (GetWawiCoreShellController() is { } wawiShellController)
        {
            wawiShellController.Show();
            // The caller receives the shell's window handle, which is the same for every
            // shell-based view.
            handle = wawiShellController.WindowHandle;

            // The focus task is neither awaited nor stored. Returning true therefore means
            // navigation was started, not that it has finished.
            wawiShellController.ViewModelBrowserController.FocusAsync(navigationUri, NavigationParameters.Empty)
                .ConfigureAwait(true);

            return true;
        }

        return false;
    }

    /// <summary>
    /// Any state other than WM_INACTIVE leaves the shell as it is. With state 0, the shell is
    /// deactivated if the connector provides one.
    /// </summary>
    internal void WawiActivationChanged(int waActivationState)
    {
        if (waActivationState == WM_INACTIVE)
        {
            var wawiShellController = GetWawiCoreShellController();
            wawiShellController?.Deactivate();
        }
    }

    /// <summary>
    /// This overload is for callers that do not need a window handle; the handle written by
    /// shell-based views is dropped.
    /// </summary>
    internal void FocusView(WawiViews wawiView)
    {
        var hwnd = new IntPtr(0);
        FocusView(wawiView, ref hwnd);
    }

    internal void RefreshAmazonMarktplatz()
    {
        _marktplatzVerwaltungController?.RefreshAmazon();
    }

    /// <summary>
    /// Runs the EbayLeecherController and reports inserted categories to the core connector. The
    /// eBay marketplace is refreshed only when the dialog ended with OK and the marketplace area
    /// already exists; this method never creates that area.
    /// </summary>
    internal void EbayLeecher()
    {
        var ebayLeecher = new EbayLeecherController();
        ebayLeecher.Run();
        if (ebayLeecher.KategorienInserted)
        {
            WawiCoreConnector.KategorienChanged();
        }

        if (ebayLeecher.DialogErgebnis == DialogResult.OK)
        {
            if (_marktplatzVerwaltungController != null)
            {
                RefreshEbayMarktplatz();
            }
        }
    }

    internal void RefreshEbayMarktplatz()
    {
        _marktplatzVerwaltungController?.RefreshEbay();
    }

    /// <summary>
    /// The core shell is deactivated before every switch, and the shell-based cases show it again
    /// through NavigateToNewDestination. hwnd is written only by those three cases, and only when a
    /// shell is available.
    /// </summary>
    internal void FocusView(WawiViews wawiView, ref nint hwnd)
    {
        DeactivateNewShell();

        switch (wawiView)
        {
            case WawiViews.Versand:
                Versandverwaltung.RefreshView();
                break;

            case WawiViews.Verkauf:
                Verkaufsverwaltung.RefreshView();
                break;

            case WawiViews.Marktplaetze:
                MarktplatzVerwaltungController.RefreshView();
                break;

            case WawiViews.ZahlungsAbgleich:
                Zahlungsabgleich.RefreshView();
                break;

            case WawiViews.Retouren:
                Retourenverwaltung.RefreshView();
                break;

            case WawiViews.Statistik:
                Statistik.RefreshView();
                break;

            case WawiViews.Beschaffung:
                Beschaffung.RefreshView();
                break;

            case WawiViews.Lager:
                Lagerverwaltung.RefreshView();
                break;

            case WawiViews.ArtikelVerwaltung:
                ArtikelVerwaltungV2(ref hwnd);
                break;

            case WawiViews.KundenVerwaltung:
                Kundenverwaltung(ref hwnd);
                break;

            case WawiViews.Dashboard:
                // The dashboard resumes instead of refreshing, and it is created here on its first
                // use.
                Dashboard.Resume();
                break;

            case WawiViews.EbayLeecher:
                EbayLeecher();
                break;

            case WawiViews.Production:
                Production(ref hwnd);
                break;

            default:
                // An unknown value throws before SetLastFocusedView runs, so the remembered view
                // keeps its previous value.
                throw new ArgumentOutOfRangeException(nameof(wawiView), wawiView, null);
        }

        // The view is recorded even when a shell-based navigation found no shell and returned
        // false.
        SetLastFocusedView(wawiView);
    }

    /// <summary>
    /// Holds the enum's zero value until a view is first focused or its handle is requested.
    /// </summary>
    private WawiViews _lastFocusedView;

    internal void SetLastFocusedView(WawiViews wawiView)
    {
        _lastFocusedView = wawiView;
    }

    /// <summary>
    /// Like FocusView, this deactivates the shell and records the view, so asking for a handle also
    /// changes what GetLastFocusedView returns.
    /// </summary>
    internal IntPtr GetWindowHandle(WawiViews wawiView)
    {
        DeactivateNewShell();

        // A lookup may create the area. The three shell-based views return the same shell window
        // handle, or none without the shell.
        var hwnd = wawiView switch
        {
            WawiViews.Versand => Versandverwaltung.Handle,
            WawiViews.Verkauf => Verkaufsverwaltung.Handle,
            WawiViews.Marktplaetze => MarktplatzVerwaltungController.Handle,
            WawiViews.ZahlungsAbgleich => Zahlungsabgleich.Handle,
            WawiViews.Retouren => Retourenverwaltung.Handle,
            WawiViews.Statistik => Statistik.Handle,
            WawiViews.Lager => Lagerverwaltung.Handle,
            WawiViews.Beschaffung => Beschaffung.Handle,
            WawiViews.Dashboard => Dashboard.Handle,
            WawiViews.ArtikelVerwaltung => GetWawiCoreShellController()?.WindowHandle ?? IntPtr.Zero,
            WawiViews.KundenVerwaltung => GetWawiCoreShellController()?.WindowHandle ?? IntPtr.Zero,
            WawiViews.Production => GetWawiCoreShellController()?.WindowHandle ?? IntPtr.Zero,
            _ => throw new ArgumentOutOfRangeException(nameof(wawiView), wawiView, null),
        };

        SetLastFocusedView(wawiView);

        return hwnd;
    }

    /// <summary>
    /// The window stays MainWindow until it is released. The shell is re-owned to it the next time
    /// GetWawiCoreShellController runs.
    /// </summary>
    internal void PromoteToMainWindow(IWin32Window windowToPromote)
    {
        MainWindow = windowToPromote;
    }

    /// <summary>
    /// The argument is not read. Any release resets MainWindow to the host window wrapper,
    /// whichever window was promoted.
    /// </summary>
    internal void ReleaseWindow(IWin32Window windowToRelease)
    {
        ReleaseCurrentMainWindow();
    }

    internal void ReleaseCurrentMainWindow()
    {
        MainWindow = _wawiMainWindow!;
    }

    internal WawiViews GetLastFocusedView()
    {
        return _lastFocusedView;
    }

    /// <summary>
    /// Wraps the raw handle in CppWindow so it can serve as an IWin32Window owner.
    /// </summary>
    private IWin32Window CreateWawiMainWindow(int wawiMainWindowHandle)
    {
        return new CppWindow(new IntPtr(wawiMainWindowHandle));
    }

    private void ArtikelVerwaltungV2(ref nint handle)
    {
        // A new ServicePool is created on each call to resolve the navigation target. The
        // navigation result is not checked.
        var artikelUebersichtNavigationService = new ServicePool().GetInstance<IArtikelUebersichtNavigationService>();
        NavigateToNewDestination(ref handle, artikelUebersichtNavigationService.GetArtikelUebersichtNavigationTarget());
    }

    private void Kundenverwaltung(ref nint handle)
    {
        // The navigation result is ignored. Without a shell, hwnd keeps the value passed in.
        var kundenverwaltungTarget = new Uri("http://localhost/KundenverwaltungNavigationTarget");
        NavigateToNewDestination(ref handle, kundenverwaltungTarget);
    }

    private void Production(ref nint handle)
    {
        // As with the article overview, a fresh ServicePool resolves the service, and the caller's
        // hwnd is filled only when a shell exists.
        var productionNavigationTarget = new ServicePool().GetInstance<IProductionAreaUiService>();
        NavigateToNewDestination(ref handle, productionNavigationTarget.GetAreaNavigationUri());
    }

    /// <summary>
    /// Does nothing without the core connector. Fetching the controller re-owns it to MainWindow
    /// before deactivation.
    /// </summary>
    internal void DeactivateNewShell()
    {
        if (WawiCoreConnector.IsAvailable)
        {
            var wawiShellController = GetWawiCoreShellController();

            wawiShellController?.Deactivate();
        }
    }

    /// <summary>
    /// Returns null when the connector is unavailable or holds no shell. Otherwise an initialized
    /// shell is first aligned with MainWindow, so callers receive it with the current owner.
    /// </summary>
    private IWawiShellController? GetWawiCoreShellController()
    {
        if (!WawiCoreConnector.IsAvailable)
        {
            return null;
        }

        var wawiShellController = WawiCoreConnector.WawiShellController;

        if (wawiShellController is not null)
        {
            ChangeWindowHandle(wawiShellController);
            return wawiShellController;
        }

        return null;
    }

    /// <summary>
    /// The owner is written only for an initialized shell, and only when it differs from
    /// MainWindow's handle, for example after PromoteToMainWindow swapped in another window.
    /// </summary>
    private void ChangeWindowHandle(IWawiShellController wawiShellController)
    {
        if (wawiShellController.IsInitialized)
        {
            if (!wawiShellController.OwnerWindowHandle.Equals(MainWindow.Handle))
            {
                wawiShellController.OwnerWindowHandle = MainWindow.Handle;
            }
        }
    }

    internal void ShowWidgetWindow()
    {
        // The widget container is resolved afresh on each call. The four customer widgets are
        // added in this order before the container is opened.
        var windowController = this.GetDependencyResolver().GetInstance<IWidgetContainerService>();
        var widgetKeys = new List<WidgetKey>
        {
            WidgetKey.CompactKundeInfoWidgetKey,
            WidgetKey.KundenHistorieWidgetKey,
            WidgetKey.LeftKundeDatalistWidget,
            WidgetKey.RightKundeDatalistWidget
        };

        windowController.AddWidgets(widgetKeys);
        windowController.Open();
    }

    /// <summary>
    /// Disposes only the areas that were created through their properties. The dashboard and the
    /// window wrappers are not disposed, and the list is not cleared afterwards.
    /// </summary>
    public void Dispose()
    {
        foreach (var verwaltung in _verwaltungen)
        {
            verwaltung.Dispose();
        }
    }
}
