namespace CYLATRO.Data.Contracts.TransferObjects.Connection
{
    public class ConnectionProfileDto
    {
    }
}
