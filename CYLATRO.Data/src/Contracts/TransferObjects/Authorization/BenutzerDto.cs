namespace CYLATRO.Data.Contracts.TransferObjects.Authorization
{
    public class BenutzerDto
    {
    }
}
