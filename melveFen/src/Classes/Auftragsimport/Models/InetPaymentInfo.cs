/*
 * A plain holder for the payment details of an imported order; every member is an auto-implemented
 * string property with no validation, defaults or formatting.
 * InetPaymentInfoSaver.ConvertToPaymentInfo copies most of these values onto the stored
 * cylatroInetzahlungsinfo record.
 */
using System.Runtime.CompilerServices;

namespace melveFen.Classes.Auftragsimport.Models
{

    public class InetPaymentInfo
    {
        /// <summary>
        /// Copied to cBankName.
        /// </summary>
        public string BankName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Copied to cBLZ.
        /// </summary>
        public string BankCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Copied to cKontoNr.
        /// </summary>
        public string AccountNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Copied to cKartenNr.
        /// </summary>
        public string CreditCardNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Copied to cGueltigkeit; because it is kept as a string, no date format is enforced here.
        /// </summary>
        public string CreditCardExpiration
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public string CreditCardVerificationNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Copied to cKartenTyp.
        /// </summary>
        public string CreditCardType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Copied to cInhaber.
        /// </summary>
        public string AccountHolder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Copied to cIBAN as given.
        /// </summary>
        public string Iban
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Copied to cBIC as given.
        /// </summary>
        public string Bic
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
    }
}
