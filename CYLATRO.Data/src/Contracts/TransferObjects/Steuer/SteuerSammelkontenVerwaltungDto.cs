namespace CYLATRO.Data.Contracts.TransferObjects.Steuer
{
    /// <summary>
    /// A collective account of the taxes (dbo.tSteuerSammelkonto): its name and its account number.
    /// </summary>
    public class SteuerSammelkontenVerwaltungDto
    {
        public int kSteuerSammelkonto { get; set; }

        public string cName { get; set; }

        public string cKonto { get; set; }
    }
}
