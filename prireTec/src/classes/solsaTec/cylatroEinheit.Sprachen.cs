using System.ComponentModel;
using System.Data;

namespace prireTec.classes.solsaTec
{
    public partial class cylatroEinheit
    {
        private BindingList<cylatroEinheitsprache> _lSprachen;

        /// <summary>
        /// Eine neue, noch namenlose Einheit für die Einheitenverwaltung; <paramref name="nIndex"/> zählt die Versuche
        /// der Liste, eine neue Einheit aufzunehmen. Der Schlüssel wird erst beim Speichern vergeben.
        /// </summary>
        public static cylatroEinheit CreateNew(int nIndex)
        {
            return new cylatroEinheit();
        }

        /// <summary>
        /// Die Namen der Einheit in jeder verwendeten Sprache (tSpracheUsed), die Standardsprache zuerst; einmal gelesen.
        /// </summary>
        public BindingList<cylatroEinheitsprache> Sprachen
        {
            get
            {
                if (_lSprachen == null)
                {
                    _lSprachen = new BindingList<cylatroEinheitsprache>();
                    DataTable oZeilen = DB.getDataRows(
                        "SELECT @kEinheit AS kEinheit, s.kSprache, s.cNameDeu AS Sprache, ISNULL(e.cName, '') AS cName FROM tSpracheUsed s " +
                        "LEFT JOIN tEinheitSprache e ON e.kSprache = s.kSprache AND e.kEinheit = @kEinheit ORDER BY s.nStandard DESC, s.kSprache",
                        new pelriTix("@kEinheit", kEinheit));
                    foreach (DataRow oZeile in oZeilen.Rows)
                    {
                        var oSprache = new cylatroEinheitsprache();
                        oSprache.fillFromDataRow(oZeile);
                        _lSprachen.Add(oSprache);
                    }
                }
                return _lSprachen;
            }
        }
    }
}
