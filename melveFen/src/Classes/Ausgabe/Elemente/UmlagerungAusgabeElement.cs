/*
 * Presents one or more stock transfers (cylatroUmlagerung) as a parent output element whose
 * children are the related orders, delivery notes, warehouse pick list, pack lists and shipping
 * labels. Each child is built on first access and cached, and is bound to a Find and a Count
 * method of this instance. The Find methods take each loaded transfer from the base class's
 * Vorgänge, use its kBestellung as the link, and load the matching documents in one call. The
 * static Factory supplies empty, single and design-time instances.
 */
using System.Collections.Generic;
using System.Linq;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Ausgabe;
using prireTec.classes.virtualDBClasses;
using lanvaFen.Linq;

namespace melveFen.Classes.Ausgabe.Elemente
{
    public class UmlagerungAusgabeElement : AusgabeVaterElementList<cylatroUmlagerung, int>
    {
        private IAusgabeKindElement _lagerpackliste;
        private IAusgabeKindElement _packliste;
        private IAusgabeKindElement _lieferscheine;
        private IAusgabeKindElement _versandetikett;
        private IAusgabeKindElement _auftrag;

        private IEnumerable<IAusgabeKindElement> _kindElemente;

        public UmlagerungAusgabeElement(cylatroUmlagerung element) : base(element)
        {
        }

        public UmlagerungAusgabeElement(IList<int> keys) : base(keys)
        {
        }

        public UmlagerungAusgabeElement(int key) : base(key)
        {
        }

        public UmlagerungAusgabeElement(IList<cylatroUmlagerung> elemente) : base(elemente)
        {
        }


        public IAusgabeKindElement Packliste
        {
            // Child ids are InterneId plus a fixed offset (Auftrag 1, Packliste 2, Lagerpackliste
            // 3, Versandetikett 4, Lieferschein 5), so with InterneId 100 the pack list child gets
            // 102.
            get { return _packliste ?? (_packliste = new AusgabeKindElementList<cylatroPackliste>(InterneId + 2, "Packliste", FindPacklisten, CountPacklisten)); }
        }

        public IAusgabeKindElement Lagerpackliste
        {
            get { return _lagerpackliste ?? (_lagerpackliste = new AusgabeKindElementSingle<cylatroLagerpackliste>(InterneId + 3, "Lagerpackliste", FindLagerpackliste, CountLagerpackliste)); }
        }

        public IAusgabeKindElement Versandetikett
        {
            get { return _versandetikett ?? (_versandetikett = new AusgabeKindElementSingle<cylatroVersandetikettList>(InterneId + 4, "Versandetikett", FindVersandetiketten, CountVersandetiketten)); }
        }

        public IAusgabeKindElement Lieferschein
        {
            get { return _lieferscheine ?? (_lieferscheine = new AusgabeKindElementList<cylatroLieferschein>(InterneId + 5, "Lieferschein", FindLieferscheine, CountLieferscheine)); }
        }

        public IAusgabeKindElement Auftrag
        {
            get { return _auftrag ?? (_auftrag = new AusgabeKindElementList<cylatroAuftrag>(InterneId + 1, "Auftrag", FindAuftraege, CountAuftraege)); }
        }

        public override string Name { get { return "Umlagerung"; } }
        protected override int GetKey(cylatroUmlagerung oVorgang)
        {
            return oVorgang.kUmlagerung;
        }

        /// <summary>
        /// Loads the complete transfers for all keys through getSortedList, which is given each
        /// loaded record's kUmlagerung as its key.
        /// </summary>
        protected override IEnumerable<cylatroUmlagerung> GetVorgänge()
        {
            return ((IEnumerable<int>)Keys).getSortedList(cylatroUmlagerungList.FindComplete,
                umlagerung => umlagerung.kUmlagerung);
        }

        public override IEnumerable<IAusgabeKindElement> KindElemente
        {
            get
            {
                // Built once on first read; the array order, not the id offsets, is the order
                // callers get, so Lieferschein (offset 5) comes before Lagerpackliste (offset 3).
                return _kindElemente ?? (_kindElemente = new IAusgabeKindElement[]
                {
                    Auftrag,
                    Lieferschein,
                    Lagerpackliste,
                    Packliste,
                    Versandetikett
                });
            }
        }







        /// <summary>
        /// Reports 1 for any non-empty key set and 0 for none, matching FindVersandetiketten, which
        /// loads the labels of all transfers as one list.
        /// </summary>
        private int CountVersandetiketten()
        {
            if (!Keys.Any()) return 0;

            return 1;
        }

        /// <summary>
        /// Counts one delivery-note output even though FindLieferscheine can return several; with
        /// no keys it is 0.
        /// </summary>
        private int CountLieferscheine()
        {
            if (!Keys.Any()) return 0;

            return 1;
        }

        private int CountLagerpackliste()
        {
            if (!Keys.Any()) return 0;

            return 1;
        }

        /// <summary>
        /// One pack list per transfer key, so three keys give a count of 3.
        /// </summary>
        private int CountPacklisten()
        {
            return Keys.Count();
        }

        private int CountAuftraege()
        {
            return Keys.Count();
        }

        /// <summary>
        /// Returns null on an empty key set; otherwise it collects the kBestellung of every loaded
        /// transfer and hands that sequence to the loader in one call, as the other finders do.
        /// </summary>
        private cylatroVersandetikettList FindVersandetiketten()
        {
            if (!Keys.Any()) return null;

            return cylatroVersandetikettList.FindCompleteByAuftrag(Vorgänge.Select(o => o.kBestellung));
        }

        private IEnumerable<cylatroAuftrag> FindAuftraege()
        {
            if (!Keys.Any()) return null;

            return cylatroAuftragList.FindComplete(Vorgänge.Select(o => o.kBestellung));
        }

        private IEnumerable<cylatroLieferschein> FindLieferscheine()
        {
            if (!Keys.Any()) return null;

            return cylatroLieferscheinList.FindCompleteByAuftrag(Vorgänge.Select(o => o.kBestellung));
        }

        private cylatroLagerpackliste FindLagerpackliste()
        {
            if (!Keys.Any()) return null;

            return cylatroLagerpackliste.CreateFromAuftrag(Vorgänge.Select(o => o.kBestellung));
        }

        /// <summary>
        /// Unlike the other finders this one has no empty-key check; it passes the order keys
        /// through getSortedList with kBestellung as each pack list's key.
        /// </summary>
        private IEnumerable<cylatroPackliste> FindPacklisten()
        {
            return Vorgänge.Select(o => o.kBestellung).getSortedList(cylatroPacklisteList.FindCompleteByAuftrag, packliste => packliste.kBestellung);
        }

        /// <summary>
        /// Counts the loaded transfers in Vorgänge rather than the keys.
        /// </summary>
        protected override int GetCount()
        {
            return Vorgänge.Count();
        }

        /// <summary>
        /// Empty wraps a new blank transfer, SingleFactory wraps a given one, and
        /// DesignElementFactory takes FirstOrEmpty of cylatroUmlagerungList.FindLast().
        /// </summary>
        internal static readonly IAusgabeElementFactory Factory = new BaseAusgabeElementFactory<cylatroUmlagerung>()
        {
            Empty = new UmlagerungAusgabeElement(new cylatroUmlagerung()),
            DesignElementFactory = () => cylatroUmlagerungList.FindLast().FirstOrEmpty(),
            SingleFactory = outputable => new UmlagerungAusgabeElement(outputable),
            DesignElementBrowser = () =>
            {
                var browserResult = DesignObjektBrowser.Run(typeof(cylatroUmlagerung));
                // A cancelled browser yields null; otherwise the chosen row's kUmlagerung (0 if
                // absent) builds the transfer passed back.
                if (browserResult != null) return new cylatroUmlagerung(browserResult.GetInt32OrDefault("kUmlagerung", 0));
                return null;
            }
        };
    }
}
