using System.Collections.Generic;
using System.Linq;
using CYLATRO.Ausgabe.Elemente;

namespace CYLATRO.Ausgabe.Vorlagensets
{
    /// <summary>
    /// The type of a template set: the document or list its templates print (its number is the one stored in
    /// Report.tVorlagenset.nVorlagensettyp), or a group of such types in the tree of the template management.
    /// </summary>
    public sealed class Vorlagensettyp
    {
        private const Vorlagentypen Beleg = Vorlagentypen.Drucken | Vorlagentypen.Faxen | Vorlagentypen.Mailen | Vorlagentypen.Speichern | Vorlagentypen.Exportieren | Vorlagentypen.GlobaleVorlagen | Vorlagentypen.Binaer | Vorlagentypen.Vorlagen;
        private const Vorlagentypen Liste = Vorlagentypen.Drucken | Vorlagentypen.Mailen | Vorlagentypen.Speichern | Vorlagentypen.Exportieren | Vorlagentypen.Binaer | Vorlagentypen.Vorlagen;
        private const Vorlagentypen Etikett = Vorlagentypen.Etiketten | Vorlagentypen.Speichern | Vorlagentypen.Exportieren | Vorlagentypen.Binaer | Vorlagentypen.Vorlagen;
        private const Vorlagentypen Nachricht = Vorlagentypen.Mailen | Vorlagentypen.Binaer | Vorlagentypen.Vorlagen;
        private const Vorlagentypen Gruppe = Vorlagentypen.Binaer | Vorlagentypen.Vorlagen;

        private static readonly Dictionary<int, Vorlagensettyp> Alle = new Dictionary<int, Vorlagensettyp>();

        public static readonly Vorlagensettyp Angebot = new Vorlagensettyp(0, "Angebot", Beleg);
        public static readonly Vorlagensettyp Auftrag = new Vorlagensettyp(1, "Auftrag", Beleg);
        public static readonly Vorlagensettyp Rechnung = new Vorlagensettyp(2, "Rechnung", Beleg | Vorlagentypen.ZUGFeRD);
        public static readonly Vorlagensettyp Lieferschein = new Vorlagensettyp(3, "Lieferschein", Beleg);
        public static readonly Vorlagensettyp Rechnungskorrektur = new Vorlagensettyp(4, "Rechnungskorrektur", Beleg | Vorlagentypen.ZUGFeRD);
        public static readonly Vorlagensettyp Preisliste = new Vorlagensettyp(5, "Preisliste", Liste);
        public static readonly Vorlagensettyp Kundendetails = new Vorlagensettyp(7, "Kundendetails", Liste);
        public static readonly Vorlagensettyp Kundennachricht = new Vorlagensettyp(8, "Kundennachricht", Nachricht);
        public static readonly Vorlagensettyp Lagerbewertung = new Vorlagensettyp(10, "Lagerbewertung", Liste);
        public static readonly Vorlagensettyp Inventurdifferenzliste = new Vorlagensettyp(11, "Inventurdifferenzliste", Liste);
        public static readonly Vorlagensettyp Artikeletikett = new Vorlagensettyp(12, "Artikeletikett", Etikett);
        public static readonly Vorlagensettyp Versandetikett = new Vorlagensettyp(13, "Versandetikett", Etikett);
        public static readonly Vorlagensettyp Lieferantennachricht = new Vorlagensettyp(14, "Lieferantennachricht", Nachricht);
        public static readonly Vorlagensettyp Versandliste = new Vorlagensettyp(15, "Versandliste", Liste);
        /// <summary>The packing list of an order and the warehouse packing list of several (numbers chosen: no file gives them).</summary>
        public static readonly Vorlagensettyp Packliste = new Vorlagensettyp(16, "Packliste", Liste);
        public static readonly Vorlagensettyp Lagerpackliste = new Vorlagensettyp(17, "Lagerpackliste", Liste);
        public static readonly Vorlagensettyp Lagerplatzetikett = new Vorlagensettyp(19, "Lagerplatzetikett", Etikett);
        public static readonly Vorlagensettyp Lieferantenbestellung = new Vorlagensettyp(20, "Lieferantenbestellung", Beleg);
        public static readonly Vorlagensettyp Lieferantenbestellungerinnerung = new Vorlagensettyp(21, "Lieferantenbestellungerinnerung", Beleg);
        public static readonly Vorlagensettyp Lieferantenpreisanfrage = new Vorlagensettyp(22, "Lieferantenpreisanfrage", Beleg);
        public static readonly Vorlagensettyp Fulfillmentauftrag = new Vorlagensettyp(23, "Fulfillmentauftrag", Beleg);
        public static readonly Vorlagensettyp Pickliste = new Vorlagensettyp(26, "Pickliste", Liste);
        public static readonly Vorlagensettyp Einlagerungsliste = new Vorlagensettyp(27, "Einlagerungsliste", Liste);
        public static readonly Vorlagensettyp WmsInventurliste = new Vorlagensettyp(28, "WMS-Inventurliste", Liste);
        public static readonly Vorlagensettyp Zahlungseingang = new Vorlagensettyp(29, "Zahlungseingang", Nachricht);
        public static readonly Vorlagensettyp Versandbenachrichtigung = new Vorlagensettyp(30, "Versandbenachrichtigung", Nachricht);
        public static readonly Vorlagensettyp Mahnung = new Vorlagensettyp(31, "Mahnung", Beleg);
        public static readonly Vorlagensettyp Retoure = new Vorlagensettyp(32, "Retoure", Beleg);
        public static readonly Vorlagensettyp RetourenetikettEMail = new Vorlagensettyp(33, "Retourenetikett", Etikett | Vorlagentypen.Mailen);
        public static readonly Vorlagensettyp Adressetikett = new Vorlagensettyp(34, "Adressetikett", Etikett);
        public static readonly Vorlagensettyp Gutschein = new Vorlagensettyp(43, "Gutschein", Beleg);
        public static readonly Vorlagensettyp Preisschild = new Vorlagensettyp(99, "Preisschild", Etikett);

        /// <summary>The groups of the tree; their building blocks and attachments serve all types under them.</summary>
        public static readonly Vorlagensettyp Belege = new Vorlagensettyp(1001, "Belege", Gruppe, Angebot, Auftrag, Rechnung, Rechnungskorrektur, Lieferschein, Mahnung, Retoure, Gutschein, Fulfillmentauftrag, Lieferantenbestellung, Lieferantenbestellungerinnerung, Lieferantenpreisanfrage);
        public static readonly Vorlagensettyp Listen = new Vorlagensettyp(1002, "Listen", Gruppe, Preisliste, Kundendetails, Lagerbewertung, Inventurdifferenzliste, Versandliste, Packliste, Lagerpackliste, Pickliste, Einlagerungsliste, WmsInventurliste);
        public static readonly Vorlagensettyp Etiketten = new Vorlagensettyp(1003, "Etiketten", Gruppe, Artikeletikett, Versandetikett, Lagerplatzetikett, RetourenetikettEMail, Adressetikett, Preisschild);
        public static readonly Vorlagensettyp Nachrichten = new Vorlagensettyp(1004, "Nachrichten", Gruppe, Kundennachricht, Lieferantennachricht, Zahlungseingang, Versandbenachrichtigung);

        /// <summary>The root of the tree.</summary>
        public static readonly Vorlagensettyp Root = new Vorlagensettyp(1000, "Vorlagen", Gruppe, Belege, Listen, Etiketten, Nachrichten);

        private Vorlagensettyp(int id, string name, Vorlagentypen erlaubteVorlagentypen, params Vorlagensettyp[] children)
        {
            Id = id;
            Name = name;
            ErlaubteVorlagentypen = erlaubteVorlagentypen;
            Children = children;
            AusgabeElementFactory = new VorgangAusgabeElementFactory(this);
            Alle[id] = this;
        }

        public int Id { get; }

        public string Name { get; }

        /// <summary>The kinds of templates that sets of this type hold.</summary>
        public Vorlagentypen ErlaubteVorlagentypen { get; }

        /// <summary>The types under this node of the tree; empty for a type of template sets.</summary>
        public IEnumerable<Vorlagensettyp> Children { get; }

        /// <summary>Creates the business objects that the templates of this type print.</summary>
        public IAusgabeElementFactory AusgabeElementFactory { get; }

        /// <summary>The names of the groups of the tree, which hold no template sets of their own.</summary>
        public static IList<string> VorlagensetBelege => GetAllNodes().Where(typ => typ.Children.Any()).Select(typ => typ.Name).ToList();

        /// <summary>The numbers of the groups of the tree.</summary>
        public static IList<int> VorlagensetBelegeId => GetAllNodes().Where(typ => typ.Children.Any()).Select(typ => typ.Id).ToList();

        /// <summary>Every node of the tree, the groups first, each before the types under it.</summary>
        public static IEnumerable<Vorlagensettyp> GetAll() => GetAllNodes();

        /// <summary>
        /// The output element of a printable business object: a pick list with its key, else the object through the factory
        /// of its type of template sets; null for an object of no type.
        /// </summary>
        public static IAusgabeElement GetAusgabeElement(CYLATRO.Database.Ausgabe.Interfaces.IPrintable objekt)
        {
            switch (objekt)
            {
                case prireTec.classes.solsaTec.cylatroPickliste pickliste:
                    return new melveFen.Classes.Ausgabe.Elemente.PicklisteAusgabeElement(pickliste.kPickliste);
            }
            Vorlagensettyp typ = melveFen.Classes.Ausgabe.Elemente.AusgabeElementVorlagensettyp.Von(objekt.GetType());
            return typ != null && typ.AusgabeElementFactory.TryGetAusgabeElement(null, objekt, out IAusgabeElement element) ? element : null;
        }

        public static explicit operator Vorlagensettyp(int id) => Alle.TryGetValue(id, out Vorlagensettyp typ) ? typ : null;

        public static explicit operator int(Vorlagensettyp typ) => typ.Id;

        public override string ToString() => Name;

        private static IEnumerable<Vorlagensettyp> GetAllNodes()
        {
            var stack = new Stack<Vorlagensettyp>();
            stack.Push(Root);
            while (stack.Count > 0)
            {
                Vorlagensettyp typ = stack.Pop();
                yield return typ;
                foreach (Vorlagensettyp child in typ.Children.Reverse())
                {
                    stack.Push(child);
                }
            }
        }
    }
}
