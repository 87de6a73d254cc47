using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Wawi.Contracts.Authorization;

namespace melveFen.Classes.Rechteverwaltung
{
    /// <summary>
    /// The rights of the logged-in user as <see cref="Rechte" /> reads them, for the modules of the desktop program.
    /// </summary>
    public class BenutzerRechtService : IBenutzerRechtService
    {
        public bool HatRecht(BenutzerRecht recht)
        {
            return Rechte.Instance.CheckRecht(recht);
        }
    }
}
