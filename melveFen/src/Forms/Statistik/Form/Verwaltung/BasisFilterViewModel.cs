using System.Collections.ObjectModel;
using System.ComponentModel;
using melveFen.Forms.Statistik.GlobaleStatistik.Filter.KeyModels;
using melveFen.Forms.Statistik.Form.Models;

namespace melveFen.Forms.Statistik.Form.Verwaltung;

/// <summary>
/// A filter of the statistics as its control shows it: its name, whether it is off, keeps only the values of its list
/// or leaves them out, and the values of its list.
/// </summary>
public abstract class BasisFilterViewModel : ObservableCollection<FilterWertListViewItem>
{
    private bool _einschliessen;
    private bool _ausschliessen;
    private bool _besitztRechte = true;
    private string _listViewEmptyMessage = string.Empty;

    protected BasisFilterViewModel(IAuswahlFilter filter)
    {
        Filter = filter;
    }

    /// <summary>The filter of the catalogue (<see cref="Schablonen.FilterSchablone"/>) that this one shows.</summary>
    public IAuswahlFilter Filter { get; }

    public string Name => Filter.Name;

    /// <summary>The filter is off: the evaluation is not restricted.</summary>
    public bool Ignorieren
    {
        get => !_einschliessen && !_ausschliessen;
        set
        {
            if (value)
            {
                SetzeModus(false, false);
            }
        }
    }

    /// <summary>Only the values of the list are evaluated.</summary>
    public bool Einschliessen
    {
        get => _einschliessen;
        set
        {
            if (value)
            {
                SetzeModus(true, false);
            }
        }
    }

    /// <summary>The values of the list are left out of the evaluation.</summary>
    public bool Ausschliessen
    {
        get => _ausschliessen;
        set
        {
            if (value)
            {
                SetzeModus(false, true);
            }
        }
    }

    /// <summary>Whether the user may change the filter.</summary>
    public bool BesitztRechte
    {
        get => _besitztRechte;
        set
        {
            _besitztRechte = value;
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(BesitztRechte)));
        }
    }

    /// <summary>What the list shows while it holds no value.</summary>
    public string ListViewEmptyMessage
    {
        get => _listViewEmptyMessage;
        set
        {
            _listViewEmptyMessage = value;
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(ListViewEmptyMessage)));
        }
    }

    private void SetzeModus(bool einschliessen, bool ausschliessen)
    {
        if (_einschliessen == einschliessen && _ausschliessen == ausschliessen)
        {
            return;
        }

        _einschliessen = einschliessen;
        _ausschliessen = ausschliessen;
        OnPropertyChanged(new PropertyChangedEventArgs(nameof(Ignorieren)));
        OnPropertyChanged(new PropertyChangedEventArgs(nameof(Einschliessen)));
        OnPropertyChanged(new PropertyChangedEventArgs(nameof(Ausschliessen)));
    }
}
