namespace CYLATRO.Data.DataGateway
{
    /// <summary>
    /// Marks the data gateway assembly.
    /// </summary>
    public static class WawiDataStartup
    {
    }
}
