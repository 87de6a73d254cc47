namespace CYLATRO.Data.Contracts.TransferObjects.Connection
{
    /// <summary>
    /// A database profile of the login: its name, the SQL Server and its SQL login, and the client company (Mandant)
    /// chosen last. The password stays with the login, which keeps it obfuscated.
    /// </summary>
    public class ConnectionProfileDto
    {
        public string Name { get; set; }

        public string Description { get; set; }

        public string Server { get; set; }

        public string User { get; set; }

        public string LastMandant { get; set; }
    }
}
