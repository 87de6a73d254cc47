using melveFen.Forms.Zahlungsabgleich.Interfaces;
using System;
using System.Runtime.CompilerServices;
using melveFen.Forms.Zahlungsabgleich.Resources;

namespace melveFen.Forms.Zahlungsabgleich.Modules.XS2A.Models
{
    /// <summary>
    /// A XS2A Bankkontakt.
    /// </summary>
    [Serializable]
    internal class Xs2aBankkontakt : IZahlungsabgleichBankkontakt
    {
        /// <summary>
        /// Gets or sets the name of the account.
        /// </summary>
        /// <value>
        /// The name of the account.
        /// </value>
        public string Bezeichnung { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Gets or sets the description of the account.
        /// </summary>
        public string Beschreibung { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Gets or sets the type of the account.
        /// </summary>
        /// <value>
        /// The type of the account.
        /// </value>
        public Xs2aKontotyp AccountType { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Gets or sets the currency of the bank account.
        /// </summary>
        /// <value>
        /// The account currency code specified by ISO 4217. For example EUR or USD.
        /// </value>
        public string AccountCurrency { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Gets or sets the credit card number of the bank account.
        /// </summary>
        /// <value>
        /// The credit card number.
        /// </value>
        public string AccountCreditCardNumber { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Gets or sets the iban of the bank.
        /// </summary>
        /// <value>
        /// The iban.
        /// </value>
        public string AccountIban { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Gets or sets the bic of the bank.
        /// </summary>
        /// <value>
        /// The bic.
        /// </value>
        public string AccountBic { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Gets or sets the user id to login.
        /// </summary>
        /// <value>
        /// The user id.
        /// </value>
        public string UserId { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        
        /// <summary>
        /// Gets or sets additional login data in json format.
        /// </summary>
        /// <value>
        /// The login data.
        /// </value>
        public string AdditionalLoginDataJson { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Copies every stored field and returns this, so calls can be chained as in new
        /// Xs2aBankkontakt().UpdateFromOther(x). A field added to the class must also be added
        /// here, or edits to it are lost in Bearbeiten.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Xs2aBankkontakt UpdateFromOther(Xs2aBankkontakt other)
        {
            if (other == null) throw new ArgumentNullException(nameof(other));

            Bezeichnung = other.Bezeichnung;
            Beschreibung = other.Beschreibung;
            AccountType = other.AccountType;
            AccountCurrency = other.AccountCurrency;
            AccountCreditCardNumber = other.AccountCreditCardNumber;
            AccountIban = other.AccountIban;
            AccountBic = other.AccountBic;
            UserId = other.UserId;
            AdditionalLoginDataJson = other.AdditionalLoginDataJson;
            return this;
        }

        /// <summary>
        /// Defaults apply only to new profiles; JSON deserialization overwrites them when the
        /// stored values are present.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Xs2aBankkontakt()
        {
            Bezeichnung = ZahlungResources.Xs2aBankkontakt_Bezeichnung_Neues_XS2A_Profil;
            AccountCurrency = ZahlungResources.Xs2aBankkontakt_AccountCurrency_EUR;
        }
    }
}
