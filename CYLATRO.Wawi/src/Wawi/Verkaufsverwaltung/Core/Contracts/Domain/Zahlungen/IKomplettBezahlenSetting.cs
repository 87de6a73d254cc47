using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen
{
    /// <summary>
    /// An invoice to pay in full (<see cref="ApplicationServices.IZahlungenActionService.KomplettBezahlen" />) and the
    /// transaction id that its payment carries.
    /// </summary>
    public interface IKomplettBezahlenSetting
    {
        RechnungKey RechnungKey { get; }

        string TransaktionsId { get; }
    }
}
