/*
 * Plugs a single PayPal account into payment reconciliation as both an incoming and an outgoing
 * payment module. Creating and editing both open the account dialog through ShowAccountForm, and
 * creating first resets Settings to defaults. The password is kept in the Credentials string as
 * serialized PayPalCredentials, and GetZahlungsabgleichKonten returns a PayPalKonto built from the
 * current settings and account entity.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CYLATRO.Shared.Extensions;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Modules.PayPal.UI.Account;

namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal;

internal sealed class PayPalModul : ZahlungsabgleichmodulSingleAccountBase<PayPalAccountSettings>, IZahlungsabgleichZahlungseingangModul, IZahlungsabgleichModul, IZahlungsabgleichZahlungsausgangModul
{
	/// <summary>
	/// This module offers no custom commands and returns null rather than an empty list.
	/// </summary>
	public override IList<IZahlungsabgleichCustomCommand> CustomCommands => null;

	public PayPalModul()
		: base(ZahlungsabgleichModulId.PayPal, "PayPal")
	{
	}

	protected override string GetInstanceName()
	{
		// The account's username serves as the instance name, and it is empty when there are no
		// settings.
		return Settings?.Username ?? string.Empty;
	}

	private bool ShowAccountForm(IWin32Window parentForm, string title)
	{
		PayPalCredentials payPalCredentials = PayPalCredentials.Deserialize(Credentials);
		if (PayPalAccountController.Run(parentForm, Settings, AccountEntity, payPalCredentials, title))
		{
			// Credentials are rewritten only when the dialog changed them. A blank or whitespace
			// password clears them to null instead of storing JSON with an empty password.
			if (payPalCredentials.HasChanges)
			{
				Credentials = (string.IsNullOrWhiteSpace((payPalCredentials != null) ? payPalCredentials.Password : null) ? null : payPalCredentials.Serialize());
			}
			return true;
		}
		return false;
	}

	protected override CYLATRO.Entities.dbo.Table.ZahlungsabgleichKontoEntity CreateAccountEntity()
	{
		CYLATRO.Entities.dbo.Table.ZahlungsabgleichKontoEntity zahlungsabgleichKontoEntity = base.CreateAccountEntity();
		zahlungsabgleichKontoEntity.Name = "Neues PayPal-Konto";
		zahlungsabgleichKontoEntity.Beschreibung = string.Empty;
		return zahlungsabgleichKontoEntity;
	}

	public override IEnumerable<IZahlungsabgleichKonto> GetZahlungsabgleichKonten()
	{
		return new PayPalKonto(this, Settings, AccountEntity).Yield();
	}

	public override IZahlungsabgleichModul CreateNew()
	{
		return new PayPalModul();
	}

	public override bool Anlegen(IWin32Window parentForm)
	{
		Settings = new PayPalAccountSettings();
		return ShowAccountForm(parentForm, "PayPal-Konto anlegen");
	}

	public override bool Bearbeiten(IWin32Window parentForm)
	{
		return ShowAccountForm(parentForm, "PayPal-Konto bearbeiten");
	}
}
