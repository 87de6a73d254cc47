/*
 * Adapts the module base to a single account entity: the first stored entity, created on demand,
 * supplies the module's name and description and is paired with every account the subclass
 * reports.
 */
using System.Linq;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Modules.Models;
using CYLATRO.Entities.dbo.Table;

namespace melveFen.Forms.Zahlungsabgleich.Modules
{
    internal abstract class ZahlungsabgleichmodulSingleAccountBase<TSettings> : ZahlungsabgleichmodulBase<TSettings>
        where TSettings : new()
    {
        protected ZahlungsabgleichmodulSingleAccountBase(Guid modulId, string modulName) 
            : base(modulId, modulName)
        {
        }

        /// <inheritdoc />
        public override string Bezeichnung => AccountEntity.Name;

        /// <inheritdoc />
        public override string Beschreibung => AccountEntity.Beschreibung;

        protected ZahlungsabgleichKontoEntity AccountEntity
        {
            get
            {
                // Reading this property has a side effect: with no stored entity, a new one is
                // created and added to AccountEntities, so even reading Bezeichnung can change the
                // list.
                var accountEntity = AccountEntities.FirstOrDefault();
                if (accountEntity is null)
                {
                    accountEntity = CreateAccountEntity();
                    AccountEntities.Add(accountEntity);
                }

                return accountEntity;
            }
        }

        protected virtual ZahlungsabgleichKontoEntity CreateAccountEntity()
        {
            var accountEntity = new ZahlungsabgleichKontoEntity();
            // InstanceId is copied only when the entity is created, so an entity made before
            // Initialisieren sets the id keeps the earlier value.
            accountEntity.ZahlungsabgleichModulId = InstanceId;
            accountEntity.KontoIdentifikation = ModulId.ToString();
            accountEntity.Sichtbar = true;

            return accountEntity;
        }

        public override IEnumerable<IZahlungsanbieterKontoModel> GetZahlungsanbieterKonten()
        {
            // Unlike the base version, no entries with a null account are added, and every
            // reported account maps to the same entity.
            return GetZahlungsabgleichKonten()
                .Select(x => new ZahlungsanbieterKontoModel(AccountEntity, x));
        }
    }
}
