/*
 * Represents one bank account reached over XS2A within its module. It takes its name and
 * description from the bank contact and treats two accounts as equal by IBAN and module instance.
 * It fetches incoming payments by creating an Xs2aClient with the account's settings and stored
 * password and asking it for payments since a computed start date.
 */
using System;
using System.Collections.Generic;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging;
using melveFen.Forms.Zahlungsabgleich.Modules.Models;
using melveFen.Forms.Zahlungsabgleich.Modules.XS2A.Login;
using melveFen.Forms.Zahlungsabgleich.Resources;
using prireTec.BusinessLayer.Zahlungsabgleich;
using lanvaFen.Logging;

namespace melveFen.Forms.Zahlungsabgleich.Modules.XS2A.Models;

internal class Xs2aKonto : ZahlungsabgleichKonto<Xs2aKonto, Xs2aModul>, IZahlungsabgleichZahlungseingangKonto, IZahlungsabgleichKonto, IZahlungsabgleichAuthorisierungKonto
{
    private readonly Xs2aBankkontakt _account;
    private readonly string       _loginMessage;
    private readonly bool             _hasCredentials;

    public Xs2aKonto(Xs2aModul modul, Xs2aBankkontakt account, ZahlungsabgleichKontoEinstellungen data) : base(modul, ZahlungsabgleichModultyp.Xs2a, data)
    {
        _loginMessage = Resources.ZahlungResources.Xs2aKonto_LoginMessage_Bitte_geben_Sie_das_Passwort_für_Ihren_XS2A_Bankzugang_ein_;
        // Set to true for every instance, so HasCredentials does not check whether a password is
        // actually stored.
        _hasCredentials = true;
        _account   = account ?? throw new ArgumentNullException(nameof(account));
    }

    protected override bool IsAccountEqual(Xs2aKonto other)
    {
        // IBANs are compared ordinally and case-sensitively. Two accounts without an IBAN, such as
        // credit cards, compare equal within the same module instance because string.Equals(null,
        // null) is true.
        return string.Equals(_account.AccountIban, other._account.AccountIban) && Modul.InstanceId == other.Modul.InstanceId;
    }

    public override string Bezeichnung                               => _account.Bezeichnung;
    public override string Beschreibung                              => _account.Beschreibung;
    public override bool   NeedsInteractionToReceiveTransactions => false;

    public override string LoginMessage => _loginMessage;
    public          bool   HasCredentials    => _hasCredentials;

    public IList<IZahlungsabgleichUmsatz> Empfangen(IZahlungsabgleichContext context, IZahlungsabgleichLogger logger)
    {
        // Set before anything else, so the module is marked changed even when the download later
        // returns nothing.
        Modul.IsDirty = true;
        logger.ProgressLog(ZahlungResources.Xs2aKonto_Empfangen_Letzte_Zahlung_abfragen, 5);

        var downloadFrom = this.GetStartDateSinceLastBooking(7, 14);

        // A new client is created on each call, so its JSON caches start empty and read the latest
        // stored login data from the contact.
        var lClient = new Xs2aClient(_account, AccountData, CredentialData.Passwort);
        return lClient.GetPayments(downloadFrom, this, context, logger.CreateProxy(this));
    }
}
