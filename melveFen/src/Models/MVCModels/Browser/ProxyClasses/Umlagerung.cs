/*
 * Wraps a stock transfer for the browser list, showing the number of its linked order as the only
 * column and supplying the search SQL that finds transfers by that number.
 */
using System.Collections.Generic;
using prireTec;
using prireTec.classes.solsaTec;
using cyteVo;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

namespace melveFen.Models.MVCModels.Browser.ProxyClasses
{
    internal class Umlagerung : ProxyBaseClass<cylatroUmlagerung>
    {
        public Umlagerung(cylatroUmlagerung proxyObject) : base(proxyObject)
        {
        }

        /// <summary>
        /// The browse key is taken from the wrapped transfer.
        /// </summary>
        public override int BrowsePK => _proxyObject.BrowsePK;

        [ListViewColumn("Umlagerung", DisplayIndex = 1, MinimumWidth = 20, FillsFreeSpace = true)]
        public string UmlagerungsNummer => _proxyObject.Auftrag.cAuftragsNr;

        public override string getSqlForSearch(List<IBrowsableObject> filterObjects)
        {
            // The WHERE clause matches @query against the linked order's number.
            return @"
                SELECT dbo.tUmlagerung.kUmlagerung, dbo.tUmlagerung.kBestellung, dbo.tUmlagerung.kQuellLager, dbo.tUmlagerung.kZielLager, dbo.tUmlagerung.kStreckenLager, dbo.tUmlagerung.kLieferantenBestellung
                FROM dbo.tUmlagerung
                JOIN dbo.tWarenLager as QuellLager on dbo.tUmlagerung.kQuellLager = QuellLager.kWarenLager
                JOIN dbo.tWarenLager as ZielLager on dbo.tUmlagerung.kZielLager = ZielLager.kWarenLager
                JOIN dbo.tWarenLager as StreckenLager on dbo.tUmlagerung.kStreckenLager = StreckenLager.kWarenLager
                JOIN Verkauf.tAuftrag AS tAuftrag on dbo.tUmlagerung.kBestellung = tAuftrag.kAuftrag
                JOIN dbo.tLieferantenBestellung on dbo.tUmlagerung.kLieferantenBestellung = dbo.tLieferantenBestellung.kLieferantenBestellung
                WHERE tAuftrag.cAuftragsNr LIKE '%' + @query + '%'
            ";
        }
    }
}
