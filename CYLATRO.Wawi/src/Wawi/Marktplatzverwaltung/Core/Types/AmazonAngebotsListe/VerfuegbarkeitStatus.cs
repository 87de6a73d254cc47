namespace CYLATRO.Wawi.Marktplatzverwaltung.Core.Types.AmazonAngebotsListe
{
    /// <summary>
    /// How the stock Amazon shows for an offer stands to what the Wawi has available, as the offers list colours the
    /// column "Wawi verfügbar - Puffer". The numbers are those of the first commit's old offers list
    /// (Forms/Amazon/PlattformVerwaltung/AmazonAngebote, colour "Verfügbarkeit"): 1 no stock kept or below zero allowed,
    /// 2 Amazon's stock below the Wawi's, 3 above it.
    /// </summary>
    public enum VerfuegbarkeitStatus
    {
        ReduziertDurchDeaktivierung = 1,
        ReduziertDurchApi = 2,
        ErhoehtDurchApi = 3
    }
}
