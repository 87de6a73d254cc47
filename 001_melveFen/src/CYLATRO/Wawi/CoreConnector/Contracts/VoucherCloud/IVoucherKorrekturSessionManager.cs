using System;

namespace CYLATRO.Wawi.CoreConnector.Contracts.VoucherCloud
{
    /// <summary>
    /// The database-wide session of a single-purpose voucher's correction: one client at a time corrects vouchers.
    /// </summary>
    public interface IVoucherKorrekturSessionManager : IDisposable
    {
        /// <summary>Takes the session; false when another client holds it.</summary>
        bool StartSession();

        /// <summary>Releases the session.</summary>
        void EndSession();
    }
}
