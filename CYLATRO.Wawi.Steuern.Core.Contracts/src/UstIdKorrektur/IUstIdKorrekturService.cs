/*
 * Takes UstIdKorrekturDaten items, a Korrekturoptionen choice, stornoKommentar, optional from/to
 * dates and cancellation, and yields IUstIdKorrekturResult items.
 */
namespace CYLATRO.Wawi.Steuern.Core.Contracts.UstIdKorrektur;

public interface IUstIdKorrekturService
{
    IEnumerable<IUstIdKorrekturResult> VorgaengeKorrigieren(
        IReadOnlyCollection<UstIdKorrekturDaten> auftraege,
        Korrekturoptionen korrekturoptionen,
        string stornoKommentar,
        DateTime? abDatumFilter,
        DateTime? bisDatumFilter,
        CancellationToken cancellationToken);
}
