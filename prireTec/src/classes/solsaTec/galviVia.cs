using System;
using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Grundlage einer Lieferantenbestellung (tLieferantenBestellung): Liefertermin und Positionen.
    /// </summary>
    public class galviVia : cylatroObject
    {
        /// <summary>
        /// Die Stände einer Lieferantenbestellung (nStatus). Die Zahlen von KomplettGeliefert (600, so prüft die
        /// Eingangsrechnung), Preisanfrage (100, so öffnet die manuelle Bestellung eine Anfrage), Dropshipping (650: die Bestellungsliste vergleicht ihren Modus mit 650, wo ihr Controller Dropshipping nennt; der Wareneingang
        /// liest 650 als gesendetes Streckengeschäft), Abgeschlossen (700, der dritte Stand des Streckengeschäfts, 600/650/700 in der
        /// alten manuellen Bestellung; die Bestellungsliste schließt Dropshipping so ab), InBearbeitung (20), Teilgeliefert (30) und Ueberfaellig (50, die Parameter, mit
        /// denen der Wareneingang die offenen Bestellungen liest), BESTELLUNG_STATUS_OFFEN (0) und Bestellt (5, wie die
        /// beiden Fassungen der manuellen Bestellung beim Öffnen vergleichen) gibt der Code; die
        /// übrigen nennt kein Code.
        /// </summary>
        public enum Status
        {
            Abgelehnt = 48,
            Abgeschlossen = 700,
            Angeboten = 2,
            Angelegt = 3,
            Bearbeitung = 4,
            Bestellt = 5,
            BestellungAbgeschlossen = 41,
            BestellungAbgeschlossenUnbeantwortet = 44,
            BestellungInBearbeitung = 9,
            CompletelyRetoured = 49,
            Eingangsrechnung = 11,
            Entwurf = 12,
            Erstellt = 13,
            GeliefertTeilweiseMussGeprueftWerden = 14,
            InFreigabe = 15,
            IstVersendeBereit = 16,
            KomplettGeliefert = 600,
            MussFreigegebenWerden = 18,
            NichtFreigegeben = 19,
            NichtFreigegebenVorlage = 55,
            Offen = 21,
            OnApproval = 22,
            Open = 23,
            /// <summary>Eine Preisanfrage (100: so erkennt sie die manuelle Bestellung, deren andere Fassung bei 100 als Anfrage öffnet).</summary>
            Preisanfrage = 100,
            PreisanfrageErstellt = 25,
            Storniert = 53,
            Streichung = 54,
            TeillieferungBeantwortet = 29,
            Teilgeliefert = 30,
            WaitForAuthorisation = 31,
            alle = 33,
            // Offen (offen_Gedruckt, offen_Refused, restOffen, offen_Storniert, Committed, Confirmed) liegt unter 39, abgeschlossen (auch Storniert, Streichung,
            // BestellungAbgeschlossen, wie die Kategorie Abgeschlossen der Bestellungsliste, BestellungAbgeschlossenUnbeantwortet, CompletelyRetoured) darüber (so zählt die
            // Lieferantenliste, CountByLieferant(k, 39), die auch die offenen Ueberfaellig und Dropshipping zählt, deren Zahlen der Code gibt);
            // komplettGeliefert folgt auf restGeliefert (die alte Bestellliste liest die überfälligen von restGeliefert bis komplettGeliefert).
            geliefertAbgeschlossen = 39,
            komplettBezahlt = 40,
            komplettGeliefert = 43,
            offen_Anlegt = 37,
            offen_Best = 38,
            offen_Gedruckt = 34,
            offen_Refused = 35,
            offen_Storniert = 32,
            restGeliefert = 42,
            restOffen = 36,
            Suggestion = 45,
            SpeculativeBooking = 46,
            InPlanning = 47,
            /// <summary>Offen: die Bestellung ist angelegt und noch nicht freigegeben (0: die manuelle Bestellung hebt nur einen Stand bis 0 auf
            /// ihn, wo die andere Fassung einen bis Angelegt auf Angelegt hebt, und öffnet 0 zum Bearbeiten).</summary>
            BESTELLUNG_STATUS_OFFEN = 0,
            /// <summary>An den Lieferanten geschickt, in Bearbeitung (20: so liest der Wareneingang die offenen Bestellungen).</summary>
            InBearbeitung = 20,
            /// <summary>Überfällig (50: so liest der Wareneingang die offenen Bestellungen, @nLiefBestellTypUeberfaellig).</summary>
            Ueberfaellig = 50,
            /// <summary>Verbindlich zugesagt (die Bestellung ist dann nur noch zu lesen).</summary>
            Committed = 27,
            /// <summary>Vom Lieferanten bestätigt (die Bestellung ist dann nur noch zu lesen).</summary>
            Confirmed = 28,
            // Die folgenden Stände nennt die Bestellungsliste der Einkaufsverwaltung; keine Datei gibt ihre Zahlen. Die offenen liegen unter 39
            // (so zählt die Lieferantenliste die nicht abgeschlossenen, CountByLieferant(k, 39)); Dropshipping siehe oben: die manuelle
            // Bestellung hebt jeden Stand bis Dropshipping auf Dropshipping; Geliefert ist abgeschlossen und folgt auf Dropshipping.
            /// <summary>Von Hand abgeschlossen, ohne Streckengeschäft (so schließt die Bestellungsliste ab).</summary>
            Geliefert = 651,
            /// <summary>Streckengeschäft: an den Kunden zu liefern (eine solche Bestellung schließt die Bestellungsliste als Abgeschlossen ab).</summary>
            Dropshipping = 650,
            /// <summary>Freigegeben und verschickt (so gibt die Bestellungsliste frei).</summary>
            Versendet = 17,
            /// <summary>Wartet auf die Freigabe (so legt die Bestellungsliste an, wenn Bestellungen freizugeben sind).</summary>
            NichtAbgeschlossen = 8,
            /// <summary>Offen und vom Lieferanten bestätigt.</summary>
            offen_Bestätigt = 24,
            /// <summary>Offen, vom Lieferanten bestätigt und nicht gedruckt.</summary>
            offen_Bestätigt_not_Gedruckt = 26
        }

        protected galviVia(string cTabelle, params string[] aPrimaerschluessel)
            : base(cTabelle, aPrimaerschluessel)
        {
        }

        /// <summary>Der Liefertermin der Bestellung.</summary>
        public DateTime dLieferdatum
        {
            get { return getDate("dLieferdatum"); }
            set { set("dLieferdatum", value); }
        }

        /// <summary>Die Positionen der Bestellung (tLieferantenBestellungPos) in ihrer Reihenfolge (nSort).</summary>
        public List<cylatroLieferantenbestellungpos> Positionen
        {
            get
            {
                var lPositionen = new cylatroObjectList<cylatroLieferantenbestellungpos>();
                lPositionen.fillListFromDB("SELECT * FROM tLieferantenBestellungPos WHERE kLieferantenBestellung = @kLieferantenBestellung ORDER BY nSort",
                    true, new pelriTix("@kLieferantenBestellung", getInt("kLieferantenBestellung")));
                return (List<cylatroLieferantenbestellungpos>)lPositionen;
            }
        }
    }
}
