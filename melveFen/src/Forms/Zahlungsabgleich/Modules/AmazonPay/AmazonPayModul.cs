/*
 * Provides Amazon Pay as a reconciliation module with a single account, built from the module's
 * Settings and AccountEntity. Creating and editing both go through ShowAccountForm. It shows the
 * account dialog and writes credentials back only when the dialog is confirmed and the credentials
 * report changes. Anlegen replaces Settings with fresh defaults before the dialog opens.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CYLATRO.Framework.Core.Attributes;
using CYLATRO.Framework.Core.Tools;
using CYLATRO.Shared.Attributes;
using CYLATRO.Shared.Extensions;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.UI.Account;
using melveFen.Forms.Zahlungsabgleich.Modules.Models;
using melveFen.Forms.Zahlungsabgleich.Resources;
using CYLATRO.Entities.dbo.Table;

namespace melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay;

internal sealed class AmazonPayModul : ZahlungsabgleichmodulSingleAccountBase<AmazonPayAccountSettings>, IZahlungsabgleichZahlungseingangModul, IZahlungsabgleichZahlungsausgangModul
{
    public AmazonPayModul() : base(ZahlungsabgleichModulId.AmazonPay, "Amazon Pay") //NOSONAR
    {
    }

    /// <inheritdoc/>
    #pragma warning disable CA1822 // Eigenschaft als statisch markieren
    public override IList<IZahlungsabgleichCustomCommand>? CustomCommands => null;
    #pragma warning restore CA1822 // Eigenschaft als statisch markieren

    /// <inheritdoc/>
    protected override string? GetInstanceName() => Settings?.PublicKeyId ?? string.Empty;

    /// <summary>
    /// Returns whether the dialog was confirmed. When credentials changed, an empty or whitespace
    /// private key sets the stored credentials to null; otherwise they are serialized back into
    /// Credentials.
    /// </summary>
    private bool ShowAccountForm(IWin32Window parentForm, string title)
    {
        var credentials = AmazonPayCredentials.Deserialize(Credentials);
        if (AmazonPayAccountController.Run(parentForm, Settings!, AccountEntity, credentials, title))
        {
            if (credentials.HasChanges)
            {
                Credentials = string.IsNullOrWhiteSpace(credentials?.PrivateKey) ? null : credentials.Serialize();
            }
            
            return true;
        }

        return false;
    }

    /// <inheritdoc />
    public override IEnumerable<IZahlungsabgleichKonto> GetZahlungsabgleichKonten() => new AmazonPayKonto(this, Settings!, AccountEntity).Yield();

    /// <inheritdoc />
    public override IZahlungsabgleichModul CreateNew() => new AmazonPayModul
    {
    };

    /// <inheritdoc />
    public override bool Anlegen(IWin32Window parentForm)
    {
        // Settings keeps these new defaults even when the dialog is cancelled and false is
        // returned.
        Settings = new AmazonPayAccountSettings();
        return ShowAccountForm(parentForm, ZahlungResources.AmazonPayForm_Title_New);
    }

    /// <inheritdoc />
    public override bool Bearbeiten(IWin32Window parentForm)
    {
        return ShowAccountForm(parentForm, ZahlungResources.AmazonPayForm_Title_Edit);
    }
}
