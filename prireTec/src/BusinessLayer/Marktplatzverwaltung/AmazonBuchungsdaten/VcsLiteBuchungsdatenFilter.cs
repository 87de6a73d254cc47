using CYLATRO.Database;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBuchungsdaten
{
    /// <summary>
    /// The VCS Lite bookings list's criteria: the VCS bookings list's (account, order or document number, sorting), as
    /// both lists' filter bars offer the same.
    /// </summary>
    public class VcsLiteBuchungsdatenFilter : VcsBuchungsdatenFilter
    {
        public VcsLiteBuchungsdatenFilter(IDatabaseConnection connection) : base(connection)
        {
        }
    }
}
