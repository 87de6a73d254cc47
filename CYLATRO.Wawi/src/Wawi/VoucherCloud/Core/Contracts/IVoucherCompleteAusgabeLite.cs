using System;

namespace CYLATRO.Wawi.VoucherCloud.Core.Contracts
{
    /// <summary>
    /// One printable voucher of a sold voucher position: its value, batch, code, pin, id, validity, serial number and currency
    /// (<see cref="IVoucherCloudAusgabeService.CreateVoucherCompleteAusgabeLite"/>).
    /// </summary>
    public interface IVoucherCompleteAusgabeLite
    {
        decimal Amount { get; }

        string Batch { get; }

        string Code { get; }

        string Pin { get; }

        string VoucherId { get; }

        DateTime? ValidUntil { get; }

        string Seriennummer { get; }

        string CurrencyIso { get; }
    }
}
