using prireTec.classes.solsaTec;

namespace melveFen.Factories.CylatroObjectFactories;

/// <summary>
/// Creates the records of a transfer between warehouses.
/// </summary>
public interface IUmlagerungFactory
{
    /// <summary>
    /// A new transfer with the (unsaved) order that ships the goods out and the supplier order that books them in.
    /// </summary>
    cylatroUmlagerung CreateNewUmlagerung();
}
