using melveFen.Forms.Zahlungsabgleich.Modules.XS2A.Models;
using prireTec.Collections;
using CYLATRO.Domain.Base;
using System;
using System.Runtime.CompilerServices;
using melveFen.Forms.Zahlungsabgleich.Modules.Models;

namespace melveFen.Forms.Zahlungsabgleich.Modules.XS2A.ViewModels
{
    /// <summary>
    /// A view model for <see cref="Models.Xs2aBankkontakt"/>.
    /// </summary>
    internal class Xs2aViewModel : NotificationObject, ICanSaveToDatabase
    {
        private string _password;
        private readonly Xs2aBankkontakt _account;
        private readonly ZahlungsabgleichKontoEinstellungen _kontoEinstellungen;

        /// <summary>
        /// Keeps the given instances without copying; every setter below writes through to them at
        /// once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Xs2aViewModel(Xs2aBankkontakt account, ZahlungsabgleichKontoEinstellungen kontoEinstellungen)
        {
            _account = account;
            _kontoEinstellungen = kontoEinstellungen;
        }

        public Xs2aBankkontakt Account => _account;

        public ZahlungsabgleichKontoEinstellungen KontoEinstellungen => _kontoEinstellungen;

        /// <summary>
        /// Gets or sets the type of the account.
        /// </summary>
        /// <value>
        /// The type of the account.
        /// </value>
        public Xs2aKontotyp AccountType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Get(() => Account.AccountType);
            // Set receives the old value so it can compare and raise change notification.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => Set(x => Account.AccountType = x, Account.AccountType, value);
        }

        /// <summary>
        /// Gets or sets the name of the account.
        /// </summary>
        /// <value>
        /// The name of the account.
        /// </value>
        public string AccountName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Get(() => Account.Bezeichnung);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => Set(x => Account.Bezeichnung = x, Account.Bezeichnung, value);
        }

        /// <summary>
        /// Gets or sets the description of the account.
        /// </summary>
        /// <value>
        /// The description of the account.
        /// </value>
        public string AccountDescription
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Get(() => Account.Beschreibung);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => Set(x => Account.Beschreibung = x, Account.Beschreibung, value);
        }

        /// <summary>
        /// Gets or sets the credit card number.
        /// </summary>
        /// <value>
        /// The credit card number.
        /// </value>
        public string CreditCardNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Get(() => Account.AccountCreditCardNumber);
            // Spaces are stripped on write, so "1234 5678" is stored as "12345678", and the first
            // six characters used for the licence text are digits. Null stays null.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => Set(x => Account.AccountCreditCardNumber = x?.Replace(" ", ""), Account.AccountCreditCardNumber,
                value);
        }

        /// <summary>
        /// Gets or sets the iban.
        /// </summary>
        /// <value>
        /// The iban.
        /// </value>
        public string Iban
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Get(() => Account.AccountIban);
            // Normalized but not validated, so the model can hold an invalid IBAN; the getter
            // returns the normalized form, not what was typed.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => Set(x => Account.AccountIban = x.ParseIbanWithoutValidation(),
                Account.AccountIban,
                value);
        }

        /// <summary>
        /// Gets or sets the bic.
        /// </summary>
        /// <value>
        /// The bic.
        /// </value>
        public string Bic
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Get(() => Account.AccountBic);
            // Normalized like the IBAN, without validation.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => Set(x => Account.AccountBic = x.ParseBicWithoutValidation(),
                Account.AccountBic, value);
        }

        /// <summary>
        /// Gets or sets the login user id.
        /// </summary>
        /// <value>
        /// The login user id.
        /// </value>
        public string UserId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Get(() => Account.UserId);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => Set(x => Account.UserId = x, Account.UserId, value);
        }

        /// <summary>
        /// Gets or sets the password to open the <see cref="Models.Xs2aBankkontakt"/>.
        /// </summary>
        /// <value>
        /// The password.
        /// </value>
        public string Password
        {
            // Only this property lives in the view model and not in the account, so the password
            // never ends up in the serialized profile.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _password;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => Set(ref _password, value);
        }

        /// <summary>
        /// Gets or sets additional login data in json format.
        /// </summary>
        /// <value>
        /// The login data.
        /// </value>
        public string AdditionalLoginDataJson
        {
            // Stored as raw text; its JSON is not checked here.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Get(() => Account.AdditionalLoginDataJson);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => Set(x => Account.AdditionalLoginDataJson = x, Account.AdditionalLoginDataJson, value);
        }
        
        /// <inheritdoc />
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SyncToDatabase()
        {
        }
    }
}
