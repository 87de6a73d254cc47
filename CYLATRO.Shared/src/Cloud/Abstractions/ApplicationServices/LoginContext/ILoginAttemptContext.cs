namespace CYLATRO.Cloud.Abstractions.ApplicationServices.LoginContext
{
    /// <summary>
    /// The cloud login attempt of this process, one shared by all who take part in it.
    /// </summary>
    public interface ILoginAttemptContext
    {
    }
}
