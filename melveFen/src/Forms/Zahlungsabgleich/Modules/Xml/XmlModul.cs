/*
 * Payment-matching module for one XML statement profile, holding a single bank contact and its
 * account settings. Initialisieren restores both from a settings string. Anlegen creates a fresh
 * contact and opens the settings dialog. Bearbeiten edits the existing contact in place and
 * restores a backup if the dialog is cancelled. GetKonten exposes the contact as at most one
 * XmlKonto, which shares the contact and the KontoEinstellungen object.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CYLATRO.Wawi.License.Core.Contracts.Domain.Request;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Modules.Models;
using melveFen.Forms.Zahlungsabgleich.Modules.Xml;
using melveFen.Forms.Zahlungsabgleich.Modules.Xml.Models;
using melveFen.Forms.Zahlungsabgleich;
using Newtonsoft.Json;

#nullable enable

namespace melveFen.Forms.Zahlungsabgleich.Modules.Xml
{
    internal class XmlModul : ZahlungsabgleichmodulBase, IZahlungsabgleichZahlungseingangModul
    {
        /// <summary>
        /// Null until Initialisieren or Anlegen assigns it, which is why the name and account
        /// getters test for null.
        /// </summary>
        private ZahlungsabgleichBankkontakt account = null!;
        
        protected override string GetInstanceName()
        {
            return account?.Bezeichnung ?? string.Empty;
        }

        protected override IZahlungsabgleichBankkontakt GetBankkontakt()
        {
            return account;
        }

        protected override IList<IZahlungsabgleichKonto> GetKonten()
        {
            // Yields one XmlKonto once a contact exists, else an empty list.
            return account != null
                ? new List<IZahlungsabgleichKonto>()
                {
                    new XmlKonto(this, account, KontoEinstellungen)
                }
                : new List<IZahlungsabgleichKonto>();
        }

        public override Type RequiredLicense => typeof(ZahlungsabgleichFreeRequest);
        public override IList<IZahlungsabgleichCustomCommand>? CustomCommands => null;

        public override IZahlungsabgleichModul CreateNew()
        {
            return new XmlModul();
        }

        public override bool Initialisieren(int internalId, string settings)
        {
            // The settings are reset before parsing, so a failed parse leaves defaults in place,
            // though account may already be assigned.
            InstanceId = internalId;
            KontoEinstellungen = new ZahlungsabgleichKontoEinstellungen();
            try
            {
                // "{contact}||{settings}" splits into the contact JSON at index 0 and the settings
                // JSON at index 1. A string without "||" gives one element, so split[1] throws and
                // is caught, returning false after account was already set.
                var split = settings.Split(new []{"||"}, StringSplitOptions.None);
                account = JsonConvert.DeserializeObject<ZahlungsabgleichBankkontakt>(split[0]);
                KontoEinstellungen = JsonConvert.DeserializeObject<ZahlungsabgleichKontoEinstellungen>(split[1]);
            }
            catch (Exception)
            {
                return false;
            }

            // Cleared only after both parts loaded.
            IsDirty = false;
            return true;
        }

        public override bool Anlegen(IWin32Window parentForm)
        {
            // New profiles start visible.
            KontoEinstellungen = new ZahlungsabgleichKontoEinstellungen()
            {
                Visible = true
            };

            // The new contact is stored before the dialog opens and stays in the field even if the
            // dialog is cancelled.
            account = new ZahlungsabgleichBankkontakt(melveFen.Forms.Zahlungsabgleich.Resources.ZahlungResources.XmlModul_Anlegen_Neues_XML_Profil, "");
            
            return XmlEinstellungenController.Run(account);
        }

        public override bool Bearbeiten(IWin32Window parentForm)
        {
            // The dialog writes straight into account, so this copy is the only way to undo a
            // cancelled edit.
            ZahlungsabgleichBankkontakt backup = new ZahlungsabgleichBankkontakt();
            backup.UpdateFromOther(account);
            
            if (!XmlEinstellungenController.Run(account))
            {
                // Copies the saved values back and sets IsDirty before reporting that nothing was
                // changed.
                account.UpdateFromOther(backup);
                IsDirty = true;
                return false;
            }

            return true;
        }
    }
}
