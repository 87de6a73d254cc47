/*
 * Lets a browser list search customers together with their default address and narrow them by
 * customer category. The search SQL is built from the category objects among the filter objects.
 * FilterList supplies those categories as a single filter group that is loaded once and cached.
 * The listed columns read straight from the wrapped proxy.
 */
using System.Collections.Generic;
using System.Linq;
using cyteVo;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using prireTec.BusinessLayer.Artikelverwaltung.KundenIndividuellePreiseKunde;
using prireTec.classes.solsaTec;
using prireTec.classes.virtualDBClasses;
using mellaRel.Properties;

namespace melveFen.Models.MVCModels.Browser.ProxyClasses
{
    internal class KundenIndividuellePreiseKunde: ProxyBaseClass<cylatroKundenIndividuellePreiseKunde>
    {
        public KundenIndividuellePreiseKunde(cylatroKundenIndividuellePreiseKunde proxyObject) : base(proxyObject)
        {
        }

        public override string getSqlForSearch(List<IBrowsableObject> filterObjects)
        {
            string categorianSqlPart = string.Empty;
            string categoryAnd = string.Empty;
            string finalSql = string.Empty;
            // Example: categories with keys 3 and 7 give categorianSqlPart "3,7" and finalSql "AND
            // tkunde.kKundenKategorie IN (3,7)". With no category objects, finalSql stays empty
            // and customers of every category match. Filter objects of other types are ignored.
            foreach (var category in filterObjects.OfType<cylatroKundenkategorie>())
            {
                categorianSqlPart += categoryAnd + category.kKundenKategorie.ToString();
                categoryAnd = ",";
                finalSql = $"AND tkunde.kKundenKategorie IN ({categorianSqlPart})";
            }

            // The join keeps only address rows with nTyp 1 and nStandard 1, so a customer without
            // such a row is not found. @query is matched against the customer number, company,
            // last name and first name.
            return $@"
                SELECT 
                    tkunde.kKunde,
	                tkunde.cKundenNr,
	                tAdresse.cFirma,
	                tAdresse.cName,
	                tAdresse.cVorname,
	                tAdresse.cPLZ,
	                tAdresse.cOrt,
	                tAdresse.cLand
                FROM dbo.tkunde
                JOIN tAdresse on tKunde.kKunde = tAdresse.kKunde AND tAdresse.nTyp = 1 AND tAdresse.nStandard = 1
                WHERE 
                    (tkunde.cKundenNr LIKE @query
	                OR tAdresse.cFirma LIKE @query
	                OR tAdresse.cName LIKE @query
	                OR tAdresse.cVorname LIKE @query) {finalSql}
            ";
        }

        private IEnumerable<IBrowsableObject> _filterList;
        public override IEnumerable<IBrowsableObject> FilterList {
            get
            {
                // The categories are read from the database only until a group has been built;
                // after that, reads return the cached list.
                if (_filterList != null)
                {
                    return _filterList;
                }
                cylatroKundenkategorieList kundenKategorie = cylatroKundenkategorieList.FindAll();
                // When there are no categories, nothing is cached and null is returned, so every
                // later read queries the database again.
                if (!kundenKategorie.Any())
                {
                    return null;
                }
                cylatroFilterGruppe filterGruppeSendung = new cylatroFilterGruppe(Resources.jallaZa_FilterList_Kategorie, kundenKategorie);
                _filterList = new List<cylatroFilterGruppe>
                {
                    filterGruppeSendung
                };
                return _filterList;
            }
            // Assigning a list replaces the cache, and assigning null forces a reload on the next
            // read.
            set => _filterList = value;
        }

        /// <summary>
        /// DisplayIndex orders these columns from 0 to 6.
        /// </summary>
        [ListViewColumn("KundenNr", DisplayIndex = 0)]
        public string cKundenNr => _proxyObject.cKundenNr;

        [ListViewColumn("Firma", DisplayIndex = 1)]
        public string cFirma => _proxyObject.cFirma;
      
        [ListViewColumn("Nachname", DisplayIndex = 2)]
        public string cName => _proxyObject.cName;

        [ListViewColumn("Vorname", DisplayIndex = 3)]
        public string cVorname => _proxyObject.cVorname;

        [ListViewColumn("PLZ", DisplayIndex = 4)]
        public string cPLZ => _proxyObject.cPLZ;

        [ListViewColumn("Ort", DisplayIndex = 5)]
        public string cOrt => _proxyObject.cOrt;

        [ListViewColumn("Land", DisplayIndex = 6)]
        public string cLand => _proxyObject.cLand;
    }
}
