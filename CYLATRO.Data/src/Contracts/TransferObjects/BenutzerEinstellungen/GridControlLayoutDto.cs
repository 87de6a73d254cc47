namespace CYLATRO.Data.Contracts.TransferObjects.BenutzerEinstellungen
{
    public class GridControlLayoutDto
    {
    }
}
