using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Zahlungsverwaltung.Umsatzliste;
using melveFen.Forms.Zahlungsabgleich.Zahlungsverwaltung.Zahlungsausgangsliste;
using melveFen.Forms.Zahlungsabgleich.Zahlungsverwaltung.Zahlungsliste;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsverwaltung;

/// <summary>
/// The data of the payment matching window: its three lists (transactions, outgoing payments, payments) and the
/// connected accounts. A change of the accounts is reported as <see cref="Konten"/>.
/// </summary>
public sealed class ZahlungsverwaltungDataSource : INotifyPropertyChanged
{
    private readonly IKontoRepository _kontoRepository;
    private List<int> _kontoIds;

    public ZahlungsverwaltungDataSource() : this(KontoRepository.Instance)
    {
    }

    public ZahlungsverwaltungDataSource(IKontoRepository kontoRepository)
    {
        _kontoRepository = kontoRepository;
        UmsatzlisteDataSource = new UmsatzlisteDataSource(kontoRepository);
        ZahlungsausgangslisteDataSource = new ZahlungsausgangslisteDataSource(kontoRepository);
        ZahlungslisteDataSource = new ZahlungslisteDataSource();
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    public UmsatzlisteDataSource UmsatzlisteDataSource { get; }

    public ZahlungsausgangslisteDataSource ZahlungsausgangslisteDataSource { get; }

    public ZahlungslisteDataSource ZahlungslisteDataSource { get; }

    /// <summary>The connected accounts that fetch transactions (the window's "Abgleichen" menu).</summary>
    internal IEnumerable<IZahlungsabgleichZahlungseingangKonto> Konten => _kontoRepository.GetKonten().OfType<IZahlungsabgleichZahlungseingangKonto>();

    /// <summary>Reads the accounts anew; reports <see cref="Konten"/> when they changed.</summary>
    public void RefreshKonten()
    {
        _kontoRepository.Refresh();
        var kontoIds = Konten.Select(konto => konto.Id).ToList();
        if (_kontoIds is not null && _kontoIds.SequenceEqual(kontoIds))
        {
            return;
        }

        _kontoIds = kontoIds;
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Konten)));
    }

    /// <summary>Loads the three lists again.</summary>
    public void Refresh()
    {
        UmsatzlisteDataSource.Refresh();
        ZahlungsausgangslisteDataSource.Refresh();
        ZahlungslisteDataSource.Refresh();
    }
}
