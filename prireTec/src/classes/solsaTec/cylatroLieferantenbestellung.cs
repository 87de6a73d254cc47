using System;
using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tLieferantenBestellung: eine Bestellung bei einem Lieferanten; dazu die Stände einer Bestellung
    /// und ihre Namen.
    /// </summary>
    public partial class cylatroLieferantenbestellung : galviVia
    {
        public cylatroLieferantenbestellung()
            : base("tLieferantenBestellung", "kLieferantenBestellung")
        {
        }

        /// <summary>Lädt die Bestellung mit dem Schlüssel.</summary>
        public cylatroLieferantenbestellung(int kLieferantenBestellung)
            : this()
        {
            fillFromDB(kLieferantenBestellung);
        }

        /// <summary>Lädt die Bestellung mit der eigenen Bestellnummer.</summary>
        public cylatroLieferantenbestellung(string cEigeneBestellnummer)
            : this()
        {
            fillFromDB("WHERE cEigeneBestellnummer = @cEigeneBestellnummer", true, new pelriTix("@cEigeneBestellnummer", cEigeneBestellnummer));
        }

        /// <summary>Meldet den Wechsel des Stands einer Bestellung: die Bestellung und ihr vorheriger Stand.</summary>
        public static event Action<cylatroLieferantenbestellung, Status> StatusGeaendert;

        private Status? eStatusVorher;

        /// <summary>Die Stände einer Lieferantenbestellung (nStatus).</summary>
        public enum Status
        {
            Abgelehnt = 0,
            Abgeschlossen = 1,
            Angeboten = 2,
            Angelegt = 3,
            Bearbeitung = 4,
            Bestellt = 5,
            BestellungAbgeschlossen = 6,
            BestellungAbgeschlossenUnbeantwortet = 7,
            BestellungAusgeloest = 8,
            BestellungInBearbeitung = 9,
            CompletelyRetoured = 10,
            Eingangsrechnung = 11,
            Entwurf = 12,
            Erstellt = 13,
            GeliefertTeilweiseMussGeprueftWerden = 14,
            InFreigabe = 15,
            IstVersendeBereit = 16,
            KomplettGeliefert = 17,
            MussFreigegebenWerden = 18,
            NichtFreigegeben = 19,
            NichtFreigegebenVorlage = 20,
            Offen = 21,
            OnApproval = 22,
            Open = 23,
            Preisanfrage = 24,
            PreisanfrageErstellt = 25,
            Speicherung = 26,
            Storniert = 27,
            Streichung = 28,
            TeillieferungBeantwortet = 29,
            TeilweiseGeliefert = 30,
            WaitForAuthorisation = 31,
            Wartend = 32,
            alle = 33,
            geliefertAbgeschlossen = 34,
            komplettBezahlt = 35,
            komplettGeliefert = 36,
            offen_Anlegt = 37,
            offen_Best = 38,
            offen_Gedruckt = 39,
            offen_Refused = 40,
            offen_Storniert = 41,
            restGeliefert = 42,
            restOffen = 43,
            teilgeliefert = 44
        }

        /// <summary>Der Name jedes Stands.</summary>
        public static readonly Dictionary<Status, string> StatusList = new Dictionary<Status, string>
        {
            { Status.Abgelehnt, "Abgelehnt" },
            { Status.Abgeschlossen, "Abgeschlossen" },
            { Status.Angeboten, "Angeboten" },
            { Status.Angelegt, "Angelegt" },
            { Status.Bearbeitung, "Bearbeitung" },
            { Status.Bestellt, "Bestellt" },
            { Status.BestellungAbgeschlossen, "Bestellung Abgeschlossen" },
            { Status.BestellungAbgeschlossenUnbeantwortet, "Bestellung Abgeschlossen Unbeantwortet" },
            { Status.BestellungAusgeloest, "Bestellung Ausgeloest" },
            { Status.BestellungInBearbeitung, "Bestellung In Bearbeitung" },
            { Status.CompletelyRetoured, "Completely Retoured" },
            { Status.Eingangsrechnung, "Eingangsrechnung" },
            { Status.Entwurf, "Entwurf" },
            { Status.Erstellt, "Erstellt" },
            { Status.GeliefertTeilweiseMussGeprueftWerden, "Geliefert Teilweise Muss Geprueft Werden" },
            { Status.InFreigabe, "In Freigabe" },
            { Status.IstVersendeBereit, "Ist Versende Bereit" },
            { Status.KomplettGeliefert, "Komplett Geliefert" },
            { Status.MussFreigegebenWerden, "Muss Freigegeben Werden" },
            { Status.NichtFreigegeben, "Nicht Freigegeben" },
            { Status.NichtFreigegebenVorlage, "Nicht Freigegeben Vorlage" },
            { Status.Offen, "Offen" },
            { Status.OnApproval, "On Approval" },
            { Status.Open, "Open" },
            { Status.Preisanfrage, "Preisanfrage" },
            { Status.PreisanfrageErstellt, "Preisanfrage Erstellt" },
            { Status.Speicherung, "Speicherung" },
            { Status.Storniert, "Storniert" },
            { Status.Streichung, "Streichung" },
            { Status.TeillieferungBeantwortet, "Teillieferung Beantwortet" },
            { Status.TeilweiseGeliefert, "Teilweise Geliefert" },
            { Status.WaitForAuthorisation, "Wait For Authorisation" },
            { Status.Wartend, "Wartend" },
            { Status.alle, "Alle" },
            { Status.geliefertAbgeschlossen, "Geliefert Abgeschlossen" },
            { Status.komplettBezahlt, "Komplett Bezahlt" },
            { Status.komplettGeliefert, "Komplett Geliefert" },
            { Status.offen_Anlegt, "Offen Anlegt" },
            { Status.offen_Best, "Offen Best" },
            { Status.offen_Gedruckt, "Offen Gedruckt" },
            { Status.offen_Refused, "Offen Refused" },
            { Status.offen_Storniert, "Offen Storniert" },
            { Status.restGeliefert, "Rest Geliefert" },
            { Status.restOffen, "Rest Offen" },
            { Status.teilgeliefert, "Teilgeliefert" },
        };

        public int kLieferantenBestellung
        {
            get { return getInt("kLieferantenBestellung"); }
            set { set("kLieferantenBestellung", value); }
        }

        /// <summary>Der Schlüssel, unter dem die Bestellung in Listen geführt wird.</summary>
        public int BrowsePK
        {
            get { return kLieferantenBestellung; }
        }

        public string cEigeneBestellnummer
        {
            get { return get("cEigeneBestellnummer", true); }
            set { set("cEigeneBestellnummer", value); }
        }

        public string cFremdbelegnummer
        {
            get { return get("cFremdbelegnummer", true); }
            set { set("cFremdbelegnummer", value); }
        }

        public System.DateTime dErstellt
        {
            get { return getDate("dErstellt"); }
            set { set("dErstellt", value); }
        }

        public int kLieferant
        {
            get { return getInt("kLieferant"); }
            set { set("kLieferant", value); }
        }

        /// <summary>Der Lieferant der Bestellung.</summary>
        public cylatroLieferant Lieferant
        {
            get { return new cylatroLieferant(kLieferant); }
        }

        /// <summary>Das Warenlager, in das die Bestellung geliefert wird (0: keins).</summary>
        public int kLager
        {
            get { return getInt("kLager"); }
            set { set("kLager", value); }
        }

        /// <summary>1, wenn der Lieferant direkt an den Kunden liefert.</summary>
        public int nDropShipping
        {
            get { return getInt("nDropShipping"); }
            set { set("nDropShipping", value); }
        }

        public Status nStatus
        {
            get { return (Status)getInt("nStatus"); }
            set { set("nStatus", (int)value); }
        }

        /// <summary>Setzt den Stand; der Stand davor bleibt für <see cref="DispatchStatusChange"/> gemerkt.</summary>
        public void SetStatus(Status eStatus)
        {
            if (eStatusVorher == null)
                eStatusVorher = nStatus;
            nStatus = eStatus;
        }

        /// <summary>Meldet einen mit <see cref="SetStatus"/> geänderten Stand über <see cref="StatusGeaendert"/>.</summary>
        public void DispatchStatusChange()
        {
            Status? eVorher = eStatusVorher;
            eStatusVorher = null;
            if (eVorher != null && eVorher.Value != nStatus)
                StatusGeaendert?.Invoke(this, eVorher.Value);
        }
    }
}
