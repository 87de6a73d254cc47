using melveFen.Classes.Encryption;
using melveFen.Classes.Encryption.EncryptionTypes;
using melveFen.Classes.Encryption.Exceptions;
using melveFen.Classes.Update.Interface;
using melveFen.Forms.Zahlungsabgleich;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.FinTS;
using melveFen.Forms.Zahlungsabgleich.Verschlüsselung;
using melveFen.Properties;
using prireTec;
using prireTec.classes.solsaTec;
using System;
using System.Linq;
using System.Security.Cryptography;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    public class HbciIdentifizierungsWechsel : IPostVersionedUpdateTask
    {
        private readonly string _vaultMessage = string.Format(Properties.Resources.Update_Update_Encryption_Datacenter_Missing, StandardUpdate.DataCenterName);

        /// <summary>
        /// Shows the message that names the data center and removes slot 0 from both the crypto
        /// slot and vault lists; it sets no progress, so each caller does that itself.
        /// </summary>
        private void SetUnknownError(IMeldungsFramework framework)
        {
            framework.SetMessageWithStandardHtmlTemplate(Properties.Resources.InvalidRepaired, "...", _vaultMessage, "");

            cylatroCryptoslotList.DeleteBySlotId(0);
            cylatroCryptovaultList.DeleteBySlotId(0);
        }

        public int Sort { get { return 0; } }
        public Version StartVersion { get { return new Version(1, 4, 0, 0); } }


        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            updateProgress.Titel = "FinTS-Anpassung";
            updateProgress.SetProgress(0, null);

            var repository = new KontoRepository();
            var modules = repository.GetAktiveModule().ToList();

            var slots = cylatroCryptoslotList.FindByBenutzerAndSlot(BenutzerManager.Current.kAngemeldeterBenutzer, 0);

            //Wenn es keinen Slot mit 0 gibt, müssen wir nichts migrieren
            if (!cylatroCryptovaultList.FindBySlotId(0).Any() || !modules.Any())
                return;

            //Falsches Passwort! nicht migrierbar, abbrechen
            if (!slots.Any())
            {
                SetUnknownError(meldungsFramework);
                updateProgress.SetProgress(100, null);
                return;
            }

            try
            {
                foreach (var module in modules)
                {
                    // The old key for a FinTS module joins bank code and customer id, e.g.
                    // BankCode 12345678 and DefaultCustId 4711 give "12345678_4711"; any other
                    // module uses its InstanceName.
                    var oldInstanceName = module is FinTsModul finTS
                        ? $"{finTS.BankCode}_{finTS.DefaultCustId}"
                        : module.InstanceName;

#pragma warning disable S1905
                    // The vault is read again for every module, so each pass sees the previous
                    // pass's Update; if nothing can be read, this module is skipped.
                    if (!SecureVault.Instance.TryGet(out Zahlungsabgleich data))
                    {
                        continue;
                    }
#pragma warning restore S1905

                    //In der verschlüsselten Datei speichern wir jetzt nur noch die entsprechende Id und nicht mehr den Namen
                    if (!(data.Data.FirstOrDefault(item => item.Id.Equals(oldInstanceName, StringComparison.InvariantCultureIgnoreCase)) is { } currentObject))
                        continue;

                    // Only the key changes: password and status are carried over, and Remove then
                    // Add replaces the entry; the lookup above ignores case, so "ABC_1" also
                    // matches "abc_1".
                    var newObject = new CredentialData(module.InstanceId.ToString(), currentObject.Passwort) { Status = currentObject.Status };
                    data.Data.Remove(currentObject);
                    data.Data.Add(newObject);

                    SecureVault.Instance.Update(data);
                }
            }
            catch (CryptographicException) //Falsches Passwort! nicht migrierbar, abbrechen
            {
                SetUnknownError(meldungsFramework);
            }
            catch (UserKeyException) //Falsches Passwort! nicht migrierbar, abbrechen
            {
                SetUnknownError(meldungsFramework);
            }
            catch (Exception)
            {
                SetUnknownError(meldungsFramework);
            }

            // Also reached after any caught exception, so those paths end at 100 too; the early
            // return at the top never sets progress.
            updateProgress.SetProgress(100, null);
        }
    }
}
