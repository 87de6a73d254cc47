/*
 * Plugs Mollie into payment matching as a single-account module that handles both incoming and
 * outgoing payments. Creating and editing an account both open the same account dialog, which
 * edits the settings, the account entity and the deserialized credentials. Credentials are written
 * back only when the dialog is confirmed and reports changes. The module's accounts are exposed as
 * one MollieKonto built from its own settings and entity.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Modules.Mollie.UI.Account;
using melveFen.Forms.Zahlungsabgleich.Resources;
using CYLATRO.Entities.dbo.Table;
using CYLATRO.Shared.Extensions;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Mollie;

internal sealed class MollieModul : ZahlungsabgleichmodulSingleAccountBase<MollieAccountSettings>,
    IZahlungsabgleichZahlungseingangModul,
    IZahlungsabgleichZahlungsausgangModul
{
    public MollieModul() : base(ZahlungsabgleichModulId.Mollie, "Mollie")
    {
    }

    /// <summary>
    /// Mollie offers no custom commands; the property yields null rather than an empty list.
    /// </summary>
    public override IList<IZahlungsabgleichCustomCommand> CustomCommands => null;

    protected override string GetInstanceName()
    {
        // An account without a name gives an empty instance name.
        return AccountEntity.Name ?? string.Empty;
    }

    private bool ShowAccountForm(IWin32Window parentForm, string title)
    {
        var credentials = MollieCredentials.Deserialize(Credentials);
        if (MollieAccountController.Run(parentForm, Settings, AccountEntity, credentials, title))
        {
            if (credentials.HasChanges)
            {
                // A blank or whitespace-only token, such as "   ", stores null and so clears the
                // saved credentials; any other token is stored in serialized form.
                Credentials = string.IsNullOrWhiteSpace(credentials?.Token) ? null : credentials.Serialize();
            }

            // A confirmed dialog returns true even when the credentials did not change.
            return true;
        }

        return false;
    }

    protected override ZahlungsabgleichKontoEntity CreateAccountEntity()
    {
        var entity = base.CreateAccountEntity();
        // New accounts start with a localized default name and an empty description.
        entity.Name = ZahlungResources.MollieAccountSettings_New_Account;
        entity.Beschreibung = string.Empty;
        return entity;
    }

    public override IEnumerable<IZahlungsabgleichKonto> GetZahlungsabgleichKonten()
    {
        // Yield wraps the single account into a one-element sequence.
        return new MollieKonto(this, Settings, AccountEntity).Yield();
    }

    public override IZahlungsabgleichModul CreateNew()
    {
        return new MollieModul();
    }

    public override bool Anlegen(IWin32Window parentForm)
    {
        // Fresh settings make creation start from defaults rather than from the settings of an
        // earlier account.
        Settings = new MollieAccountSettings();
        return ShowAccountForm(parentForm, ZahlungResources.MollieAccountForm_Title_Creation);
    }

    public override bool Bearbeiten(IWin32Window parentForm)
    {
        return ShowAccountForm(parentForm, ZahlungResources.MollieAcountForm_Title_Edit);
    }
}
