/*
 * Editable view model for an account's name and description. The constructor copies both values
 * from the entity, the form edits the copies, and the entity changes only when SyncToDatabase is
 * called.
 */
using CYLATRO.Domain.Base;
using CYLATRO.Entities.dbo.Table;
using prireTec.Collections;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Xml.UI.Account
{
    internal class XmlAccountViewModel : NotificationObject, ICanSaveToDatabase
    {
        private readonly XmlAccountSettings _settings;
        private readonly ZahlungsabgleichKontoEntity _accountEntity;
        private string _bezeichnung;
        private string _beschreibung;

        /// <summary>
        /// accountEntity must not be null because its fields are read immediately.
        /// </summary>
        public XmlAccountViewModel(XmlAccountSettings settings, ZahlungsabgleichKontoEntity accountEntity)
        {
            _settings = settings;
            _accountEntity = accountEntity;
            Bezeichnung = accountEntity.Name;
            Beschreibung = accountEntity.Beschreibung;
        }

        public string Bezeichnung
        {
            get => Get(() => _bezeichnung);
            set => Set(ref _bezeichnung, value);
        }

        public string Beschreibung
        {
            get => Get(() => _beschreibung);
            set => Set(ref _beschreibung, value);
        }

        /// <summary>
        /// Only copies the edited values into the entity; nothing is written to the database here.
        /// </summary>
        public void SyncToDatabase()
        {
            _accountEntity.Name = Bezeichnung;
            _accountEntity.Beschreibung = Beschreibung;
        }
    }
}
