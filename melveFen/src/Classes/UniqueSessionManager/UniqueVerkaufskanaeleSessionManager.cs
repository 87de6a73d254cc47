/*
 * Locks the fixed context "Verkaufskanaele" so that one client holds it at a time.
 */
namespace melveFen.Classes.UniqueSessionManager;

public sealed class UniqueVerkaufskanaeleSessionManager : UniqueSessionManager
{
    protected override string Context => "Verkaufskanaele";

    public UniqueVerkaufskanaeleSessionManager() { }
}
