using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Mvvm.Command;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Verwaltung;
using melveFen.Forms.Service.DialogMessage;
using melveFen.Forms.Service.Logging;
using melveFen.Forms.Verkaufsverwaltung.Abonnementliste.Models;
using melveFen.Forms.Verkaufsverwaltung.Service;

namespace melveFen.Forms.Verkaufsverwaltung.Abonnementliste;

/// <summary>
/// The sales window's overview of the subscriptions, which the first commit's host <see cref="AbonnementNeu"/> shows (in no file;
/// it is its own view model): the subscriptions of the first commit's <see cref="AbonnementlisteDataSource"/> (its filter left
/// empty: the overview offers no criteria), and their actions of the first commit's <see cref="AbonnementActionService"/>, among them the orders of the chosen
/// subscription ("Auftrag erstellen"). The subscriptions are read when first shown and again on <see cref="Laden"/>.
/// </summary>
public class AbonnementOverviewModel : IAbonnementOverviewModel, INotifyPropertyChanged
{
    private readonly AbonnementlisteDataSource _liste = new AbonnementlisteDataSource();
    private readonly AbonnementActionService _actionService;
    private IList<AbonnementViewModel> _abonnements;

    public AbonnementOverviewModel()
    {
        var logger = new Log4NetFacade(log4net.LogManager.GetLogger(typeof(AbonnementOverviewModel)));
        var dialogMessage = new WpfMessageBoxFacade();
        _actionService = new AbonnementActionService(logger, dialogMessage, new ZusammenfassenService(logger, dialogMessage));
        _liste.Resume(false);
        LadenCommand = new DelegateCommand(Laden);
        AuftragErstellenCommand = new DelegateCommand(AuftragErstellen);
        LoeschenCommand = new DelegateCommand(Loeschen);
    }

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>The host's data context and content: this overview.</summary>
    public object ViewModel => this;

    public IList<AbonnementViewModel> Abonnements => _abonnements ??= _liste.GetData().ToList();

    /// <summary>The subscription chosen in the overview, on which its actions run.</summary>
    public AbonnementViewModel Ausgewaehlt { get; set; }

    public ICommand LadenCommand { get; }

    public ICommand AuftragErstellenCommand { get; }

    public ICommand LoeschenCommand { get; }

    public void Laden()
    {
        _abonnements = _liste.GetData().ToList();
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Abonnements)));
    }

    /// <summary>"Auftrag erstellen": the chosen subscription's order, saved without a dialog.</summary>
    public void AuftragErstellen()
    {
        if (Ausgewaehlt != null)
            _actionService.CreateAuftraege(new[] { new VerkaufAuftragKey(Ausgewaehlt.Id) });
    }

    public void Loeschen()
    {
        if (Ausgewaehlt == null)
            return;
        _actionService.Loeschen(new[] { Ausgewaehlt.Id });
        Laden();
    }
}
