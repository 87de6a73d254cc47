using System.Collections.Generic;
using System.Linq;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging;
using melveFen.Forms.Zahlungsabgleich.Resources;
using melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services;
using CYLATRO.Framework.Core.Tools.Logging;
using prireTec;
using prireTec.BusinessLayer.Zahlungsabgleich;
using prireTec.classes.solsaTec.Zahlungsabgleich;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung;

/// <summary>
/// Runs the matching engines one after the other on the open part of the transactions: first the payments already booked
/// on invoices, orders and incoming invoices that no transaction is assigned to (a shop's or provider's import), so that a
/// transaction is linked to its payment rather than booked a second time; then the open invoices, the open orders and
/// (for outgoing transactions) the open incoming invoices. Each engine sees only what the ones before left open. Then the fees among the transactions go to the costs of the orders their payments were assigned to.
/// </summary>
internal sealed class UmsatzzuordnungService : IUmsatzzuordnungService
{
    private readonly IZahlungsabgleichLogger _logger;
    private readonly IPostenScoringService _zuweisungStrategy;
    private readonly IKontoRepository _kontoRepository;

    public UmsatzzuordnungService(IZahlungsabgleichLogger logger, IPostenScoringService zuweisungStrategy)
        : this(logger, zuweisungStrategy, new KontoRepository())
    {
    }

    /// <summary>
    /// With the accounts the payments are booked for (their payment method) read from <paramref name="kontoRepository"/>.
    /// </summary>
    internal UmsatzzuordnungService(IZahlungsabgleichLogger logger, IPostenScoringService zuweisungStrategy, IKontoRepository kontoRepository)
    {
        _logger = logger;
        _zuweisungStrategy = zuweisungStrategy;
        _kontoRepository = kontoRepository;
    }

    public void Run(IList<IZahlungsabgleichUmsatz> umsätze)
    {
        _logger.Information(ZahlungResources.UmsatzzuordnungService_Run_Automatische_Zuordnung_wird_durchgeführt);

        var offeneUmsätze = GetOffeneUmsätze(umsätze);
        var zahlungFactory = new ZahlungFactory(_kontoRepository);
        var engines = new IZuordnungService[]
        {
            new RechnungZahlungUmsatzzuordnungService(_logger, zahlungFactory, _zuweisungStrategy),
            new ZahlungUmsatzzuordnungService(_logger, zahlungFactory, _zuweisungStrategy),
            new EingangsrechnungZahlungUmsatzzuordnungService(_logger, zahlungFactory, _zuweisungStrategy),
            new RechnungUmsatzzuordnungServiceZuweisung(_logger, zahlungFactory, _zuweisungStrategy),
            new OrdersUmsatzzuordnungServiceZuweisung(_logger, zahlungFactory, _zuweisungStrategy),
            new EingangsrechnungUmsatzzuordnungService(_logger, zahlungFactory, _zuweisungStrategy)
        };

        foreach (var engine in engines)
        {
            if (!offeneUmsätze.Any())
            {
                break;
            }

            engine.Run(offeneUmsätze);
        }

        using (var connection = DB.DatabaseConnection())
        {
            new GebuehrAuftragskostenzuordnungService(connection).Run(umsätze);
        }
    }

    /// <summary>
    /// The transactions with their open amount: those the fetch run read as open are taken as they are; the others are
    /// read again from <c>Zahlungsabgleich.vOffenerUmsatz</c>, and one with nothing left open is left out.
    /// </summary>
    private List<IOffenerUmsatz> GetOffeneUmsätze(IList<IZahlungsabgleichUmsatz> umsätze)
    {
        var offeneUmsätze = umsätze.OfType<IOffenerUmsatz>().ToList();
        foreach (var kontoUmsätze in umsätze.Where(umsatz => umsatz is not IOffenerUmsatz).GroupBy(umsatz => umsatz.KontoId))
        {
            var ids = new HashSet<int>(kontoUmsätze.Select(umsatz => umsatz.Id));
            var konto = _kontoRepository.GetKonto(kontoUmsätze.Key) as IZahlungsabgleichZahlungseingangKonto;
            offeneUmsätze.AddRange(cylatroVoffenerumsatzList.FindByGreaterThanOrEqualBuchungsdatum(kontoUmsätze.Min(umsatz => umsatz.Buchungsdatum), kontoUmsätze.Key)
                .Where(umsatz => ids.Contains(umsatz.kZahlungsabgleichUmsatz))
                .Select(umsatz => new OffenerUmsatz(umsatz, _zuweisungStrategy, konto)));
        }

        return offeneUmsätze;
    }
}
