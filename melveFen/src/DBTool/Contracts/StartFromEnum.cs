namespace DBTool.Contracts
{
    /// <summary>
    /// Who starts the database tool; it is handed to the tool on its command line (StartFrom=…).
    /// </summary>
    public enum StartFromEnum
    {
        QuadeDor,
        LoginDialog
    }
}
