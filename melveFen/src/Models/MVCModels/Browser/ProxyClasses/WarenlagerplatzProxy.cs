/*
 * Exposes a warehouse storage-location record to a browser list view by wrapping it and forwarding
 * selected fields through the inherited _proxyObject field. The ListViewColumn attributes on those
 * properties set each column's header and position. getSqlForSearch supplies the SQL statement
 * used to search the underlying table.
 */
using System.Collections.Generic;
using prireTec;
using prireTec.classes.solsaTec;
using cyteVo;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

namespace melveFen.Models.MVCModels.Browser.ProxyClasses
{
    /// <summary>
    ///     Proxy Objekt für die Lager Klasse.
    /// </summary>
    public class WarenlagerplatzProxy : ProxyBaseClass<cylatroWarenlagerplatz>
    {
        #region Constructor

        /// <summary>
        ///     Initializes a new instance of the <see cref="WarenlagerplatzProxy" /> class.
        /// </summary>
        /// <param name="proxyObject">Das tatsächliche Datenbankobjekt.</param>
        public WarenlagerplatzProxy(cylatroWarenlagerplatz proxyObject) : base(proxyObject)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// DisplayIndex values 0 to 6 fix the left-to-right column order, so Name comes first and
        /// Sortiernummer last.
        /// </summary>
        [ListViewColumn("Name", DisplayIndex = 0)]
        public string cName => _proxyObject.cName;
        
        /// <summary>
        /// Each expression-bodied property reads the wrapped object on every access, so the list
        /// shows its current values.
        /// </summary>
        [ListViewColumn("Kommentar", DisplayIndex = 1)]
        public string cKommentar => _proxyObject.cKommentar;
        
        [ListViewColumn("Länge", DisplayIndex = 2)]
        public double fLaenge => _proxyObject.fLaenge;
        
        [ListViewColumn("Breite", DisplayIndex = 3)]
        public double fBreite => _proxyObject.fBreite;
        
        [ListViewColumn("Höhe", DisplayIndex = 4)]
        public double fHoehe => _proxyObject.fHoehe;
        
        /// <summary>
        /// The value is passed through unchanged; no unit conversion happens here.
        /// </summary>
        [ListViewColumn("Maximales Gewicht", DisplayIndex = 5)]
        public double fGewichtMax => _proxyObject.fGewichtMax;
        
        [ListViewColumn("Sortiernummer", DisplayIndex = 6)]
        public int nSort => _proxyObject.nSort;
        
        #region Search Methods

        /// <summary>
        /// Gibt ein SQL-Statement mit folgenden Filtern zurück:
        ///  - Lagerplatztyp ungleich 10
        ///  - like @query auf Name, Kommentar, Maße, Gewicht und Sortiernummer
        /// </summary>
        public override string getSqlForSearch(List<IBrowsableObject> filterObjects)
        {
            // The statement adds no % or _ wildcards, so @query matches exactly unless the
            // caller's parameter value contains them. For example, "%Regal%" finds any name or
            // comment containing "Regal". Rows whose kWarenLagerPlatzTyp equals 10 are always
            // excluded, whatever the query matches.
            return "\tSELECT *\r\n" +
                   "\tFROM [tWarenLagerPlatz]\r\n" +
                   "\tWHERE dbo.tWarenLagerPlatz.kWarenLagerPlatzTyp <> 10\r\n" +
                   "\tAND(\r\n" +
                   "\t\tdbo.tWarenLagerPlatz.cName LIKE @query\r\n" +
                   "\t\tOR dbo.tWarenLagerPlatz.cKommentar LIKE @query\r\n" +
                   "\t\tOR dbo.tWarenLagerPlatz.fLaenge LIKE @query\r\n" +
                   "\t\tOR dbo.tWarenLagerPlatz.fBreite LIKE @query\r\n" +
                   "\t\tOR dbo.tWarenLagerPlatz.fHoehe LIKE @query\r\n" +
                   "\t\tOR dbo.tWarenLagerPlatz.fGewichtMax LIKE @query\r\n" +
                   "\t\tOR dbo.tWarenLagerPlatz.nSort LIKE @query\r\n" +
                   "\t)";
        }
        #endregion
        #endregion
    }
}
