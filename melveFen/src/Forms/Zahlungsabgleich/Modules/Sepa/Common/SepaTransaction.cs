/*
 * Holds one SEPA transaction as read from a source: the holder's own account, the counterparty,
 * amount, date, purpose, booking state and SEPA identifiers. Equality and hashing cover all
 * thirteen stored values. ToConstructorString and ToString render those values as C# literals in
 * constructor order.
 */
#nullable disable
using System;
using System.Globalization;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common
{
    internal sealed class SepaTransaction
    {
        public SepaTransaction()
        {
        }

        public SepaTransaction(
            string accountName,
            string accountIBAN,
            string accountBIC,
            string name,
            string iban,
            string bic,
            SepaAmount amount,
            DateTime date,
            string purpose,
            bool isBooked,
            string endToEndId,
            string mandateId,
            string typeCode)
        {
            AccountName = accountName;
            AccountIBAN = accountIBAN;
            AccountBIC = accountBIC;
            Name = name;
            IBAN = iban;
            BIC = bic;
            Amount = amount;
            Date = date;
            Purpose = purpose;
            IsBooked = isBooked;
            EndToEndId = endToEndId;
            MandateId = mandateId;
            TypeCode = typeCode;
        }

        /// <summary>
        /// Short form for rows without holder account data: the account fields become empty strings
        /// and the entry always counts as booked. TypeCode gets the fee marker or stays empty, and
        /// EndToEndId and MandateId stay null.
        /// </summary>
        public SepaTransaction(
            string name,
            string iban,
            string bic,
            SepaAmount amount,
            DateTime date,
            string purpose,
            bool isFee)
        {
            AccountName = string.Empty;
            AccountIBAN = string.Empty;
            AccountBIC = string.Empty;
            Name = name;
            IBAN = iban;
            BIC = bic;
            Amount = amount;
            Date = date;
            Purpose = purpose;
            IsBooked = true;
            TypeCode = isFee ? "JTLFEE" : string.Empty;
        }

        public string AccountName { get; set; }
        public string AccountIBAN { get; set; }
        public string AccountBIC { get; set; }
        public string Name { get; set; }
        public string IBAN { get; set; }
        public string BIC { get; set; }
        public SepaAmount Amount { get; set; }
        public DateTime Date { get; set; }
        public string Purpose { get; set; }
        public bool IsBooked { get; set; }
        public string EndToEndId { get; set; }
        public string MandateId { get; set; }
        public string TypeCode { get; set; }

        /// <summary>
        /// True when TypeCode contains NDDT in any letter case; a null TypeCode gives false.
        /// </summary>
        public bool IsLastschrift => TypeCode?.Contains("NDDT", StringComparison.OrdinalIgnoreCase) == true;
        /// <summary>
        /// Exact, case-sensitive match on the marker that the short constructor writes.
        /// </summary>
        public bool IsFee => TypeCode == "JTLFEE";

        /// <summary>
        /// Compares all thirteen stored values; Amount goes through object.Equals, so its result
        /// depends on SepaAmount's own equality.
        /// </summary>
        private bool Equals(SepaTransaction other)
        {
            return AccountName == other.AccountName && AccountIBAN == other.AccountIBAN && AccountBIC == other.AccountBIC && Name == other.Name && IBAN == other.IBAN && BIC == other.BIC && Equals(Amount, other.Amount) && Date.Equals(other.Date) && Purpose == other.Purpose && IsBooked == other.IsBooked && EndToEndId == other.EndToEndId && MandateId == other.MandateId && TypeCode == other.TypeCode;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            return obj is SepaTransaction other && Equals(other);
        }

        /// <summary>
        /// Mixes the same thirteen values by multiplying by 397 and applying XOR, counting null as
        /// 0; unchecked lets the multiplication wrap instead of throwing. The properties are
        /// settable, so the hash changes if an instance is modified after being used as a key.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = AccountName != null ? AccountName.GetHashCode() : 0;
                hashCode = (hashCode * 397) ^ (AccountIBAN != null ? AccountIBAN.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (AccountBIC != null ? AccountBIC.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Name != null ? Name.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (IBAN != null ? IBAN.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (BIC != null ? BIC.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Amount != null ? Amount.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ Date.GetHashCode();
                hashCode = (hashCode * 397) ^ (Purpose != null ? Purpose.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ IsBooked.GetHashCode();
                hashCode = (hashCode * 397) ^ (EndToEndId != null ? EndToEndId.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (MandateId != null ? MandateId.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (TypeCode != null ? TypeCode.GetHashCode() : 0);

                return hashCode;
            }
        }

        /// <summary>
        /// Renders a C# verbatim string literal by doubling quotes, so He said "hi" becomes @"He
        /// said ""hi"""; null becomes the keyword null.
        /// </summary>
        private static string Escape(string s)
        {
            return s == null ? "null" : $"@\"{s.Replace("\"", "\"\"")}\"";
        }

        /// <summary>
        /// Invariant culture keeps a dot as the decimal separator; a value of 12.5 in EUR renders
        /// as new SepaAmount(12.50m, @"EUR").
        /// </summary>
        private static string Escape(SepaAmount amount)
        {
            return amount == null ? "null" : string.Format(CultureInfo.InvariantCulture, "new SepaAmount({0:F2}m, {1})", amount.Value, Escape(amount.Currency));
        }

        /// <summary>
        /// Only year through second are written, so milliseconds and DateTimeKind are lost in the
        /// text.
        /// </summary>
        private string Escape(DateTime date)
        {
            return $"new DateTime({date.Year}, {date.Month}, {date.Day}, {date.Hour}, {date.Minute}, {date.Second})";
        }

        private string Escape(bool boolean)
        {
            return boolean ? "true" : "false";
        }

        /// <summary>
        /// Produces C# source that calls the thirteen-parameter constructor with the current
        /// values, in parameter order.
        /// </summary>
        public string ToConstructorString()
        {
            return $"new {nameof(SepaTransaction)}({Escape(AccountName)}, {Escape(AccountIBAN)}, {Escape(AccountBIC)}, {Escape(Name)}, {Escape(IBAN)}, {Escape(BIC)}, {Escape(Amount)}, {Escape(Date)}, {Escape(Purpose)}, {Escape(IsBooked)}, {Escape(EndToEndId)}, {Escape(MandateId)}, {Escape(TypeCode)})";
        }

        /// <summary>
        /// Same argument list as ToConstructorString, without the surrounding constructor call.
        /// </summary>
        public override string ToString()
        {
            return $"{Escape(AccountName)}, {Escape(AccountIBAN)}, {Escape(AccountBIC)}, {Escape(Name)}, {Escape(IBAN)}, {Escape(BIC)}, {Escape(Amount)}, {Escape(Date)}, {Escape(Purpose)}, {Escape(IsBooked)}, {Escape(EndToEndId)}, {Escape(MandateId)}, {Escape(TypeCode)}";
        }
    }
}
