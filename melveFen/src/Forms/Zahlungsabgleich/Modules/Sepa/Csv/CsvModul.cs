/*
 * Plugs the CSV import into payment matching as a single-account module that needs only the free
 * payment-matching license. Creating an account resets the settings, while editing keeps them;
 * both then open the settings dialog. The module exposes exactly one account, built from those
 * settings and the account entity.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CYLATRO.Wawi.License.Core.Contracts.Domain.Request;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Csv.UI;
using melveFen.Properties;
using CYLATRO.Entities.dbo.Table;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Csv;

internal sealed class CsvModul : ZahlungsabgleichmodulSingleAccountBase<CsvAccountSettings>, IZahlungsabgleichZahlungseingangModul
{
    public CsvModul() : base(ZahlungsabgleichModulId.Csv, "CSV")
    {
    }

    public override Type RequiredLicense => typeof(ZahlungsabgleichFreeRequest);

    public override IList<IZahlungsabgleichCustomCommand> CustomCommands => null;

    protected override string GetInstanceName()
    {
        return AccountEntity.Name;
    }

    protected override ZahlungsabgleichKontoEntity CreateAccountEntity()
    {
        var entity = base.CreateAccountEntity();
        // A new account gets a default profile name from resources, and GetInstanceName shows that
        // name until the user changes it.
        entity.Name = Resources.ZahlungResources.CsvData_CsvData_Neues_CSV_Profil;
        return entity;
    }

    private bool ShowAccountForm(IWin32Window parentForm, string title)
    {
        // Returns true only when the dialog closes with OK.
        return CsvEinstellungenController.Run(parentForm, Settings, AccountEntity, title);
    }

    public override IEnumerable<IZahlungsabgleichKonto> GetZahlungsabgleichKonten()
    {
        return new CsvKonto(this, Settings, AccountEntity).Yield();
    }

    public override IZahlungsabgleichModul CreateNew()
    {
        return new CsvModul();
    }

    public override bool Anlegen(IWin32Window parentForm)
    {
        // Creating an account starts from fresh settings, so no values from an earlier profile
        // carry over into the dialog.
        Settings = new CsvAccountSettings();

        return ShowAccountForm(parentForm, "CSV-Konto anlegen");
    }

    public override bool Bearbeiten(IWin32Window parentForm)
    {
        return ShowAccountForm(parentForm, "CSV-Konto bearbeiten");
    }
}
