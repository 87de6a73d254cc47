using CYLATRO.Data.Contracts.TransferObjects.Authorization;

namespace CYLATRO.Wawi.Contracts.Authorization
{
    /// <summary>
    /// The rights of the user logged in to the desktop program; the program hands it in.
    /// </summary>
    public interface IBenutzerRechtService
    {
        bool HatRecht(BenutzerRecht recht);
    }
}
