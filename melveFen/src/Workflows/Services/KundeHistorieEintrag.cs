using CYLATRO.Database;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.Kundenverwaltung.Contracts;
using prireTec.classes.solsaTec.Kunde;

namespace melveFen.Workflows.Services;

/// <summary>
/// An entry of the customer history made by <see cref="KundeHistorieService"/>, written on <see cref="Save"/>.
/// </summary>
public class KundeHistorieEintrag : IKundeHistorieEintrag
{
    private readonly cylatroHistorie _eintrag;

    public KundeHistorieEintrag(cylatroHistorie eintrag)
    {
        _eintrag = eintrag;
    }

    public void Save()
    {
        using (var connection = DbConnectionManager.Current.GetDatabaseConnection())
        {
            connection.Create(_eintrag.Yield());
        }
    }
}
