using System;
using System.Collections.Generic;
using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tLieferantenBestellung: eine Bestellung bei einem Lieferanten; dazu die Stände einer Bestellung
    /// und ihre Namen.
    /// </summary>
    public partial class cylatroLieferantenbestellung : galviVia, cyteVo.IDispatchableObjekt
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
            { Status.Storniert, "Storniert" },
            { Status.Streichung, "Streichung" },
            { Status.TeillieferungBeantwortet, "Teillieferung Beantwortet" },
            { Status.Teilgeliefert, "Teilweise Geliefert" },
            { Status.WaitForAuthorisation, "Wait For Authorisation" },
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
            { Status.BESTELLUNG_STATUS_OFFEN, "Offen" },
            { Status.InBearbeitung, "In Bearbeitung" },
            { Status.Ueberfaellig, "Überfällig" },
            { Status.Committed, "Zugesagt" },
            { Status.Confirmed, "Bestätigt" },
            { Status.Geliefert, "Geliefert" },
            { Status.Dropshipping, "Dropshipping" },
            { Status.Versendet, "Versendet" },
            { Status.NichtAbgeschlossen, "Nicht Abgeschlossen" },
            { Status.offen_Bestätigt, "Offen Bestätigt" },
            { Status.offen_Bestätigt_not_Gedruckt, "Offen Bestätigt nicht gedruckt" },
        };

        /// <summary>
        /// Die Stände einer eingehenden Umlagerung (ihrer Bestellung) mit ihren Namen: offen, wie der Wareneingang sie liest (20, 30,
        /// 50), und abgeschlossen.
        /// </summary>
        public static readonly Dictionary<Status, string> WEUmlagerungStatusList = new[] { Status.InBearbeitung, Status.Teilgeliefert, Status.Ueberfaellig, Status.Abgeschlossen }
            .ToDictionary(eStatus => eStatus, eStatus => StatusList[eStatus]);

        public int kLieferantenBestellung
        {
            get { return getInt("kLieferantenBestellung"); }
            set { set("kLieferantenBestellung", value); }
        }

        /// <summary>Die Menge, die auf den Positionen der Bestellung noch zu liefern ist (bestellt weniger geliefert, je Position ab 0).</summary>
        public decimal OffeneMenge
        {
            get
            {
                decimal fOffen;
                return decimal.TryParse(DB.getScalar(
                    "SELECT ISNULL(SUM(CASE WHEN fMenge > ISNULL(fMengeGeliefert, 0) THEN fMenge - ISNULL(fMengeGeliefert, 0) ELSE 0 END), 0) " +
                    "FROM tLieferantenBestellungPos WHERE kLieferantenBestellung = @kLieferantenBestellung",
                    new pelriTix("@kLieferantenBestellung", kLieferantenBestellung)), System.Globalization.NumberStyles.Any,
                    System.Globalization.CultureInfo.CurrentCulture, out fOffen) ? fOffen : 0;
            }
        }

        /// <summary>Die Lieferadresse der Bestellung (tLieferantenBestellungLA).</summary>
        public int kLieferantenBestellungLA
        {
            get { return getInt("kLieferantenBestellungLA"); }
            set { set("kLieferantenBestellungLA", value); }
        }

        /// <summary>Die Anschrift des Lieferanten in der Bestellung (tLieferantenBestellungLieferant).</summary>
        public int kLieferantenBestellungLieferant
        {
            get { return getInt("kLieferantenBestellungLieferant"); }
            set { set("kLieferantenBestellungLieferant", value); }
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

        private cylatroLieferant oLieferant;

        /// <summary>Der Lieferant der Bestellung; der zugewiesene (er setzt auch kLieferant), sonst der mit kLieferant geladene.</summary>
        public cylatroLieferant Lieferant
        {
            get { return oLieferant ?? new cylatroLieferant(kLieferant); }
            set
            {
                oLieferant = value;
                if (value != null && value.kLieferant != kLieferant)
                    kLieferant = value.kLieferant;
            }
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

        /// <summary>Der Schlüssel der Bestellung.</summary>
        public int Id
        {
            get { return kLieferantenBestellung; }
        }

        /// <summary>Die Hintergrundfarbe der Stände, die in Listen hervorgehoben werden; die übrigen sind durchsichtig.</summary>
        public static readonly Dictionary<Status, System.Drawing.Color> StatusColorList = new Dictionary<Status, System.Drawing.Color>
        {
            { Status.Offen, System.Drawing.Color.Transparent },
            { Status.Teilgeliefert, System.Drawing.Color.LightYellow },
            { Status.Abgeschlossen, System.Drawing.Color.LightGreen },
            { Status.KomplettGeliefert, System.Drawing.Color.LightGreen },
            { Status.komplettGeliefert, System.Drawing.Color.LightGreen },
            { Status.Storniert, System.Drawing.Color.LightGray }
        };

        /// <summary>Die Farben von <see cref="StatusColorList"/>, mit der leeren Farbe statt der durchsichtigen.</summary>
        public static readonly Dictionary<Status, System.Drawing.Color> StatusColorListEmpty =
            StatusColorList.ToDictionary(x => x.Key, x => x.Value == System.Drawing.Color.Transparent ? System.Drawing.Color.Empty : x.Value);
    }
}
