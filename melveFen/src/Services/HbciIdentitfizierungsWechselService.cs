/*
 * Re-keys payment-matching credentials held in SecureVault from a legacy identifier to each active
 * account module's instance id. HasModules reports whether KontoRepository returns any active
 * module. ExecuteChange walks those modules and, where a stored entry matches, replaces it and
 * writes the vault back.
 */
using System;
using System.Linq;
using melveFen.Classes.Encryption;
using melveFen.Classes.Encryption.EncryptionTypes;
using melveFen.Forms.Zahlungsabgleich;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.FinTS;
using melveFen.Forms.Zahlungsabgleich.Verschlüsselung;

namespace melveFen.Services;

public class HbciIdentitfizierungsWechselService : CYLATRO.Wawi.CoreConnector.Contracts.Zahlungen.IHbciIdentifzierungsWechselService
{
    private readonly Lazy<IKontoRepository> _kontoRepositoryLazy = new(() => new KontoRepository());

    public bool HasModules()
    {
        return _kontoRepositoryLazy.Value.GetAktiveModule().Any();
    }

    public void ExecuteChange()
    {
        var alleModule = _kontoRepositoryLazy.Value.GetAktiveModule();
        foreach (var modul in alleModule)
        {
            // FinTS modules are looked up by bank code and default customer id joined with an
            // underscore, e.g. 12345678_kunde1; other modules by their instance name.
            var oldInstanceName = (modul is FinTsModul finTsModul ? $"{finTsModul.BankCode}_{finTsModul.DefaultCustId}" : modul.InstanceName);
           
            // The vault is read again for each module, so later iterations see earlier updates.
            if (SecureVault.Instance.TryGet<Zahlungsabgleich>(out var zahlungsabgleich))
            {
                var currentCredentialData = zahlungsabgleich.Data.FirstOrDefault(item => item.Id.Equals(oldInstanceName, StringComparison.InvariantCultureIgnoreCase));
                if (currentCredentialData is not null)
                {
                    var newCredentialData = new CredentialData(modul.InstanceId.ToString(), currentCredentialData.Passwort, currentCredentialData.Status);
                    // Remove then Add swaps the key while keeping password and status; Update
                    // persists it.
                    zahlungsabgleich.Data.Remove(currentCredentialData);
                    zahlungsabgleich.Data.Add(newCredentialData);
                    SecureVault.Instance.Update(zahlungsabgleich);
                }
            }
        }
    }
}
