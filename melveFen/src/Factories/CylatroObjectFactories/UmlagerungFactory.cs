using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Factories.CylatroObjectFactories;

/// <inheritdoc />
public class UmlagerungFactory : IUmlagerungFactory
{
    /// <inheritdoc />
    public cylatroUmlagerung CreateNewUmlagerung()
    {
        // Both records start in the name of the signed-in user and now; the caller fills in the
        // numbers, warehouses and states and saves them.
        var bestellung = new cylatroBestellung();
        bestellung.set("tBenutzer_kBenutzer", DB.kAngemeldeterBenutzer);
        bestellung.set("dErstellt", DateTime.Now);
        var lieferantenbestellung = new cylatroLieferantenbestellung();
        lieferantenbestellung.set("kBenutzer", DB.kAngemeldeterBenutzer);
        lieferantenbestellung.set("dErstellt", DateTime.Now);
        return new cylatroUmlagerung
        {
            Bestellung = bestellung,
            Lieferantenbestellung = lieferantenbestellung
        };
    }
}
