using System.Collections.Generic;

namespace CYLATRO.Ausgabe.Contracts
{
    /// <summary>
    /// The printers of this computer.
    /// </summary>
    public interface IDruckerRepository
    {
        /// <summary>The installed printers.</summary>
        IList<Drucker> GetAll();

        /// <summary>The printer stored under <paramref name="value"/>; an unknown installed printer is taken by its name.</summary>
        Drucker Get(string value);
    }
}
