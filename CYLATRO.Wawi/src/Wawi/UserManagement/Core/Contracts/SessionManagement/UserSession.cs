namespace CYLATRO.Wawi.UserManagement.Core.Contracts.SessionManagement
{
    /// <summary>
    /// A session that an application opened with the Wawi.
    /// </summary>
    public class UserSession
    {
        public string SessionId { get; set; }

        public string ApplicationKey { get; set; }

        public string CustomIdentifier { get; set; }
    }
}
