namespace CYLATRO.Wawi.UserManagement.Contracts
{
    /// <summary>
    /// The user logged in to the program.
    /// </summary>
    public interface IUserAccountService
    {
        IUserAccount CurrentUser { get; }
    }
}
