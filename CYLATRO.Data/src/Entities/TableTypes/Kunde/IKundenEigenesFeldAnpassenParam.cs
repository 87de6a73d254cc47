namespace CYLATRO.Entities.TableTypes.Kunde
{
    /// <summary>
    /// One own field of a customer to create or change (Kunde.spKundenEigenesFeldCreateOrUpdate): the attribute by its name,
    /// and its value as text.
    /// </summary>
    public interface IKundenEigenesFeldAnpassenParam
    {
        int kKunde { get; }

        string cKey { get; }

        string cValue { get; }
    }
}
