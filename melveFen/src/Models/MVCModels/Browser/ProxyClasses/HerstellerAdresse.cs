/*
 * Lets a browser list pick manufacturer addresses. One shared SELECT joins contact addresses to
 * manufacturers through their contact key. Search adds a name filter on @query. Selected keys are
 * turned back into proxies by rerunning the same SELECT once per manufacturer key. The displayed
 * values come straight from the wrapped proxy.
 */
using System.Collections.Generic;
using melveFen.Models.PropertyProxy.VerantwortlichePerson;
using prireTec;
using cyteVo;

namespace melveFen.Models.MVCModels.Browser.ProxyClasses
{
    public class HerstellerAdresse : ProxyBaseClass<DispatchableProxyHerstellerAdresseBase>
    {
        public HerstellerAdresse(DispatchableProxyHerstellerAdresseBase proxyObject) : base(proxyObject)
        {
        }
        public override int BrowsePK
        {
            get
            {
                return this._proxyObject.BrowsePK;
            }
        }
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn("Firmenname", DisplayIndex = 1)]
        public string Firma
        {
            get
            {
                return this._proxyObject.Firma;
            }
        }
        /// <summary>
        /// Search and key lookup both reuse this column list and join, so a column added here
        /// reaches both. The WHERE clauses below rely on the alias Adresse.
        /// </summary>
        private const string SelectSql = @"SELECT
        Adresse.kAddress,
        Adresse.cCompanyName,
        Adresse.cCompanyAdditionalName,
        Adresse.cSalutation,
        Adresse.cAcademicTitle,
        Adresse.cFirstName,
        Adresse.cLastName,
        Adresse.cStreet,
        Adresse.cHouseNumber,
        Adresse.cAddressSupplement,
        Adresse.cPostalCode,
        Adresse.cCity,
        Adresse.cCountryIso2,
        Adresse.cState,
        Adresse.cPhoneNumber,
        Adresse.cMobileNumber,
        Adresse.cFaxNumber,
        Adresse.cEmail,
        Adresse.cHomepage
            FROM Contact.tAddress AS Adresse
            JOIN dbo.tHersteller AS Hersteller
            ON (Adresse.kContact = Hersteller.kContact)
        ";

        public override string getSqlForSearch(List<IBrowsableObject> filterObjects)
        {
            return string.Format(@"
                            {0}
                            WHERE (Adresse.cCompanyName LIKE @query OR Adresse.cFirstName LIKE @query OR Adresse.cLastName LIKE @query)", SelectSql);
        }

        public override IEnumerable<IBrowsableObject> GetProxyObjects(string[] browsePKs)
        {
            List<DispatchableProxyHerstellerAdresseBase> list = new List<DispatchableProxyHerstellerAdresseBase>();
            // Keys that do not parse as integers are skipped without notice, so the result can be
            // shorter than the input. Duplicate keys give duplicate proxies, kept in input order.
            foreach (string text in browsePKs)
            {
                int id = 0;
                if (int.TryParse(text, out id))
                {
                    DispatchableProxyHerstellerAdresseBase dispatchableProxyHerstellerAdresseBase = new DispatchableProxyHerstellerAdresseBase ();
                    // Each key costs one database query. The key is matched against the
                    // manufacturer key, not against the address key that is selected as the first
                    // column.
                    dispatchableProxyHerstellerAdresseBase.fillFromDB(string.Format("{0}\r\nWHERE Hersteller.kHersteller = @HerstellerKey", SelectSql), true, new pelriTix[]
                    {
                        new pelriTix("@HerstellerKey", id)
                    });
                    list.Add(dispatchableProxyHerstellerAdresseBase);
                }
            }
            return list;
        }
    }
}
