using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.UserManagement.Contracts
{
    /// <summary>
    /// A user of the program.
    /// </summary>
    public interface IUserAccount
    {
        BenutzerKey BenutzerKey { get; }

        /// <summary>The user's name as others see it (the edit sessions name their holder by it).</summary>
        string UserDisplayName { get; }

        /// <summary>The company the user works for first (tBenutzerFirma); the supplier orders bill it and take its country's taxes.</summary>
        FirmaKey PrimaryBenutzerFirmaKey { get; }
    }
}
