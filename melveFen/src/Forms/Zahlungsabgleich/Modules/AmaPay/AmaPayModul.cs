using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Modules.AmaPay.Controller;
using melveFen.Forms.Zahlungsabgleich.Modules.AmaPay.Models;
using melveFen.Forms.Zahlungsabgleich.Modules.AmaPay.ViewModels;
using melveFen.Forms.Zahlungsabgleich.Modules.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace melveFen.Forms.Zahlungsabgleich.Modules.AmaPay
{
    internal sealed class AmaPayModul : ZahlungsabgleichmodulWithCredentials,
        IZahlungsabgleichZahlungseingangModul,
        IZahlungsabgleichZahlungsausgangModul
    {
        #region Fields

        /// <summary>
        /// Ordnet mehreren <see cref="ZahlungsabgleichKonto"/> das selbe <see cref="_onlinebankingContact"/> zu.
        /// </summary>
        private AmaPayBankkontakt _onlinebankingContact;
        #endregion

        protected override IZahlungsabgleichBankkontakt GetBankkontakt()
        {
            return _onlinebankingContact;
        }

        protected override string GetInstanceName()
        {
            // Without a loaded contact the instance name is empty instead of null.
            return _onlinebankingContact?.SellerId ?? string.Empty;
        }

        /// <summary>
        /// Exactly one account per module instance; several accounts would share the same contact.
        /// </summary>
        protected override IList<IZahlungsabgleichKonto> GetKonten()
        {
            // In diese Liste werden die Konten konfigurieren, von denen Umsätze abgeholt werden sollen.
            return new IZahlungsabgleichKonto[]
            {
                new AmaPayKonto(
                    this,
                    _onlinebankingContact,
                    KontoEinstellungen)
            };
        }

        #region IZahlungsabgleichModul Members

        /// <summary>
        /// This module offers no custom commands and returns null, not an empty list.
        /// </summary>
        public override IList<IZahlungsabgleichCustomCommand> CustomCommands => null;

        /// <summary>
        /// Soll eine neue Instanz erstellen und diese zurückliefern.
        /// </summary>
        /// <returns></returns>
        public override IZahlungsabgleichModul CreateNew()
        {
            return new AmaPayModul();
        }

        /// <summary>
        /// Soll überprüfen, ob die Settings zu diesem Modul passen. Wenn ja, dann wird die Instanz initialisiert und
        /// bereit gemacht. Ist sie nicht zuständig, dann wird <see langword="false" /> zurück geliefert.
        /// </summary>
        /// <param name="internalId">Die InstanzId. Wird in der Datenbank eingetragen, wenn modul in Wawi aktiviert wird.</param>
        /// <param name="settings">Einstellungen, die aus der Datenbank gelesen wurden (falls vorhanden)</param>
        /// <returns>
        ///   <see langword="true" /> wenn erfolgreich, ansonsten false.
        /// </returns>
        public override bool Initialisieren(int internalId, string settings)
        {
            // The instance id is set even when the settings are empty or unreadable and false is
            // returned.
            InstanceId = internalId;
            if (string.IsNullOrWhiteSpace(settings))
                return false;

            KontoEinstellungen = new ZahlungsabgleichKontoEinstellungen();
            try
            {
                // {AmaPayBankkontakt}{TrennungKonfigurationWawiEinstellungen}{Ableitung_ZahlungsabgleichKontoEinstellungen}
                var arr = settings.Split(new[] { TrennungKonfigurationWawiEinstellungen },
                    StringSplitOptions.None);
                this._onlinebankingContact =
                    JsonConvert.DeserializeObject<AmaPayBankkontakt>(arr[0]);
                // If either part fails to deserialize, the contact may already be replaced while
                // false is returned.
                this.KontoEinstellungen =
                    JsonConvert.DeserializeObject<ZahlungsabgleichKontoEinstellungen>(arr[1]);
            }
            catch (Exception)
            {
                return false;
            }

            IsDirty = false;
            return true;
        }


        /// <summary>
        /// Soll einen neuen UmsatzOnlinebanking anlegen. Es kann auch ein Formular angezeigt werden, in dem Einstellungen
        /// vorgenommen werden können. 
        /// </summary>
        /// <param name="parentForm"></param>
        /// <returns></returns>
        public override bool Anlegen(IWin32Window parentForm)
        {
            // A new instance starts visible and does not fetch pending transactions.
            KontoEinstellungen = new ZahlungsabgleichKontoEinstellungen
            {
                Visible = true,
                VorgemerkteUmsatzeAbholen = false
            };
            var data = new AmaPayBankkontakt();
            var vm = new AmaPayAccountViewModel(data);
            // The contact and the secret are only kept when the dialog is confirmed; cancelling
            // leaves the module without a contact.
            if (AmaPayAccountController.Run(vm))
            {
                _onlinebankingContact = data;
                this.SavePassword(vm.SecretKey);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Soll eine bestehende Instanz bearbeiten lassen. Es kann auch ein Formular angezeigt werden, in dem
        /// Einstellungen vorgenommen werden können. 
        /// </summary>
        /// <param name="parentForm"></param>
        /// <returns></returns>
        public override bool Bearbeiten(IWin32Window parentForm)
        {
            if (_onlinebankingContact == null)
                return false;

            // The view model edits the live contact directly, so a copy is taken first to undo the
            // edits on cancel.
            var backup = new AmaPayBankkontakt(_onlinebankingContact);
            var vm = new AmaPayAccountViewModel(_onlinebankingContact);
            if (AmaPayAccountController.Run(vm))
            {
                IsDirty = true;
                // The secret is saved again on every confirmed edit, even if it was not changed.
                this.SavePassword(vm.SecretKey);
                return true;
            }
            else
            {
                _onlinebankingContact = backup;
                return false; 
            }
        }

        #endregion
    }
}
