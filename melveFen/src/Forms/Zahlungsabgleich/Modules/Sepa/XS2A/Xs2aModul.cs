/*
 * Manages one XS2A account: its settings, its stored credential string and its account entity.
 * `Anlegen` replaces the settings with fresh ones, and `Bearbeiten` keeps the existing ones; both
 * open the same account dialog. After confirmation, IBAN, BIC and holder are copied into the
 * entity. Changed credentials are then either cleared or saved and immediately synchronized with
 * the bank. The module counts as configured only once settings exist and are marked synchronized.
 * It exposes its account as a single `Xs2aKonto`.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CYLATRO.Entities.dbo.Table;
using CYLATRO.Shared.Extensions;
using melveFen.Forms.Zahlungsabgleich.Credentials;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging;
using melveFen.Forms.Zahlungsabgleich.Modules.Common;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.XS2A.Client;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.XS2A.UI.Account;
using CYLATRO.Framework.Core.Tools;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.XS2A;

internal sealed class Xs2aModul : ZahlungsabgleichmodulSingleAccountBase<Xs2aAccountSettings>, IZahlungsabgleichZahlungseingangModul, IZahlungsabgleichZahlungsausgangModul
{
    public Xs2aModul()
        : base(ZahlungsabgleichModulId.Xs2A, "Xs2a")
    {
    }

    /// <summary>
    /// Having settings is not enough; `IsSynchronized` must also be true.
    /// </summary>
    public override bool IstKonfiguriert => this.Settings != null && this.Settings.IsSynchronized;

    public override IList<IZahlungsabgleichCustomCommand> CustomCommands => null!;

    public override string Lizenzzusatz
    {
        get
        {
            // Example: a credit-card account gives "<type display name>:411111", and a current
            // account gives "<type display name>:<BIC>".
            var accountType = this.Settings!.AccountType.GetEnumDisplayname();
            var accountNumber = this.Settings!.GetAccountNumber();

            return $"{accountType}:{accountNumber}";
        }
    }

    /// <summary>
    /// Card accounts without an IBAN get an empty instance name.
    /// </summary>
    protected override string GetInstanceName() => this.Settings?.IBAN ?? string.Empty;

    protected override ZahlungsabgleichKontoEntity CreateAccountEntity()
    {
        var result = base.CreateAccountEntity();
        result.Name = "Neues XS2A-Konto";
        result.Beschreibung = string.Empty;
        return result;
    }

    private bool ShowAccountForm(IWin32Window parentForm, string title)
    {
        // The stored string may be empty, JSON or a bare password; `Deserialize` handles all
        // three.
        var credentials = Xs2aCredentials.Deserialize(this.Credentials);

        if (Xs2aAccountController.Run(parentForm, this.Settings!, this.AccountEntity, credentials, title))
        {
            // The copy runs on every confirmed dialog, whether or not the credentials changed.
            this.AccountEntity.IBAN = this.Settings!.IBAN;
            this.AccountEntity.BIC = this.Settings!.BIC;
            this.AccountEntity.Inhaber = this.Settings!.AccountHolder;

            if (credentials.HasChanges)
            {
                // A blank password clears the stored credentials and skips synchronization.
                if (string.IsNullOrWhiteSpace(credentials?.Password))
                {
                    this.Credentials = null;
                }
                else
                {
                    this.Credentials = credentials!.Serialize();
                    // Synchronization receives the plain password, not the serialized string.
                    Synchronize(parentForm, credentials!.Password);
                }
            }

            return true;
        }

        return false;
    }


    /// <summary>
    /// Errors are shown to the user instead of being thrown, so `ShowAccountForm` still returns
    /// true after a failed synchronization.
    /// </summary>
    private void Synchronize(IWin32Window parentForm, string credentials)
    {
        try
        {
            var client = new Xs2aClient(
                this.Settings!,
                new SepaDocumentParser(),
                new SepaDocumentBuilder());

            var protokoll = new List<string>();
            // The diagnostic logger writes its lines into `protokoll`.
            client.Synchronize(new ZahlungsabgleichStaticCredentialManager(credentials), new ZahlungsabgleichContext(true, parentForm, null), LoggerFactory.CreateDiagnosticLogger(protokoll));

            this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage("Der Zugang wurde erfolgreich synchronisiert", false);
        }
        catch (Exception e)
        {
            CYLATRO.Infrastructure.Ioc.ObjectExtensions.GetDependencyResolver(this).GetInstance<IMessageWindowService>().ShowError(e, "Der Zugang konnte nicht erfolgreich synchronisiert werden", e.Message);
        }
    }

    /// <summary>
    /// Yields exactly one account, built from the current settings and entity.
    /// </summary>
    public override IEnumerable<IZahlungsabgleichKonto> GetZahlungsabgleichKonten() => new Xs2aKonto(this, this.Settings!, this.AccountEntity).Yield();

    public override IZahlungsabgleichModul CreateNew() => new Xs2aModul();

    public override bool Anlegen(IWin32Window parentForm)
    {
        // Replaces any existing settings before the dialog opens.
        this.Settings = new Xs2aAccountSettings();
        return this.ShowAccountForm(parentForm, "Neues XS2A - Konto anlegen");
    }

    public override bool Bearbeiten(IWin32Window parentForm) => this.ShowAccountForm(parentForm, "XS2A - Konto bearbeiten");
}
