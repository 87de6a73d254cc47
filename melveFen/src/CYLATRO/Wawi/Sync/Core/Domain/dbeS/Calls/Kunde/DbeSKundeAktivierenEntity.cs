namespace CYLATRO.Wawi.Sync.Core.Domain.dbeS.Calls.Kunde;

/// <summary>
/// A new customer of a shop that the shop is to activate in the customer group.
/// </summary>
public class DbeSKundeAktivierenEntity
{
    public int InetKundeId { get; set; }

    public int KundenGruppeId { get; set; }
}
