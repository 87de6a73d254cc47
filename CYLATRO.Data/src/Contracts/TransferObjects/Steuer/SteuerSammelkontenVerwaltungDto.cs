namespace CYLATRO.Data.Contracts.TransferObjects.Steuer
{
    public class SteuerSammelkontenVerwaltungDto
    {
    }
}
