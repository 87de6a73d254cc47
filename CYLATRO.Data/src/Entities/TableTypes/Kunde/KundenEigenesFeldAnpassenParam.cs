namespace CYLATRO.Entities.TableTypes.Kunde
{
    /// <summary>
    /// One own field of a customer to create or change (Kunde.spKundenEigenesFeldCreateOrUpdate).
    /// </summary>
    public class KundenEigenesFeldAnpassenParam : IKundenEigenesFeldAnpassenParam
    {
        public int kKunde { get; set; }

        public string cKey { get; set; }

        public string cValue { get; set; }
    }
}
