using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using talteNor.Actions;
using prireTec;
using prireTec.BusinessLayer.Versandverwaltung;
using prireTec.classes.solsaTec;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.CustomerQueries.Contracts;
using melveFen.WawiKern;

namespace melveFen.Models.MVCModels.Umlagerung;

/// <summary>
/// The part the overview's four models share: the filters that the list view binds (source and target warehouse, the
/// article and transfer search, month and period), the selected parent row, the query tab, and the SQL frames with
/// their values as parameters, which the mode's <see cref="UmlagerungUebersichtAbfrage" /> writes (a class without
/// WPF types, so the queries load where WPF does not). In no file of the first commit; written from the interface, the
/// controller, the list view's Designer bindings and the list view's columns.
/// </summary>
internal abstract class UmlagerungUebersichtModelBase : IUmlagerungUebersichtModel
{
    private readonly UmlagerungUebersichtAbfrage _abfrage;
    private List<cylatroWarenlager> _selectableWarenlager;
    private IQueryTabContainerController _queryTabContainerController;
    // Kept as object: a field of a WPF type would have the model fail to load where WPF is missing (mono).
    private object _customSqlControl;

    protected UmlagerungUebersichtModelBase(UmlagerungUebersichtMode umlagerungUebersichtMode)
    {
        _abfrage = new UmlagerungUebersichtAbfrage(umlagerungUebersichtMode);
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public cylatroAction<string> ActionRequestShowNotification { get; } = cylatroActionFactory.ForAnyArguments<string>();

    public SimpleAction ActionCurrentSelectedParentItemChanged { get; } = new SimpleAction();

    public SimpleAction ActionFilterSettingsChanged { get; } = new SimpleAction();

    public UmlagerungUebersichtMode UmlagerungUebersichtMode => _abfrage.Mode;

    public cylatroObject CurrentSelectedParentItem
    {
        get => _abfrage.Auswahl;
        set
        {
            _abfrage.Auswahl = value;
            OnPropertyChanged();
            ActionCurrentSelectedParentItemChanged.Fire();
        }
    }

    public DateTime CurrentFilterMonth
    {
        get => _abfrage.Monat;
        set => SetFilter(_abfrage.Monat, value, neu => _abfrage.Monat = neu);
    }

    public VersandZeitraum Zeitraum
    {
        get => _abfrage.Zeitraum;
        set => SetFilter(_abfrage.Zeitraum, value ?? VersandZeitraum.Default, neu => _abfrage.Zeitraum = neu);
    }

    public string CurrentFilterArtikelSearchString
    {
        get => _abfrage.ArtikelSuche;
        set => SetFilter(_abfrage.ArtikelSuche, value ?? string.Empty, neu => _abfrage.ArtikelSuche = neu);
    }

    public string CurrentFilterUmlagerungSearchString
    {
        get => _abfrage.UmlagerungSuche;
        set => SetFilter(_abfrage.UmlagerungSuche, value ?? string.Empty, neu => _abfrage.UmlagerungSuche = neu);
    }

    /// <summary>The source warehouse of the filter; 0 (the list's first entry) does not restrict.</summary>
    public int SelectedFilterQuellLagerId
    {
        get => _abfrage.QuellLagerId;
        set => SetFilter(_abfrage.QuellLagerId, value, neu => _abfrage.QuellLagerId = neu);
    }

    /// <summary>The target warehouse of the filter; 0 (the list's first entry) does not restrict.</summary>
    public int SelectedFilterZielLagerId
    {
        get => _abfrage.ZielLagerId;
        set => SetFilter(_abfrage.ZielLagerId, value, neu => _abfrage.ZielLagerId = neu);
    }

    /// <summary>
    /// The warehouses of both filter lists: first an empty entry (key 0, which the list's "delete filters" selects), then
    /// every warehouse.
    /// </summary>
    public List<cylatroWarenlager> SelectableWarenlager
    {
        get
        {
            if (_selectableWarenlager == null)
            {
                var alle = new cylatroWarenlager { cName = string.Empty };
                _selectableWarenlager = new[] { alle }.Concat(cylatroWarenlagerList.FindAll().OrderBy(lager => lager.cName)).ToList();
            }

            return _selectableWarenlager;
        }
    }

    /// <summary>
    /// The query tab of the selected rows: the user-defined queries of <see cref="QueryKontext" />, built as the other
    /// lists build theirs; null where the mode's rows have no query context.
    /// </summary>
    public ContentControl CustomSqlControl
    {
        get
        {
            if (_customSqlControl == null && QueryKontext != null)
            {
                _queryTabContainerController = new InstanceResolver().GetInstance<IQueryTabContainerController>();
                _queryTabContainerController.SetKontext(QueryKontext.Value);
                _queryTabContainerController.Initialize();
                var contentControl = ContentControlFactory.CreateContentControlWithDevExpressTheme();
                contentControl.Content = _queryTabContainerController.ContentViewModel;
                contentControl.DataContext = _queryTabContainerController.ContentViewModel;
                _customSqlControl = contentControl;
            }

            return (ContentControl)_customSqlControl;
        }
    }

    /// <summary>The context of the query tab; null: the mode's rows have none.</summary>
    protected virtual CustomerQueryContext? QueryKontext => null;

    /// <summary>The column of a parent row whose key the query tab shows its queries for.</summary>
    protected virtual string QueryKeySpalte => null;

    public void RefreshCustomSql(cylatroObject selectedItem)
    {
        if (_queryTabContainerController == null)
        {
            return;
        }

        int key = selectedItem?.GetInt32OrDefault(QueryKeySpalte, 0) ?? 0;
        if (key > 0)
        {
            _queryTabContainerController.RefreshGridAsync(key);
        }
        else
        {
            _queryTabContainerController.ClearGrid();
        }
    }

    public string GetCurrentParentUmlagerungenSqlFrame() => _abfrage.GetListeSqlFrame(new List<pelriTix>());

    public string GetCurrentChildUmlagerungPositionenSqlFrame() => _abfrage.GetPositionenSqlFrame(new List<pelriTix>());

    public pelriTix[] GetCurrentParentParameter()
    {
        var parameter = new List<pelriTix>();
        _abfrage.GetListeSqlFrame(parameter);
        return parameter.ToArray();
    }

    public pelriTix[] GetCurrentChildParameter()
    {
        var parameter = new List<pelriTix>();
        _abfrage.GetPositionenSqlFrame(parameter);
        return parameter.ToArray();
    }

    /// <summary>
    /// Closes the transfer as its editor does: the first commit's procedure [Streckenlager].[spUmlagerungAbschließen] with
    /// the logged-in user and an empty comment (the outgoing and the incoming overview close alike).
    /// </summary>
    public void AbschließenUmlagerung(int kUmlagerung)
    {
        DB.executeCommandSQL(@"EXEC [Streckenlager].[spUmlagerungAbschließen] @kUmlagerung = @kUmlagerung, @kBenutzer = @kBenutzer , @cKommentar = '' ",
            new pelriTix("@kUmlagerung", kUmlagerung), new pelriTix("@kBenutzer", BenutzerManager.Current.kAngemeldeterBenutzer));
    }

    /// <summary>A key of the selected parent row, or 0 without a selection or without the column.</summary>
    protected int GetSelectedParentKey(string spalte) => _abfrage.GetSelectedKey(spalte);

    protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>A filter that changes tells the list view to load again.</summary>
    private void SetFilter<T>(T alt, T neu, Action<T> setzen, [CallerMemberName] string propertyName = null)
    {
        if (EqualityComparer<T>.Default.Equals(alt, neu))
        {
            return;
        }

        setzen(neu);
        OnPropertyChanged(propertyName);
        ActionFilterSettingsChanged.Fire();
    }
}
