namespace CYLATRO.Cloud.Abstractions.ApplicationServices.LoginContext
{
    /// <summary>
    /// The cloud login attempt of this process.
    /// </summary>
    public class LoginAttemptContext : ILoginAttemptContext
    {
    }
}
