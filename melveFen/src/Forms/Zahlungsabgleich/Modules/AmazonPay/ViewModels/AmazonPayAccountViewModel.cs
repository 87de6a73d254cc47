/*
 * Presents an AmazonPayBankkontakt to the UI. Each account property getter and setter goes through
 * the Get and Set helpers of the NotificationObject base. The setters hand over the old value and
 * a delegate that writes into the wrapped account, so edits land directly in the model object
 * passed to the constructor. The private key is held only in this view model. Credentials converts
 * it to and from the JSON string produced by AmazonPayCredentials.
 */
using System;
using CYLATRO.Domain.Base;
using melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.Models;
using prireTec.Collections;

namespace melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.ViewModels
{
	public class AmazonPayAccountViewModel : NotificationObject, ICanSaveToDatabase
	{
		/// <summary>
		/// This is the same object reference the caller passed in, so the caller sees every change
		/// made through the properties.
		/// </summary>
		private readonly AmazonPayBankkontakt account;


		/// <summary>
		/// Kept here rather than on the account model, so it reaches storage only through
		/// Credentials.
		/// </summary>
		private string _privateKey;

		public AmazonPayAccountViewModel(AmazonPayBankkontakt accountData)
		{
			account = accountData ?? throw new ArgumentNullException(nameof(accountData));
		}

		public string SellerId
		{
			get => Get<string>(() => account.SellerId);
			set => Set(
				updateInstance: value2 =>  account.SellerId = value2,
				value:       value,
				oldValue:    account.SellerId,
				propertyName: nameof(SellerId)
			);
		}
		public string Bezeichnung
		{
			get => Get<string>(() => account.Bezeichnung);
			set => Set(
				updateInstance: value2 =>  account.Bezeichnung = value2,
				value:       value,
				oldValue:    account.Bezeichnung,
				propertyName: nameof(Bezeichnung)
			);
		}
		public string Beschreibung
		{
			get => Get<string>(() => account.Beschreibung);
			set => Set(
				updateInstance: value2 =>  account.Beschreibung = value2,
				value:       value,
				oldValue:    account.Beschreibung,
				propertyName: nameof(Beschreibung)
			);
		}
		public string PublicKeyId
		{
			get => Get<string>(() => account.PublicKeyId);
			set => Set(
				updateInstance: value2 =>  account.PublicKeyId = value2,
				value:       value,
				oldValue:    account.PublicKeyId,
				propertyName: nameof(PublicKeyId)
			);
		}

		public string PrivateKey
		{
			get => Get<string>(() => _privateKey);
			set => Set(
				updateInstance: value2 => _privateKey = value2,
				value:       value,
				oldValue:    _privateKey,
				propertyName: nameof(PrivateKey)
			);
		}

		public AmazonPayRegion Region
		{
			get => Get<AmazonPayRegion>(() => account.Region);
			set => Set(
				updateInstance: value2 =>  account.Region = value2,
				value:       value,
				oldValue:    account.Region,
				propertyName: nameof(Region)
			);
		}
		public bool UseSandbox
		{
			get => Get<bool>(() => account.UseSandbox);
			set => Set(
				updateInstance: value2 =>  account.UseSandbox = value2,
				value:       value,
				oldValue:    account.UseSandbox,
				propertyName: nameof(UseSandbox)
			);
		}
		
		internal string Credentials
		{
			// Each read builds a new JSON string; with a null key the output is {} because null
			// values are ignored.
			get => new AmazonPayCredentials
			{
				PrivateKey = PrivateKey
			}.ToJsonString();
			// Invalid JSON sets PrivateKey to null, which replaces any key held before.
			set => PrivateKey = AmazonPayCredentials.TryParseJson(value, out AmazonPayCredentials credentials) ? credentials.PrivateKey : null;
		}
		
		public void SyncToDatabase()
		{
		}
	}
}
