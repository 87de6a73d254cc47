/*
 * Locks the details of one sales entry, with the key in the context: key 42 gives "Umsatzdetails
 * 42".
 */
namespace melveFen.Classes.UniqueSessionManager;

public sealed class UniqueUmsatzuebersichtDetailsSessionManager : UniqueSessionManager
{
    private readonly int _zahlungsabgleichUmsatzKey;

    public UniqueUmsatzuebersichtDetailsSessionManager(int key)
    {
        _zahlungsabgleichUmsatzKey = key;
    }

    protected override string Context => $"Umsatzdetails {_zahlungsabgleichUmsatzKey}";
}
