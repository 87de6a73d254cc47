/*
 * Exposes an article-details aggregate's buffer and global minimum stock as bindable properties.
 * It copies both values once at construction and writes each setter's value back to the aggregate,
 * which is also asked for the current article type.
 */
using CYLATRO.Mvvm.ViewModels;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelTyp;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Allgemein.SubControls.Lager;

public sealed class ArtikelDatailsLagerBestandViewModel : ViewModelBase
{
    private int _puffer;

    private decimal _globalerMindestBestand;

    /// <summary>
    /// Takes a one-time snapshot, so later changes made directly on the aggregate do not show up in
    /// the getters.
    /// </summary>
    public ArtikelDatailsLagerBestandViewModel(IArtikeldetailsAggregate artikeldetailsAggregate)
    {
        ArtikeldetailsAggregate = artikeldetailsAggregate;

        _puffer = artikeldetailsAggregate.Puffer;

        _globalerMindestBestand = artikeldetailsAggregate.GlobalerMindestBestand;
    }

    internal IArtikeldetailsAggregate ArtikeldetailsAggregate { get; }

    public int Puffer
    {
        get => _puffer;
        set
        {
            // The second check writes even when the cached field is unchanged: with cached 5 and
            // aggregate 7, setting 5 still stores 5 in the aggregate.
            if (SetField(ref _puffer, value) || ArtikeldetailsAggregate.Puffer != value)
            {
                ArtikeldetailsAggregate.Puffer = value;
            }
        }
    }

    public decimal GlobalerMindestBestand
    {
        get => _globalerMindestBestand;
        set
        {
            // Same write-back rule as Puffer, applied to the decimal minimum stock.
            if (SetField(ref _globalerMindestBestand, value) || ArtikeldetailsAggregate.GlobalerMindestBestand != value)
            {
                ArtikeldetailsAggregate.GlobalerMindestBestand = value;
            }
        }
    }

    public IArtikelDetailsTyp GetCurrentArtikelDetailsTypInfo()
    {
        return ArtikeldetailsAggregate.GetCurrentArtikelDetailsTyp();
    }
}
