using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;

namespace CYLATRO.Ausgabe.Contracts
{
    /// <summary>
    /// The printers installed on this computer, as the system lists them.
    /// </summary>
    public sealed class DruckerRepository : IDruckerRepository
    {
        public static DruckerRepository Instance { get; } = new DruckerRepository();

        private DruckerRepository()
        {
        }

        public IList<Drucker> GetAll()
        {
            return PrinterSettings.InstalledPrinters.Cast<string>().Select(name => new Drucker(name)).ToList();
        }

        public Drucker Get(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return Drucker.None;
            }

            return new[] { Drucker.Standarddrucker, Drucker.AusVorlage }.FirstOrDefault(drucker => drucker.Value == value) ?? new Drucker(value);
        }

        /// <summary>
        /// The name of the installed printer that <paramref name="drucker"/> prints on: the system's default printer for
        /// <see cref="Drucker.Standarddrucker"/> (empty where the system has none), null where it names no installed printer.
        /// </summary>
        public string Resolve(Drucker drucker)
        {
            if (Drucker.Standarddrucker.Equals(drucker))
            {
                return new PrinterSettings().PrinterName;
            }

            return drucker == null || Drucker.None.Equals(drucker) || Drucker.AusVorlage.Equals(drucker) ? null : drucker.Value;
        }
    }
}
