using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using CYLATRO.Database;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Umsatz (dbo.tZahlungsabgleichUmsatz) zum Schreiben über die Datenbankverbindung
    /// (<see cref="IDatabaseConnection.Update{T}"/>): <see cref="CreateForUpdate"/> hält nur den Schlüssel, das Update schreibt
    /// danach nur die Werte, die gesetzt werden.
    /// </summary>
    [Table("tZahlungsabgleichUmsatz", Schema = "dbo")]
    public class cylatroZahlungsabgleichumsatzBase : IPartialUpdate
    {
        private readonly HashSet<string> _gesetzt = new HashSet<string>();
        private int _kZahlungsabgleichUmsatz;
        private bool _nSichtbar;

        public IEnumerable<string> AssignedProperties => _gesetzt;

        [Key]
        public int kZahlungsabgleichUmsatz
        {
            get => _kZahlungsabgleichUmsatz;
            set => Set(ref _kZahlungsabgleichUmsatz, value);
        }

        public bool nSichtbar
        {
            get => _nSichtbar;
            set => Set(ref _nSichtbar, value);
        }

        /// <summary>Ein Umsatz, der nur seinen Schlüssel hält.</summary>
        public static cylatroZahlungsabgleichumsatzBase CreateForUpdate(int kZahlungsabgleichUmsatz)
        {
            return new cylatroZahlungsabgleichumsatzBase { kZahlungsabgleichUmsatz = kZahlungsabgleichUmsatz };
        }

        private void Set<T>(ref T field, T value, [CallerMemberName] string property = null)
        {
            field = value;
            _gesetzt.Add(property);
        }
    }
}
