/*
 * Maps a product compliance contact key to a contact address. It first finds the
 * ArtikelComplianceContact row whose kProductComplianceContact equals the key. It then asks the
 * IContactAddressDataGateway from the application container for that row's contact addresses and
 * returns the first. The result is null for key 0, for a missing row, or for a contact with no
 * addresses.
 */
using System.Linq;
using System.Runtime.CompilerServices;
using prireTec;
using CYLATRO.Data;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.Query.Factory;
using CYLATRO.Database;
using CYLATRO.Wawi.Datatypes.Helper;
using CYLATRO.Framework.Core.Tools.Attributes;
using CYLATRO.Shared.Threading;
using CYLATRO.Wawi.ContactManagement.Core.Contacts;
using CYLATRO.Wawi.ContactManagement.Core.Contracts.Domain.Keys;
using CYLATRO.Wawi.ContactManagement.Core.Contracts.Domain.Models;
using CYLATRO.Wawi.ContactManagement.Core.Contracts.Persistence.DataGateways;
using CYLATRO.Wawi.Kundenverwaltung.Core.Contracts.Domain.Models.Assemblers;
using CYLATRO.Wawi.Kundenverwaltung.Core.Contracts.Persistence.DataGateways;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Keys;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Models;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Queries;
using melveFen.Forms.ShopInterface.Interface;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.Persistence.DataGateways;
using CYLATRO.Database.Extension;

namespace melveFen.Models.PropertyProxy.VerantwortlichePerson
{
    public class VerantwortlichePersonAdresseGateway
    {
        public IContactAddress GetContactAddressFromComplianceContactKey(int key)
        {
            // Zero returns immediately, before any database connection is opened.
            if (key == 0)
            {
                return null;
            }

            // The connection is disposed when the method returns; only the compliance lookup uses
            // it, since the gateway call below is not given it.
            using var connection = DbConnectionManager.Current.GetDatabaseConnection();
            // The int key is cast to decimal to match the column's type; only the first matching
            // row is used.
            ArtikelComplianceContact artikelComplianceContact = (new SelectionQueryBuilder<ArtikelComplianceContact>()).Where((ArtikelComplianceContact x) => x.kProductComplianceContact == (decimal)key).FindFirstOrDefault(connection);
            if (artikelComplianceContact == null)
            {
                return null;
            }

            // kContact is cast to int to build the ContactKey. RunSync blocks on the async gateway
            // call so this method stays synchronous. FirstOrDefault yields null when the contact
            // has no addresses.
            return ApplicationBootstrap.GetContainer.GetInstance<IContactAddressDataGateway>().GetByParentKeyAsync(new ContactKey((int)artikelComplianceContact.kContact)).RunSync().FirstOrDefault();
        }
    }
}
