namespace CYLATRO.Wawi.Marktplatzverwaltung.Core.Types.AmazonAngebotsListe
{
    /// <summary>
    /// The state of an offer's stock at Amazon, as the offers list colours the column "Bestand Amazon". The numbers are
    /// those of the first commit's old offers list (Forms/Amazon/PlattformVerwaltung/AmazonAngebote, colour "Bestand"):
    /// 1 an FBA offer, 2 stock sent at the next sync, 3 stock changed lately and not read back yet, 4 an FBA offer that
    /// cannot be sold.
    /// </summary>
    public enum NurFbaBest
    {
        CombinedDespite = 1,
        Manuell = 2,
        AufDemWeg = 3,
        FbaNotSellable = 4
    }
}
