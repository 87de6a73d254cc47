/*
 * Presents one pick as a table of its orders. The constructor loads the dispatchable orders linked
 * to the pick's BrowsePK and adds each one wrapped in an Auftrag.Auftrag. The properties expose
 * the pick's position count and load its order positions lazily on first read.
 */
using System.ComponentModel;
using System.Linq;
using CYLATRO.Framework.Core.Tools.Attributes;
using prireTec;
using prireTec.classes.solsaTec.Verkauf;
using prireTec.classes.virtualDBClasses;


namespace melveFen.Models.PropertyProxy.Pickliste
{
    public class PickBestellungenProxyList : prireTecTable<Auftrag.Auftrag>
    {
        /// <summary>
        /// Every member reads this pick. It is assigned only in the constructor.
        /// </summary>
        private readonly cylatroPicklistePick _pick;
        /// <summary>
        /// Cache behind BestellPositionen. It stays null until first read, and later reads return
        /// the same list without querying again.
        /// </summary>
        private cylatroAuftragpositionList _bestellposList;


        public const string TABLE_NAME = "[Verkauf].[tAuftrag]";


        /// <summary>
        ///     Anzahl der Bestellungspositionen, zugeordnet zum Pick
        /// </summary>
        [Visible(VisibleAttributeModes.TableView)]
        [Description("Anzahl der Auftragspositionen welche diesem Pick zugeordneten sind")]
        [DisplayName("Anzahl Positionen")]
        public double AnzahlBestellPositionenWorkflow => _pick.fAnzahlBestellpos;

        /// <summary>
        ///     Anzahl der Bestellungspositionen, zugeordnet zum Pick
        /// </summary>
        [Visible(VisibleAttributeModes.ObjectView)]
        [Description("Anzahl der Auftragspositionen welche diesem Pick zugeordneten sind")]
        [DisplayName("AnzahlPositionen")]
        public double AnzahlBestellPositionen => _pick.fAnzahlBestellpos;

        /// <summary>
        ///     Die Bestellpositionen, zugeordnet zum Pick
        /// </summary>
        [Description("Enthält die Liste der für diesen Pick zugeordneten Auftragspositionen")]
        [DisplayName("Positionen")]
        [Visible(VisibleAttributeModes.WorklowView)]
        public cylatroAuftragpositionList BestellPositionen =>
            _bestellposList ?? (_bestellposList = cylatroAuftragpositionList.FindByPick(_pick.BrowsePK));


        public PickBestellungenProxyList(cylatroPicklistePick pick)
        {
            _pick = pick;

            // The order lookup runs only when the pick reports at least one order. For zero or a
            // negative count the table stays empty and no query is made.
            if (pick.fAnzahlBestellung > 0)
            {
                DispatchableAuftragList bestellungen = DispatchableAuftragList.FindByPick(pick.BrowsePK);

                // An empty result adds nothing. Otherwise each order becomes one table row, in the
                // order FindByPick returned them.
                if (bestellungen.Any()) AddRange(bestellungen.Select(a => new Auftrag.Auftrag(a)));
            }
        }

        /// <summary>
        /// Reports the fixed TABLE_NAME for every instance.
        /// </summary>
        public override string TableName => TABLE_NAME;
    }
}
