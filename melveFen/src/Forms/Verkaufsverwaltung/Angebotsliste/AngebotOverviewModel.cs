using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Input;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Mvvm.Command;
using CYLATRO.Wawi.Stammdaten.Core.Contracts.Globalization;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Verwaltung;
using melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Models;
using melveFen.Forms.Verkaufsverwaltung.Service;
using prireTec.BusinessLayer.Verkaufsverwaltung.Auftragsliste;
using prireTec.classes;
using prireTec.DbaLayer.Verkaufsverwaltung.Repository;

namespace melveFen.Forms.Verkaufsverwaltung.Angebotsliste;

/// <summary>
/// The sales window's overview of the offers, which the first commit's host <see cref="AngebotNeu"/> shows (in no file; it is
/// its own view model): the offers of Verkauf.tAuftrag (nType <see cref="Auftragstyp.Angebot"/>) read as the order list reads
/// its orders (all of them: the overview offers no criteria), and the offers' actions of the first commit's <see cref="AngebotActionService"/>.
/// The offers are read when first shown and again on <see cref="Laden"/>.
/// </summary>
public class AngebotOverviewModel : IAngebotOverviewModel, INotifyPropertyChanged
{
    private readonly AuftragRepository _repository = new AuftragRepository();
    private readonly AuftragFilter _filter = new AuftragFilter();
    private readonly AngebotActionService _actionService = VerkaufsverwaltungActionService.GetDefaultInstance().Angebot;
    private IList<AuftragViewModel> _angebote;

    public AngebotOverviewModel()
    {
        LadenCommand = new DelegateCommand(Laden);
        AuftragErstellenCommand = new DelegateCommand(AuftragErstellen);
        LoeschenCommand = new DelegateCommand(Loeschen);
    }

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>The host's data context and content: this overview.</summary>
    public object ViewModel => this;

    public IList<AuftragViewModel> Angebote => _angebote ??= Lesen();

    /// <summary>The offer chosen in the overview, on which its actions run.</summary>
    public AuftragViewModel Ausgewaehlt { get; set; }

    public ICommand LadenCommand { get; }

    public ICommand AuftragErstellenCommand { get; }

    public ICommand LoeschenCommand { get; }

    public void Laden()
    {
        _angebote = Lesen();
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Angebote)));
    }

    /// <summary>"Auftrag erstellen": the order from the chosen offer, in the order's details dialog.</summary>
    public void AuftragErstellen()
    {
        if (Ausgewaehlt != null)
            _actionService.AuftragErstellen(new VerkaufAuftragKey(Ausgewaehlt.kAuftrag));
    }

    public void Loeschen()
    {
        if (Ausgewaehlt != null && _actionService.Loeschen(new[] { Ausgewaehlt.kAuftrag }))
            Laden();
    }

    private IList<AuftragViewModel> Lesen()
    {
        bool rappenrundung = GlobalOptions.Rappenrundung;
        var countryService = ObjectExtensions.DefaultDependencyResolver.GetInstance<ICountryService>();
        return _repository.FindAll(_filter, Auftragstyp.Angebot, CancellationToken.None)
            .Select(angebot => new AuftragViewModel(angebot, rappenrundung, countryService)).ToList();
    }
}
