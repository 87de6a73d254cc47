/*
 * Binds the account dialog to an AmaPayBankkontakt. Every property except SecretKey reads and
 * writes straight through to the account object and raises change notifications through
 * NotificationObject's Get and Set. SecretKey is kept only in this view model's own field.
 */
namespace melveFen.Forms.Zahlungsabgleich.Modules.AmaPay.ViewModels
{
    using System;
    using CYLATRO.Domain.Base;
    using melveFen.Forms.Zahlungsabgleich.Modules.AmaPay;
    using melveFen.Forms.Zahlungsabgleich.Modules.AmaPay.Models;
    using prireTec.Collections;

    public class AmaPayAccountViewModel : NotificationObject, ICanSaveToDatabase
    {
        private readonly AmaPayBankkontakt _accountData;

        /// <summary>
        /// Held only here. Nothing in this class copies it onto the account object, so its value
        /// lives only as long as this view model.
        /// </summary>
        private string _secretKey;

        public AmaPayAccountViewModel(AmaPayBankkontakt accountData)
        {
            this._accountData = accountData ?? throw new ArgumentNullException(nameof(accountData));
        }

        public void SyncToDatabase()
        {
        }

        public string AWSAccessKey
        {
            get => Get(() => this._accountData.AWSAccessKey);
            // Backslashes are removed from the access key before it is stored. A null value throws
            // here because Replace is called on it.
            set => Set(v => this._accountData.AWSAccessKey = v, this._accountData.AWSAccessKey, value.Replace(@"\", string.Empty));
        }

        public string SellerId
        {
            get => Get(() => this._accountData.SellerId);
            set => Set(v => this._accountData.SellerId = v, this._accountData.SellerId, value);
        }

        public string SecretKey
        {
            get => this._secretKey;
            // Same backslash removal as the access key. The property expression names SecretKey
            // for the change notification.
            set => Set(ref this._secretKey, value.Replace(@"\", string.Empty), () => SecretKey);
        }

        public string Bezeichnung
        {
            get => this.Get(() => this._accountData.Bezeichnung);
            set => this.Set(v => this._accountData.Bezeichnung = v, this._accountData.Bezeichnung, value);
        }

        public string Beschreibung
        {
            get => this.Get(() => this._accountData.Beschreibung);
            set => this.Set(v => this._accountData.Beschreibung = v, this._accountData.Beschreibung, value);
        }
    }
}
