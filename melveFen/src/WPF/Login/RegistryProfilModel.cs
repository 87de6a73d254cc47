namespace melveFen.WPF.Login
{
    /// <summary>
    /// A database profile of the login: the SQL Server and its SQL login, and the client company
    /// (Mandant) chosen last.
    /// </summary>
    public class RegistryProfilModel
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public string Server { get; set; }
        public string User { get; set; }
        public string Password { get; set; }
        public string LastMandant { get; set; }
    }
}
