/*
 * Connects a FinTS bank contact to the payment-matching module framework by creating, editing,
 * loading and storing a FinContact together with per-account settings, and exposes the contact's
 * accounts as FinTSKonto objects. Initialisieren restores state from the string HoleEinstellungen
 * builds: the contact XML, then ";;", then the settings JSON. Anlegen and Bearbeiten build or
 * change that state through FinAdmin dialogs. Both then call SyncContactSettings, which acts only
 * on a synchronised contact: it shows the settings dialog and then offers to internalize a key
 * file. Actions that change the contact set IsDirty to flag that the settings string has changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes.CppConnector;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Modules.FinTS.Extensions;
using melveFen.Forms.Zahlungsabgleich.Modules.FinTS.Models;
using melveFen.Forms.Zahlungsabgleich.Modules.Models;
using melveFen.Forms.Zahlungsabgleich.Resources;
using CYLATRO.Shared.Extensions;
using Newtonsoft.Json;
using Galvira.FinTS;
using Galvira.FinTS.Forms;
using Trace = System.Diagnostics.Trace;

namespace melveFen.Forms.Zahlungsabgleich.Modules.FinTS;

internal class FinTSController :
    ZahlungsabgleichmodulWithCredentials,
    IZahlungsabgleichZahlungseingangModul,
    IZahlungsabgleichZahlungsausgangModul
{
    /// <summary>
    /// Carries out the contact dialogs and bank operations for this instance; each CreateNew gets
    /// its own.
    /// </summary>
    private readonly FinAdmin _admin = new();
    private FinContact _contact;
    /// <summary>
    /// Per-account settings keyed by account number, stored as the JSON half of the settings
    /// string.
    /// </summary>
    private ZahlungsabgleichBankkontaktEinstellungen _einstellungen;

    /// <summary>
    /// Subclasses can override this to narrow the account types that become settings entries and
    /// Konten; ValidFinAcctTypeClasses calls it again on every access.
    /// </summary>
    protected virtual IEnumerable<FinAcctTypeClass> GetValidFinAcctTypeClasses() =>
        [FinAcctTypeClass.Default, FinAcctTypeClass.Credit];

    protected override IZahlungsabgleichBankkontakt GetBankkontakt() =>
        new ZahlungsabgleichBankkontakt(
            _contact.ContactName,
            string.Format(
                ZahlungResources.FinTSController_GetBankkontakt_Anmeldename___0___Bankleitzahl___1_,
                _contact.UserID,
                _contact.BankCode)
        );

    /// <summary>
    /// Builds a name from bank code, customer ID and the sorted account numbers joined with no
    /// separator, e.g. accounts "222" and "111" give "BLZ / KID / 111222".
    /// </summary>
    protected override string GetInstanceName()
    {
        if (null == _contact)
        {
            return string.Empty;
        }

        if (null == _contact.UPD)
        {
            return _contact.BankCode + " / " + _contact.DefaultCustID;
        }

        // If reading UPD throws, for example because an entry is not a FinAcctInfo, the failure is
        // only traced and the name falls back to bank code and customer ID.
        try
        {
            var accounts = string.Join("",
                _contact.UPD.Cast<FinAcctInfo>().OrderBy(x => x.AcctNo).Select(x => x.AcctNo));
            return _contact.BankCode + " / " + _contact.DefaultCustID + " / " + accounts;
        }
        catch (Exception e)
        {
            Trace.WriteLine(e.Message);
        }

        return _contact.BankCode + " / " + _contact.DefaultCustID;
    }

    /// <summary>
    /// Returns an empty list when there is no contact or no UPD.
    /// </summary>
    protected override IList<IZahlungsabgleichKonto> GetKonten()
    {
        var konten = new List<IZahlungsabgleichKonto>();
        if (_contact?.UPD == null)
        {
            return konten;
        }

        foreach (var item in _contact.UPD.Cast<FinAcctInfo>())
        {
            if (string.IsNullOrEmpty(item.AcctNo) || !ValidFinAcctTypeClasses.Contains(item.AcctTypeClass))
            {
                continue;
            }

            // Accounts without settings get defaults (visible, no pending transactions) and are
            // added to _einstellungen, so the next HoleEinstellungen includes them; IsDirty is not
            // set here.
            if (!_einstellungen.Kontoeinstellungen.TryGetValue(item.AcctNo, out var einstellungen))
            {
                einstellungen = new ZahlungsabgleichKontoEinstellungen
                {
                    Visible = true,
                    VorgemerkteUmsatzeAbholen = false
                };
                _einstellungen.Kontoeinstellungen.Add(item.AcctNo, einstellungen);
            }

            konten.Add(new FinTSKonto(this, _contact, item, einstellungen));
        }

        return konten;
    }

    /// <summary>
    /// Shows the access dialog for the given contact and settings; a cancelled dialog changes
    /// nothing.
    /// </summary>
    protected virtual void SetAccountSettings(FinContact finContact, ZahlungsabgleichBankkontaktEinstellungen data)
    {
        if (null == finContact)
        {
            throw new ArgumentNullException(nameof(finContact));
        }

        if (null == data)
        {
            throw new ArgumentNullException(nameof(data));
        }

        using var dlg = new FinTSAccountForm();
        var zugangstxt = finContact.IsPinTan
            ? ZahlungResources.FinTSController_SetAccountSettings_Online_Banking_PIN_verschlüsselt_in_Datenbank_hinterlegen
            : ZahlungResources
                .FinTSController_SetAccountSettings_Schlüsseldatei_Passwort_verschlüsselt_in_Datenbank_hinterlegen;
        var model = new FinTSAccountDatasource(
            finContact.HasCredentials(),
            data.Kontoeinstellungen.Any(x => x.Value.VorgemerkteUmsatzeAbholen),
            zugangstxt
        );

        dlg.Datasource = model;
        if (dlg.ShowDialog() != DialogResult.OK)
        {
            return;
        }

        // On OK the single checkbox value is copied to every account, so the accounts end up with
        // one shared setting.
        foreach (var item in data.Kontoeinstellungen)
        {
            item.Value.VorgemerkteUmsatzeAbholen = model.VorgemerkteUmsaetzeAbholen;
        }

        // A blank password leaves any stored credential untouched.
        if (!string.IsNullOrWhiteSpace(model.Password))
        {
            this.SavePassword(model.Password);
        }
    }

    /// <summary>
    /// Runs the settings dialog and then the key-file prompt in that order, and only for a loaded,
    /// synchronised contact.
    /// </summary>
    private void SyncContactSettings()
    {
        if (_contact is null || !_contact.IsSynchronised)
        {
            return;
        }

        SetAccountSettings(_contact, _einstellungen);

        InternalizeKeyFile();
    }

    /// <summary>
    /// Requires _contact to be set; it is dereferenced without a null check.
    /// </summary>
    protected void InternalizeKeyFile()
    {
        if (!_contact.HasKeyFile())
        {
            return;
        }

        if (privaNix.cylatroMessageBox.Show(
            ZahlungResources.FinTSController_InternalizeKeyFile_,
            MessageBoxButtons.OKCancel,
            MessageBoxIcon.Question,
            MessageBoxDefaultButton.Button1) == DialogResult.OK)
        {
            // The main window is used as the dialog owner for the key-file import.
            _admin.InternalizeKeyFile(CppConnector.Instance.MainWindow, _contact);
        }
    }

    /// <summary>
    /// Unlike BankCode, this reads _contact directly, so a contact must already have been loaded or
    /// created.
    /// </summary>
    public override string Lizenzzusatz => _contact.BankCode;

    public override bool IstKonfiguriert => _contact?.IsSynchronised == true;

    public string BankCode => _contact is null ? string.Empty : _contact.BankCode;

    public string DefaultCustId => _contact is null ? string.Empty : _contact.DefaultCustID;

    public override bool HatEigenenProgress => true;

    protected IEnumerable<FinAcctTypeClass> ValidFinAcctTypeClasses => GetValidFinAcctTypeClasses();

    public override IZahlungsabgleichModul CreateNew() => new FinTSController();

    /// <summary>
    /// Resets contact and settings before parsing, so a failed load leaves fresh or partly loaded
    /// objects in place and returns false.
    /// </summary>
    public override bool Initialisieren(int internalId, string einstellungen)
    {
        InstanceId = internalId;
        _contact = new FinContact();
        _einstellungen = new ZahlungsabgleichBankkontaktEinstellungen();
        try
        {
            // A string without ";;" yields one part, so data[1] throws and the catch returns
            // false.
            var data = einstellungen.Split([";;"], StringSplitOptions.None);
            _contact.LoadXml(data[0]);
            _einstellungen = JsonConvert.DeserializeObject<ZahlungsabgleichBankkontaktEinstellungen>(data[1]);
        }
        catch (Exception)
        {
            return false;
        }

        IsDirty = false;
        return true;
    }

    /// <summary>
    /// A null result from NewContact means no contact was created; the method returns false and
    /// keeps the previous contact.
    /// </summary>
    public override bool Anlegen(IWin32Window parentForm)
    {
        var createdContact = _admin?.NewContact(parentForm, true);
        if (null == createdContact)
        {
            return false;
        }

        _contact = createdContact;
        if (!_contact.IsSynchronised)
        {
            _admin?.SyncContact(parentForm, _contact);
        }

        // Rebuilds the per-account settings from scratch, replacing any settings the previous
        // contact had.
        _einstellungen = new ZahlungsabgleichBankkontaktEinstellungen();
        if (_contact?.UPD != null)
        {
            foreach (FinAcctInfo item in _contact.UPD)
            {
                Trace.WriteLine(_contact.LoggingInfo(item.Yield()));

                // Settings are keyed by the bare account number, the key GetKonten looks them up by.
                var accountkey = item.AcctNo;
                if (string.IsNullOrWhiteSpace(accountkey) || !ValidFinAcctTypeClasses.Contains(item.AcctTypeClass))
                {
                    continue;
                }

                // A repeated account number is stored with a suffix, e.g. a second "12345" becomes
                // "12345 (2)".
                if (_einstellungen.Kontoeinstellungen.ContainsKey(accountkey))
                {
                    accountkey += " (2)";
                }

                _einstellungen.Kontoeinstellungen.Add(accountkey,
                    new ZahlungsabgleichKontoEinstellungen
                    {
                        Visible = true,
                        VorgemerkteUmsatzeAbholen = false
                    });
            }
        }

        // Returns true even when synchronisation did not succeed; IsDirty is set by the callers in
        // CustomCommands.
        SyncContactSettings();
        return true;
    }

    /// <summary>
    /// The result reflects only the edit dialog, but synchronisation and the settings dialog are
    /// attempted whatever the user chose.
    /// </summary>
    public override bool Bearbeiten(IWin32Window parentForm)
    {
        if (_contact is null)
        {
            return false;
        }

        var result = _admin.EditContact(parentForm, _contact) == DialogResult.OK;
        if (!_contact.IsSynchronised)
        {
            _admin?.SyncContact(parentForm, _contact);
            // IsDirty is set here only when this sync turned an unsynchronised contact into a
            // synchronised one.
            if (_contact.IsSynchronised)
            {
                IsDirty = true;
            }
        }

        SyncContactSettings();
        return result;
    }

    /// <summary>
    /// The inverse of Initialisieren's parsing; with no contact the settings string is empty.
    /// </summary>
    public override string HoleEinstellungen() =>
        _contact is null
            ? string.Empty
            : _contact.SaveXml() + ";;" + JsonConvert.SerializeObject(_einstellungen);

    public override IList<IZahlungsabgleichCustomCommand> CustomCommands
    {
        get
        {
            // UNKNOWN offers three commands; the other three listed types add changing the media
            // PIN; any other media type throws.
            return _contact.SecurityMediaType switch
            {
                FinSecurityMediaType.UNKNOWN => new IZahlungsabgleichCustomCommand[]
                {
                    new DelegateCustomCommand(
                        ZahlungResources.FinTSController_CustomCommands_Mit_der_Bank_synchronisieren, SyncContact),
                    new DelegateCustomCommand(
                        ZahlungResources.FinTSController_CustomCommands_Online_PIN_ändern, ChangeOnlinePin),
                    new DelegateCustomCommand(
                        ZahlungResources.FinTSController_CustomCommands_Zugangsverfahren_ändern___Zugang_ersetzen, a =>
                        {
                            // Replacing the access runs the full Anlegen flow, and IsDirty is set
                            // only when a new contact was created.
                            if (Anlegen(a))
                            {
                                IsDirty = true;
                            }
                        })
                },
                FinSecurityMediaType.CHIPCARD_WITH_PINPAD => new IZahlungsabgleichCustomCommand[]
                {
                    new DelegateCustomCommand(
                        ZahlungResources.FinTSController_CustomCommands_Mit_der_Bank_synchronisieren, SyncContact),
                    new DelegateCustomCommand(
                        ZahlungResources.FinTSController_CustomCommands_Online_PIN_ändern, ChangeOnlinePin),
                    new DelegateCustomCommand(
                        ZahlungResources.FinTSController_CustomCommands_Medien_PIN_ändern, ChangeMediaPin),
                    new DelegateCustomCommand(
                        ZahlungResources.FinTSController_CustomCommands_Zugangsverfahren_ändern___Zugang_ersetzen, a =>
                        {
                            if (Anlegen(a))
                            {
                                IsDirty = true;
                            }
                        })
                },
                FinSecurityMediaType.TOKEN_BASED_ONE_STEP =>
                [
                    new DelegateCustomCommand(
                        ZahlungResources.FinTSController_CustomCommands_Mit_der_Bank_synchronisieren, SyncContact),
                    new DelegateCustomCommand(
                        ZahlungResources.FinTSController_CustomCommands_Online_PIN_ändern, ChangeOnlinePin),
                    new DelegateCustomCommand(
                        ZahlungResources.FinTSController_CustomCommands_Medien_PIN_ändern, ChangeMediaPin),
                    new DelegateCustomCommand(
                        ZahlungResources.FinTSController_CustomCommands_Zugangsverfahren_ändern___Zugang_ersetzen, a =>
                        {
                            if (Anlegen(a))
                            {
                                IsDirty = true;
                            }
                        })
                ],
                FinSecurityMediaType.TOKEN_BASED_TWO_STEP =>
                [
                    new DelegateCustomCommand(
                        ZahlungResources.FinTSController_CustomCommands_Mit_der_Bank_synchronisieren, SyncContact),
                    new DelegateCustomCommand(
                        ZahlungResources.FinTSController_CustomCommands_Online_PIN_ändern, ChangeOnlinePin),
                    new DelegateCustomCommand(
                        ZahlungResources.FinTSController_CustomCommands_Medien_PIN_ändern, ChangeMediaPin),
                    new DelegateCustomCommand(
                        ZahlungResources.FinTSController_CustomCommands_Zugangsverfahren_ändern___Zugang_ersetzen, a =>
                        {
                            if (Anlegen(a))
                            {
                                IsDirty = true;
                            }
                        })
                ],
                _ => throw new ArgumentOutOfRangeException()
            };
        }
    }

    /// <summary>
    /// IsDirty is set whatever the outcome of the bank dialog, so the possibly changed contact is
    /// written out again; ChangeOnlinePin and ChangeMediaPin below do the same.
    /// </summary>
    public void SyncContact(IWin32Window parentForm)
    {
        _admin.SyncContact(parentForm, _contact);
        IsDirty = true;
    }

    public void ChangeOnlinePin(IWin32Window parentForm)
    {
        _admin.ChangeOnlinePin(parentForm, _contact);
        IsDirty = true;
    }

    public void ChangeMediaPin(IWin32Window parentForm)
    {
        _admin.ChangeMediaPin(parentForm, _contact);
        IsDirty = true;
    }
}
