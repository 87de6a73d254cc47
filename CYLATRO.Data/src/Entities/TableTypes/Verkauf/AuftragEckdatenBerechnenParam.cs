namespace CYLATRO.Entities.TableTypes.Verkauf
{
    /// <summary>
    /// An order whose key figures Verkauf.spAuftragEckdatenBerechnen works out anew.
    /// </summary>
    public class AuftragEckdatenBerechnenParam
    {
        public int kAuftrag { get; set; }
    }
}
