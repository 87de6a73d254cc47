using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;

namespace melveFen.Contracts.Factories.CylatroObjectFactories;

/// <summary>
/// Creates orders.
/// </summary>
public interface IBestellungFactory
{
    /// <summary>
    /// The (unsaved) order with which a transfer ships its goods out of the source warehouse, in the signed-in user's name,
    /// company, default language and currency.
    /// </summary>
    cylatroAuftrag CreateUmlagerungWarenausgang();

    /// <summary>As <see cref="CreateUmlagerungWarenausgang()" />, in the language, user, company and currency given.</summary>
    cylatroAuftrag CreateUmlagerungWarenausgang(int kSprache, int kBenutzer, int kFirma, cylatroWaehrung waehrung);
}
