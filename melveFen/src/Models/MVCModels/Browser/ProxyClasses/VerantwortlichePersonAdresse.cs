/*
 * Lists addresses of product-compliance contacts in the browser, with company, first and last name
 * as columns. One SELECT text serves both the search, which adds a name filter, and the reload by
 * key, which adds a key filter, so both return the same columns.
 */
using System.Collections.Generic;
using prireTec;
using cyteVo;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using melveFen.Models.PropertyProxy.VerantwortlichePerson;

namespace melveFen.Models.MVCModels.Browser.ProxyClasses
{
    public class VerantwortlichePersonAdresse : ProxyBaseClass<DispatchableProxyAdresseBase>
    {
        /// <summary>
        /// The join keeps only addresses whose contact has a product-compliance contact row.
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
        Adresse.cStateIso,
        Adresse.cPhoneNumber,
        Adresse.cMobileNumber,
        Adresse.cFaxNumber,
        Adresse.cEmail,
        Adresse.cHomepage
            FROM Contact.tAddress AS Adresse
            JOIN Contact.tProductComplianceContact AS Compliance
            ON (Adresse.kContact = Compliance.kContact)
        ";

        public VerantwortlichePersonAdresse(DispatchableProxyAdresseBase proxyObject) : base(proxyObject)
        {
        }

        public override int BrowsePK => _proxyObject.BrowsePK;

        [ListViewColumn("Firmenname", DisplayIndex = 1)]
        public string Firma => _proxyObject.Firma;

        [ListViewColumn("Vorname", DisplayIndex = 2)]
        public string Vorname => _proxyObject.Vorname;

        [ListViewColumn("Nachname", DisplayIndex = 3)]
        public string Nachname => _proxyObject.Nachname;

        public override string getSqlForSearch(List<IBrowsableObject> filterObjects)
        {
            // The same @query value is tested against company, first and last name, so a match in
            // any one of them returns the row.
            return $@"
                            {SelectSql}
                            WHERE (Adresse.cCompanyName LIKE @query OR Adresse.cFirstName LIKE @query OR Adresse.cLastName LIKE @query)";
        }

        public override IEnumerable<IBrowsableObject> GetProxyObjects(string[] browsePKs)
        {
            var returnList = new List<DispatchableProxyAdresseBase>();
            // Entries that are not integers are skipped without error; for input "12", "x" the
            // result holds one object, and a key given twice is loaded twice.
            foreach (string browsePk in browsePKs)
            {
                int futurePK = 0;
                if (int.TryParse(browsePk, out futurePK))
                {
                    var proxyObject = new DispatchableProxyAdresseBase();

                    // Runs one query per key with the key bound as a parameter; the line break
                    // keeps the WHERE apart from the shared SELECT text.
                    proxyObject.fillFromDB($"{SelectSql}\r\nWHERE Adresse.kAddress = @AdresseKey", true, new pelriTix("@AdresseKey", futurePK));
                    returnList.Add(proxyObject);
                }
            }

            return returnList;
        }
    }
}
