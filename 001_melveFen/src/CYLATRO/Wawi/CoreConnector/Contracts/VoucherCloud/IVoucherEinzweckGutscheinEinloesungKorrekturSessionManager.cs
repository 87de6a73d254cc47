using System;

namespace CYLATRO.Wawi.CoreConnector.Contracts.VoucherCloud
{
    /// <summary>
    /// The database-wide session of correcting a single-purpose voucher's redemption: one client at a time corrects
    /// redemptions, while a voucher's correction (<see cref="IVoucherKorrekturSessionManager"/>) may run beside it.
    /// </summary>
    public interface IVoucherEinzweckGutscheinEinloesungKorrekturSessionManager : IDisposable
    {
        /// <summary>Takes the session; false when another client holds it.</summary>
        bool StartSession();

        /// <summary>Releases the session.</summary>
        void EndSession();
    }
}
