/*
 * Shows each pick of a pick list as a browser row. The search query expands every pick-list
 * position through WMS.ifPicklistePick and joins the owning pick list and its creation status to
 * add a dAngelegt column. The properties read the wrapped cylatroPicklistePick, including that
 * added column, and the attributed ones become read-only list columns.
 */
using prireTec.classes.virtualDBClasses;
using System.Collections.Generic;
using cylatro.DispatcherFramework;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using prireTec.classes.solsaTec;
using cyteVo;

namespace melveFen.Models.MVCModels.Browser.ProxyClasses
{
    internal class PickBrowserProxy: ProxyBaseClass<cylatroPicklistePick>
    {
        public PickBrowserProxy(cylatroPicklistePick proxyObject)
            : base(proxyObject)
        {
        }
        public override string getSqlForSearch(List<IBrowsableObject> filterObjects)
        {
            // Each row holds every column of the pick plus dAngelegt, the timestamp of the status
            // that the pick list references through kPicklisteStatusAngelegt. The inner joins
            // leave out picks whose pick list or creation status has no match, and DISTINCT
            // removes duplicate rows.
            return "SELECT DISTINCT\r\n        Pick.* ,\r\n        StatusAngelegt.dZeitstempel AS dAngelegt\r\nFROM    dbo.tPicklistePos AS Pos\r\n        CROSS APPLY WMS.ifPicklistePick(Pos.kPicklistePos) AS Pick\r\n        JOIN dbo.tPickliste AS Pickliste ON Pickliste.kPickliste = Pick.kPickliste\r\n        JOIN dbo.tPicklisteStatus AS StatusAngelegt ON StatusAngelegt.kPicklisteStatus = Pickliste.kPicklisteStatusAngelegt";
        }
        [ListViewColumn("Name", IsEditable = false, DisplayIndex = 1)]
        public string Name
        {
            get
            {
                return _proxyObject.DisplayValue;
            }
        }

        [ListViewColumn("Angelegt", IsEditable = false, DisplayIndex = 2)]
        public System.DateTime Angelegt
        {
            get
            {
                // dAngelegt is the alias that the search query adds, so it is read by column name.
                return _proxyObject.GetDateTimeOrDefault("dAngelegt");
            }
        }

        [ListViewColumn("Status Pickliste", IsEditable = false, DisplayIndex = 2)]
        public cylatroPicklistestatusBase.Status Status
        {
            // The numeric status is cast to the Status enum. Status reads nStatusPickliste, while
            // StatusPick reads nStatusPosition.
            get { return (cylatroPicklistestatusBase.Status)_proxyObject.nStatusPickliste; }
        }
        
        [ListViewColumn("Status Pick", IsEditable = false, DisplayIndex = 2)]
        public cylatroPicklistestatusBase.Status StatusPick
        {
            get { return (cylatroPicklistestatusBase.Status)_proxyObject.nStatusPosition; }
        }

        [ListViewColumn("Platz", IsEditable = false, DisplayIndex = 3)]
        public string Platz
        {
            get
            {
                return _proxyObject.cPlatzName;
            }
        }

        [ListViewColumn("Artikelnummer", IsEditable = false, DisplayIndex = 3)]
        public string Artikelnummer
        {
            get
            {
                return _proxyObject.cArtNr;
            }
        }

        [ListViewColumn("Anzahl", IsEditable = false, DisplayIndex = 3)]
        public double Anzahl
        {
            get
            {
                return _proxyObject.fAnzahl;
            }
        }

        /// <summary>
        /// Charge and MHD have no ListViewColumn attribute, unlike the properties above.
        /// </summary>
        public string Charge
        {
            get
            {
                return _proxyObject.cChargenNr;
            }
        }

        public System.DateTime MHD
        {
            get
            {
                return _proxyObject.dMHD;
            }
        }
        public override int  BrowsePK
        {
            get
            {
                // The browse key comes from the wrapped object's own BrowsePK.
                return _proxyObject.BrowsePK;
            }
        }
    }
}
