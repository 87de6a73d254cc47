using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Ausgabe.Contracts;
using CYLATRO.Ausgabe.Einstellungen;
using CYLATRO.Ausgabe.Elemente;
using CYLATRO.Ausgabe.Vorlagensets;
using prireTec.Attributes;
using melveFen.Classes.Ausgabe;
using melveFen.Classes.Ausgabe.Elemente;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Versand.Versandkonfiguration
{
    /// <summary>
    /// The shipping configuration of a delivery note in a warehouse: the packing station's output rules
    /// (<see cref="cylatroVersandkonfiguration"/>, edited in VersandkonfigurationBearbeiten) that apply to it, and the
    /// documents they put out through the output (<see cref="AusgabeController"/>).
    /// </summary>
    public class Versandkonfiguration
    {
        private readonly cylatroLieferschein _oLieferschein;
        private readonly int _kWarenlager;
        private readonly bool _bUmlagerung;
        private readonly int _kBestellung;
        private readonly int _kBenutzer;
        /// <summary>The shipping method chosen at the packing station; null: the order's own.</summary>
        private readonly int? _kVersandArt;

        public Versandkonfiguration(cylatroLieferschein oLieferschein, int kWarenlager, bool bUmlagerung)
        {
            _oLieferschein = oLieferschein;
            _kWarenlager = kWarenlager;
            _bUmlagerung = bUmlagerung;
            _kBestellung = oLieferschein.kBestellung;
            _kBenutzer = oLieferschein.getInt("kBenutzer");
        }

        /// <summary>
        /// The configuration of an order before it is packed (no delivery note yet), for the packing user, in the warehouse,
        /// with the shipping method chosen at the packing station (0: none).
        /// </summary>
        public Versandkonfiguration(int kBestellung, int kBenutzer, int kWarenlager, int kVersandArt)
        {
            _kBestellung = kBestellung;
            _kBenutzer = kBenutzer;
            _kWarenlager = kWarenlager;
            _kVersandArt = kVersandArt;
        }

        /// <summary>Whether the delivery note belongs to a stock transfer rather than an order.</summary>
        public bool IstUmlagerung => _bUmlagerung;

        /// <summary>
        /// The rules that apply to the delivery note: its kind (order or transfer), warehouse, shipping method, company,
        /// shop, customer group and packing user pass their restrictions. A rule that restricts anything else (countries,
        /// goods value, weight, dimensions, product groups, platforms, payment methods, shipping classes, custom fields,
        /// item conditions, partial deliveries, differing addresses) does not apply: the record layer gives the
        /// delivery note none of these yet.
        /// </summary>
        public IList<cylatroVersandkonfiguration> Regeln()
        {
            var oBestellung = new cylatroBestellung(_kBestellung);
            return cylatroVersandkonfigurationList.FindAll().Where(oRegel => Gilt(oRegel, oBestellung)).ToList();
        }

        private bool Gilt(cylatroVersandkonfiguration oRegel, cylatroBestellung oBestellung)
        {
            if (oRegel.nAuftragsArt == cylatroVersandkonfigurationBase.AuftragsArt.NurAuftraege && _bUmlagerung
                || oRegel.nAuftragsArt == cylatroVersandkonfigurationBase.AuftragsArt.NurUmlagerungen && !_bUmlagerung)
                return false;
            if (oRegel.kWarenlager > 0 && oRegel.kWarenlager != _kWarenlager)
                return false;
            if (!string.IsNullOrWhiteSpace(oRegel.cVersandartListe) || oRegel.nAlleOhneVersandart == 1)
            {
                int kVersandArt = _kVersandArt ?? oBestellung.tVersandArt_kVersandArt;
                bool bOhne = kVersandArt <= 0 && oRegel.nAlleOhneVersandart == 1;
                if (!bOhne && !Schluessel(oRegel.cVersandartListe).Contains(kVersandArt))
                    return false;
            }
            if (!Passt(oRegel.cFirmen, oBestellung.kFirma) || !Passt(oRegel.cShops, oBestellung.kShop)
                || !Passt(oRegel.cBenutzer, _kBenutzer)
                || !string.IsNullOrWhiteSpace(oRegel.cKundengruppen) && !Passt(oRegel.cKundengruppen, oBestellung.Kunde.kKundenGruppe))
                return false;
            return string.IsNullOrWhiteSpace(oRegel.cLaenderListeISO) && oRegel.fWertBis <= 0 && oRegel.fGewichtMax <= 0
                && oRegel.nArtikelBreiteBis <= 0 && oRegel.nArtikelHoeheBis <= 0 && oRegel.nArtikelLaengeBis <= 0
                && string.IsNullOrWhiteSpace(oRegel.cWarengruppen) && oRegel.nAlleOhneWarengruppe == 0
                && string.IsNullOrWhiteSpace(oRegel.cPlattformen) && string.IsNullOrWhiteSpace(oRegel.cZahlungsarten)
                && oRegel.nAlleOhneZahlungsart == 0 && string.IsNullOrWhiteSpace(oRegel.cVersandklassen)
                && oRegel.nAusfuehrungBei == cylatroVersandkonfigurationBase.AusfuehrungBei.JederAuslieferung
                && oRegel.nDiffAdressRechnungLieferschein == cylatroVersandkonfigurationBase.DiffAdressRechnungLieferschein.ImmerAusgeben
                && !HatFelderOderZustaende(oRegel);
        }

        /// <summary>Whether the rule restricts the articles' custom fields or item conditions (rows of its own).</summary>
        private static bool HatFelderOderZustaende(cylatroVersandkonfiguration oRegel)
        {
            string cAnzahl = DB.getScalar("SELECT (SELECT COUNT(*) FROM dbo.tVersandKonfigurationEigeneFelder WHERE kVersandKonfiguration = @kVersandKonfiguration)"
                + " + (SELECT COUNT(*) FROM dbo.tVersandKonfigurationArtikelZustand WHERE kVersandKonfiguration = @kVersandKonfiguration)",
                new pelriTix("@kVersandKonfiguration", oRegel.kVersandKonfiguration));
            return !string.IsNullOrEmpty(cAnzahl) && cAnzahl != "0";
        }

        /// <summary>An empty list restricts nothing; else the key must be in it.</summary>
        private static bool Passt(string cListe, int kSchluessel)
        {
            return string.IsNullOrWhiteSpace(cListe) || Schluessel(cListe).Contains(kSchluessel);
        }

        private static HashSet<int> Schluessel(string cListe)
        {
            return new HashSet<int>((cListe ?? "").Split(',').Select(c => int.TryParse(c.Trim(), out int k) ? k : -1).Where(k => k >= 0));
        }

        /// <summary>
        /// The packing hints of the rules that apply (<paramref name="bPackhinweise"/>: the HTML text of the free-text rules)
        /// and what they will put out (<paramref name="bDruckinfos"/>: one line per delivery-note or mail rule, its name and
        /// copies), each followed by a break; empty where nothing applies.
        /// </summary>
        public string getPackhinweiseUndDruckinfos(bool bPackhinweise, bool bDruckinfos)
        {
            var cHinweise = new System.Text.StringBuilder();
            foreach (cylatroVersandkonfiguration oRegel in Regeln())
            {
                if (bPackhinweise && oRegel.nArt == cylatroVersandkonfigurationBase.VersandkonfigurationsArten.Freitext && !string.IsNullOrWhiteSpace(oRegel.cText))
                    cHinweise.Append(oRegel.cText).Append("<BR><BR>");
                else if (bDruckinfos && (oRegel.nArt == cylatroVersandkonfigurationBase.VersandkonfigurationsArten.Lieferschein
                    || oRegel.nArt == cylatroVersandkonfigurationBase.VersandkonfigurationsArten.Email) && oRegel.kFormular > 0)
                    cHinweise.Append(System.Net.WebUtility.HtmlEncode(oRegel.cName)).Append(" (").Append(Math.Max(1, oRegel.nAnzahl)).Append("x)<BR>");
            }
            return cHinweise.ToString();
        }

        /// <summary>
        /// The pick-by-light ids of the scale rules that apply (the kind the rule dialog offers only with pick by light): the
        /// key of each rule, under which the packing station lights its box.
        /// </summary>
        public List<string> getPickByLightIds()
        {
            return Regeln().Where(oRegel => oRegel.nArt == cylatroVersandkonfigurationBase.VersandkonfigurationsArten.Waage)
                .Select(oRegel => oRegel.kVersandKonfiguration.ToString()).ToList();
        }

        /// <summary>Whether a delivery-note rule that applies prints the order's invoice (its template set is an invoice set).</summary>
        public bool IsRechnungZuDrucken()
        {
            var lSets = VorlagensetRepository.ReadOnlyInstance.FindAll();
            return Regeln().Any(oRegel => oRegel.nArt == cylatroVersandkonfigurationBase.VersandkonfigurationsArten.Lieferschein && oRegel.kFormular > 0
                && lSets.Any(set => set.Id == oRegel.kFormular && set.Vorlagensettyp == Vorlagensettyp.Rechnung));
        }

        /// <summary>
        /// Puts out the documents of the rules that apply and print a form (kind Lieferschein): the delivery note or the
        /// order's invoice (not where <paramref name="bRechnungGedruckt"/>, nor where the order has none) with the rule's
        /// template set, in the rule's process (print, fax, save, mail, export), as many copies as the rule says (per
        /// parcel: times the delivery note's parcels), on <paramref name="cDrucker"/> (empty: the template's printer).
        /// Label sets (<paramref name="cDruckerVersandetikett"/>) are printed with the parcels' labels, which the output has
        /// no element for yet, so a rule with a label set puts nothing out.
        /// </summary>
        public void DruckeDokumente(string cDrucker, bool bRechnungGedruckt, string cDruckerVersandetikett)
        {
            foreach (cylatroVersandkonfiguration oRegel in Regeln().Where(oRegel => oRegel.nArt == cylatroVersandkonfigurationBase.VersandkonfigurationsArten.Lieferschein && oRegel.kFormular > 0))
            {
                IVorlagenset oSet = VorlagensetRepository.ReadOnlyInstance.FindAll().FirstOrDefault(set => set.Id == oRegel.kFormular);
                IAusgabeElement oElement = Element(oSet, bRechnungGedruckt);
                if (oElement == null)
                    continue;

                var oEinstellungen = new AusgabeEinstellungen(oElement, Modus(oRegel.nVorgang), oSet);
                if (oEinstellungen.Drucken != null)
                {
                    oEinstellungen.Drucken.Drucker1 = string.IsNullOrEmpty(cDrucker) ? Drucker.AusVorlage : new Drucker(cDrucker);
                    oEinstellungen.Drucken.Drucker1AnzahlExemplare = Math.Max(1, oRegel.nAnzahl) * (oRegel.nAnzahlProPaket == 1 ? Math.Max(1, cylatroVersandList.FindByLieferschein(_oLieferschein.kLieferschein).Count) : 1);
                }
                AusgabeController.Instance.Execute(oElement, oEinstellungen);
            }
        }

        private IAusgabeElement Element(IVorlagenset oSet, bool bRechnungGedruckt)
        {
            if (oSet == null)
                return null;
            if (oSet.Vorlagensettyp == Vorlagensettyp.Lieferschein)
                return new LieferscheinAusgabeElement(_oLieferschein.kLieferschein);
            if (oSet.Vorlagensettyp != Vorlagensettyp.Rechnung || bRechnungGedruckt)
                return null;
            int kRechnung = new cylatroBestellung(_oLieferschein.kBestellung).tRechnung_kRechnung;
            return kRechnung > 0 ? new RechnungAusgabeElement(kRechnung) : null;
        }

        private static AusgabeModus Modus(cylatroVersandkonfigurationBase.Vorgang nVorgang)
        {
            switch (nVorgang)
            {
                case cylatroVersandkonfigurationBase.Vorgang.Faxen:
                    return AusgabeModus.Fax;
                case cylatroVersandkonfigurationBase.Vorgang.Speichern:
                    return AusgabeModus.Speichern;
                case cylatroVersandkonfigurationBase.Vorgang.Mailen:
                    return AusgabeModus.Email;
                case cylatroVersandkonfigurationBase.Vorgang.Exportieren:
                    return AusgabeModus.Export;
                default:
                    return AusgabeModus.Drucken;
            }
        }
    }
}
