using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using CYLATRO.Wawi.Delivery.Contracts.Domain;
using melveFen.Classes.Versand.Auslieferung.Auftrag;
using melveFen.Classes.Versand.Auslieferung.Warenlager;
using melveFen.ControllerClasses;
using melveFen.ControllerClasses.DbObjectController;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Versand.Auslieferung
{
    /// <summary>
    /// Das Ausliefern einer Pickliste (Versandverwaltung, Umlagerungen): die Pickliste und, nach <see cref="LadeBestände" />, ihre
    /// Positionen mit dem Bestand, den sie reservieren. Ausgeliefert wird mit
    /// <see cref="Forms.Versand.Auslieferung.AuslieferungPicklisteAusliefernController" />.
    /// Oder das Ausliefern gewählter Aufträge (<see cref="CreateForAufträge" />, die POS-Synchronisation): ihre Positionen mit den
    /// Picklistenpositionen, die ihren Bestand reservieren; <see cref="NeuReservieren(IEnumerable{AuslieferungPositionMengePair}, IEnumerable{AuslieferungWarenlagerDetail})" />
    /// reserviert neu, <see cref="Commit" /> schreibt die Reservierungen, die Lieferscheine mit ihren Positionen und die
    /// Warenausgänge (durch den Auslieferungsprozess des Programms, <see cref="cylatroDeliveryProcess" />).
    /// </summary>
    public sealed class AuslieferungAusliefernContext : IDisposable
    {
        private AuslieferungContext _context;
        private readonly List<AuslieferungPicklistenposition> _freizugeben = new List<AuslieferungPicklistenposition>();
        private readonly Dictionary<int, List<cylatroWarenlagereingang>> _warenlagereingänge = new Dictionary<int, List<cylatroWarenlagereingang>>();

        private AuslieferungAusliefernContext(cylatroPickliste pickliste, AuslieferungContextSerializationContext serializationContext)
        {
            Pickliste = pickliste;
            SerializationContext = serializationContext;
        }

        public cylatroPickliste Pickliste { get; }

        /// <summary>Die Positionen der Pickliste, wie <see cref="LadeBestände" /> sie las; davor keine.</summary>
        public IReadOnlyList<cylatroPicklistepos> Positionen { get; private set; } = new List<cylatroPicklistepos>();

        /// <summary>Unter welchem Kontext der Dialog seine Einstellungen hält (keine Datei sagt, wo; sie bleiben ungespeichert).</summary>
        public AuslieferungContextSerializationContext SerializationContext { get; }

        /// <summary>Die Lager, aus denen die Aufträge geliefert werden (<see cref="CreateForAufträge" />), das erste zuerst.</summary>
        public IReadOnlyList<AuslieferungWarenlagerBase> Warenlager { get; private set; } = new List<AuslieferungWarenlagerBase>();

        /// <summary>Die Aufträge mit ihren Positionen (<see cref="CreateForAufträge" />); beim Ausliefern einer Pickliste keine.</summary>
        internal AuslieferungAuftragCollection Aufträge { get; private set; }

        public AuslieferungOptionen Optionen { get; } = new AuslieferungOptionen();

        public AuslieferungTeillieferungOptionen TeillieferungOptionen { get; } = new AuslieferungTeillieferungOptionen();

        /// <summary>Ob <see cref="Commit" /> die gelieferten Gutscheine bei der Gutscheinverwaltung aktiviert (<see cref="VersandVoucherCloudService" />).</summary>
        public bool UseVoucherService { get; set; } = true;

        public static AuslieferungAusliefernContext CreateForPickliste(int kPickliste, AuslieferungContextSerializationContext serializationContext)
        {
            return new AuslieferungAusliefernContext(new cylatroPickliste(kPickliste), serializationContext);
        }

        /// <summary>Der Kontext für die Aufträge (kBestellung) aus den Lagern; einen Auftrag, den es nicht gibt, hat er nicht.</summary>
        public static AuslieferungAusliefernContext CreateForAufträge(IEnumerable<AuslieferungWarenlagerBase> warenlager, IEnumerable<int> auftragIds,
            AuslieferungContextSerializationContext serializationContext)
        {
            var context = new AuslieferungAusliefernContext(null, serializationContext)
            {
                Warenlager = warenlager.ToList(),
                _context = new AuslieferungContext(auftragIds)
            };
            context.Aufträge = new AuslieferungAuftragCollection(context._context);
            return context;
        }

        /// <summary>Der Kontext für den Gutscheinauftrag (kBestellung) der Auszahlung einer Rechnungskorrektur, aus allen Lagern.</summary>
        public static AuslieferungAusliefernContext CreateForGutscheinAuftrag(int kBestellung)
        {
            return CreateForAufträge(AuslieferungWarenlagerFactory.Instance.GetAllFuerPicken(), new[] { kBestellung },
                AuslieferungContextSerializationContext.GutscheinAuftrag);
        }

        /// <summary>
        /// Liest die Positionen der Pickliste mit ihren reservierten Wareneingängen; für Aufträge deren Positionen mit den
        /// Picklistenpositionen, die sie jetzt reservieren.
        /// </summary>
        public void LadeBestände()
        {
            if (_context != null)
            {
                Aufträge = new AuslieferungAuftragCollection(_context);
                return;
            }

            Positionen = Pickliste.Positionen.ToList();
        }

        /// <summary>Liest die Wareneingänge des Artikels der Position in den Lagern der Auslieferung, aus denen noch etwas frei ist.</summary>
        internal void LadeWarenlagereingänge(AuslieferungAuftragsposition position)
        {
            var lagerIds = Warenlager.Select(lager => lager.WarenlagerId).ToList();
            _warenlagereingänge[position.ArtikelId] = cylatroWarenlagereingangList.FindByArtikel(new jallaZa(position.ArtikelId))
                .Where(eingang => eingang.fAnzahlAktuell - eingang.fAnzahlReserviertPickpos > 0 && lagerIds.Contains(new cylatroWarenlagerplatz(eingang.kWarenLagerPlatz).kWarenLager))
                .ToList();
        }

        /// <summary>Reserviert jede Position der Aufträge neu, mit ihrer offenen Menge, aus den Lagern der Auslieferung.</summary>
        public void NeuReservieren()
        {
            NeuReservieren(Aufträge.SelectMany(auftrag => auftrag.Positionen)
                .Select(position => new AuslieferungPositionMengePair(position, position.MengeOffen)).ToList(), Warenlager);
        }

        /// <summary>
        /// Reserviert die Positionen neu, jede mit ihrer Menge, aus den Angaben der Reihe nach (ein Wareneingang gibt höchstens seine Menge
        /// her, ein Lager ohne Wareneingang liefert ohne Bestand); was die Angaben nicht decken, bleibt unreserviert. Die bisherigen
        /// Reservierungen der Positionen gibt <see cref="Commit" /> frei.
        /// </summary>
        internal void NeuReservieren(IEnumerable<AuslieferungPositionMengePair> positionen, IEnumerable<AuslieferungWarenlagerDetail> warenlagerDetails)
        {
            var details = warenlagerDetails.ToList();
            foreach (var paar in positionen)
            {
                var offen = paar.Menge;
                var neu = new List<AuslieferungPicklistenposition>();
                foreach (var detail in details.Where(item => item.Menge > 0))
                {
                    if (offen <= 0)
                        break;
                    var menge = Math.Min(offen, detail.Menge);
                    var eingang = detail.WarenlagereingangId > 0 ? LadeWarenlagereingang(detail.WarenlagereingangId) : null;
                    var warenlagerId = eingang != null ? new cylatroWarenlagerplatz(eingang.kWarenLagerPlatz).kWarenLager : detail.WarenlagerId;
                    neu.Add(NeuePicklistenposition(paar.Position, warenlagerId, eingang, menge));
                    offen -= menge;
                }

                Ersetzen(paar.Position, neu);
            }
        }

        /// <summary>
        /// Reserviert die Positionen neu, jede mit ihrer Menge, aus dem freien Bestand ihres Artikels in den Lagern (das erste zuerst,
        /// darin der älteste Wareneingang zuerst); ein Artikel ohne Lagerführung wird ohne Bestand aus dem ersten Lager geliefert.
        /// </summary>
        internal void NeuReservieren(IEnumerable<AuslieferungPositionMengePair> positionen, IEnumerable<AuslieferungWarenlagerBase> warenlager)
        {
            var lager = warenlager.ToList();
            foreach (var paar in positionen)
            {
                var details = new List<AuslieferungWarenlagerDetail>();
                if (paar.Menge > 0)
                {
                    var artikel = new jallaZa(paar.Position.ArtikelId);
                    if (paar.Position.ArtikelId <= 0 || !artikel.IstLagerartikel)
                    {
                        details.Add(AuslieferungWarenlagerDetail.CreateForWarenlager(lager.FirstOrDefault()?.WarenlagerId ?? 0, paar.Menge));
                    }
                    else
                    {
                        if (!_warenlagereingänge.ContainsKey(paar.Position.ArtikelId))
                            LadeWarenlagereingänge(paar.Position);
                        var eingänge = _warenlagereingänge[paar.Position.ArtikelId];
                        foreach (var warenlagerId in lager.Select(item => item.WarenlagerId))
                        {
                            details.AddRange(eingänge.Where(eingang => new cylatroWarenlagerplatz(eingang.kWarenLagerPlatz).kWarenLager == warenlagerId)
                                .Select(eingang => AuslieferungWarenlagerDetail.CreateForWarenlagereingang(eingang.kWarenLagerEingang,
                                    (decimal)(eingang.fAnzahlAktuell - eingang.fAnzahlReserviertPickpos))));
                        }
                    }
                }

                NeuReservieren(new[] { paar }, details);
            }
        }

        /// <summary>Gibt die Seriennummern frei, die die Picklistenpositionen reservieren.</summary>
        internal void SeriennummernFreigeben(IEnumerable<AuslieferungPicklistenposition> picklistenpositionen)
        {
            var positionen = picklistenpositionen.ToList();
            bririLiaList.ReleaseByPicklistePos(positionen.Where(item => item.Id > 0).Select(item => item.Id));
            positionen.ForEach(item => item.SetSeriennummern(new AuslieferungSeriennummer[0]));
        }

        /// <summary>
        /// Verteilt die Seriennummern auf die Picklistenpositionen, jede so viele, wie ihre Menge aufnimmt; reserviert werden sie mit
        /// <see cref="Commit" />, wenn die Positionen gespeichert sind.
        /// </summary>
        internal void SeriennummernReservieren(IList<AuslieferungPicklistenposition> picklistenpositionen, IList<AuslieferungSeriennummer> seriennummern)
        {
            var offen = new Queue<AuslieferungSeriennummer>(seriennummern);
            foreach (var picklistenposition in picklistenpositionen)
            {
                var reserviert = picklistenposition.Seriennummern.ToList();
                while (offen.Count > 0 && reserviert.Count < (int)picklistenposition.Menge)
                    reserviert.Add(offen.Dequeue());
                picklistenposition.SetSeriennummern(reserviert);
            }
        }

        /// <summary>
        /// Liefert die Aufträge aus: ein Auftrag, dessen offene Menge die Reservierungen nicht decken, nur, wenn Teillieferungen erlaubt
        /// sind. Je Auftrag werden die neuen Reservierungen (tPicklistePos mit dem Bestand und den Seriennummern, die sie reservieren)
        /// gespeichert, die ersetzten freigegeben, die Gutscheine aktiviert (<see cref="UseVoucherService" />) und ein Lieferschein mit
        /// seinen Positionen und Warenausgängen geschrieben, die reservierten Seriennummern mit ihren Positionen ausgebucht; mit
        /// <see cref="AuslieferungOptionen.VersandSetzen" /> gilt er als versandt.
        /// </summary>
        public void Commit()
        {
            if (Aufträge == null)
                return;

            var prozess = new cylatroDeliveryProcess();
            var auszuliefern = Aufträge.Where(IstLieferbar).ToList();
            foreach (var auftrag in auszuliefern)
            {
                foreach (var alt in _freizugeben.Where(item => auftrag.Positionen.Any(position => position.Id == item.Datensatz.kBestellPos)))
                {
                    DB.executeCommandSQL("UPDATE Eingang SET fAnzahlReserviertPickpos = Eingang.fAnzahlReserviertPickpos - Pos.fAnzahl FROM tWarenLagerEingang Eingang " +
                        "JOIN tPicklistePos Pos ON Pos.kWarenlagereingang = Eingang.kWarenLagerEingang WHERE Pos.kPicklistePos = @kPicklistePos; " +
                        "UPDATE tLagerArtikel SET kPicklistePos = 0 WHERE kPicklistePos = @kPicklistePos; DELETE FROM tPicklistePos WHERE kPicklistePos = @kPicklistePos",
                        new pelriTix("@kPicklistePos", alt.Id));
                }

                var lieferschein = new LieferscheinCtrl(new cylatroBestellung((long)auftrag.BestellungId));
                foreach (var position in auftrag.Positionen.Where(item => item.Picklistenpositionen.Any()))
                {
                    var datensätze = new cylatroPicklisteposList();
                    foreach (var picklistenposition in position.Picklistenpositionen)
                    {
                        if (picklistenposition.Id == 0)
                            Speichern(picklistenposition);
                        datensätze.Add(picklistenposition.Datensatz);
                    }

                    position.SetPicklistenpositionen(datensätze.Select((datensatz, i) => Gespeichert(position.Picklistenpositionen[i], datensatz)).ToList());
                    lieferschein.Positionen.Add(new LieferscheinPosCtrl(new cylatroBestellpos(position.Id), datensätze));
                }

                prozess.addDeliveryOrder(lieferschein);
            }

            if (UseVoucherService && auszuliefern.Any())
            {
                var versandVoucherCloudService = new VersandVoucherCloudService();
                var gutscheine = versandVoucherCloudService.GutscheineAktivieren(Aufträge);
                try
                {
                    prozess.deliver(cylatroDeliveryProcess.DeliveryType.Deliver);
                }
                catch
                {
                    versandVoucherCloudService.GutscheineDeaktivieren(gutscheine);
                    throw;
                }
            }
            else
            {
                prozess.deliver(cylatroDeliveryProcess.DeliveryType.Deliver);
            }

            // Die Seriennummern, die die gelieferten Picklistenpositionen reservierten, gehen mit deren Lieferscheinposition aus dem Lager.
            foreach (var position in auszuliefern.SelectMany(auftrag => auftrag.Positionen))
            {
                foreach (var picklistenposition in position.Picklistenpositionen.Where(item => item.Datensatz.kLieferscheinPos > 0 && item.Seriennummern.Any()))
                {
                    bririLiaList.bucheSeriennummernAus(picklistenposition.Seriennummern.Select(item => item.Seriennummer).ToList(), position.Id, position.ArtikelId,
                        picklistenposition.Datensatz.kLieferscheinPos, picklistenposition.Datensatz.kWarenLager);
                }
            }

            if (Optionen.VersandSetzen)
            {
                foreach (var auftrag in auszuliefern)
                {
                    DB.executeCommandSQL("INSERT INTO tVersand (kLieferschein, kBenutzer, dErstellt, dVersendet) SELECT tLieferschein.kLieferschein, @kBenutzer, GETDATE(), GETDATE() " +
                        "FROM tLieferschein WHERE tLieferschein.kBestellung = @kBestellung AND NOT EXISTS (SELECT 1 FROM tVersand WHERE tVersand.kLieferschein = tLieferschein.kLieferschein)",
                        new pelriTix("@kBenutzer", DB.kAngemeldeterBenutzer), new pelriTix("@kBestellung", auftrag.BestellungId));
                }
            }
        }

        /// <summary>Hält keine Verbindung und keine Sperre: es gibt nichts freizugeben.</summary>
        public void Dispose()
        {
        }

        /// <summary>Wahr, wenn der Auftrag etwas zu liefern hat und, ohne erlaubte Teillieferung, jede offene Position ganz reserviert ist.</summary>
        private bool IstLieferbar(AuslieferungAuftrag auftrag)
        {
            if (!auftrag.Positionen.Any(position => position.Picklistenpositionen.Any(item => item.Menge > 0)))
                return false;
            return TeillieferungOptionen.Teillieferungsmodus == AuslieferungTeillieferungsModus.Erlauben
                || auftrag.Positionen.Where(position => !position.IstStücklistenVater)
                    .All(position => position.Picklistenpositionen.Sum(item => item.Menge) >= position.MengeOffen);
        }

        /// <summary>Eine neue, noch nicht gespeicherte Picklistenposition der Position, die die Menge aus dem Wareneingang (oder ohne Bestand aus dem Lager) reserviert.</summary>
        private AuslieferungPicklistenposition NeuePicklistenposition(AuslieferungAuftragsposition position, int warenlagerId, cylatroWarenlagereingang eingang, decimal menge)
        {
            var datensatz = new cylatroPicklistepos(position.ArtikelId, position.Id, cylatroPicklisteposstatusBase.Status.Unknown)
            {
                kBestellung = position.BestellungId,
                kWarenLager = warenlagerId,
                kWarenLagerEingang = eingang?.kWarenLagerEingang ?? 0,
                kWarenlagerPlatz = eingang?.kWarenLagerPlatz ?? 0,
                fAnzahl = (double)menge
            };
            return new AuslieferungPicklistenposition(datensatz, new AuslieferungPickliste(0, _context.GetWarenlager(warenlagerId)));
        }

        /// <summary>Der Wareneingang mit dem Schlüssel (kWarenLagerEingang).</summary>
        private static cylatroWarenlagereingang LadeWarenlagereingang(int kWarenLagerEingang)
        {
            var eingang = new cylatroWarenlagereingang();
            eingang.fillFromDB(kWarenLagerEingang);
            return eingang;
        }

        /// <summary>Die Position hält danach die neuen Picklistenpositionen; ihre gespeicherten bisherigen gibt <see cref="Commit" /> frei.</summary>
        private void Ersetzen(AuslieferungAuftragsposition position, IList<AuslieferungPicklistenposition> neu)
        {
            _freizugeben.AddRange(position.Picklistenpositionen.Where(item => item.Id > 0));
            position.SetPicklistenpositionen(neu);
        }

        /// <summary>Schreibt die Picklistenposition (tPicklistePos, Stand 10) mit dem Bestand, den sie reserviert.</summary>
        private static void Speichern(AuslieferungPicklistenposition picklistenposition)
        {
            var datensatz = picklistenposition.Datensatz;
            int kPicklistePos = Convert.ToInt32(DB.getScalar(
                "INSERT INTO tPicklistePos (kPickliste, kBestellung, kBestellPos, kArtikel, kWarenLagerPlatz, kWarenlagereingang, fAnzahl, nStatus, nPickPrio) " +
                "OUTPUT INSERTED.kPicklistePos VALUES (0, @kBestellung, @kBestellPos, @kArtikel, @kWarenLagerPlatz, @kWarenLagerEingang, @fAnzahl, 10, 0); " +
                "UPDATE tWarenLagerEingang SET fAnzahlReserviertPickpos = fAnzahlReserviertPickpos + @fAnzahl WHERE kWarenLagerEingang = @kWarenLagerEingang",
                new pelriTix("@kBestellung", datensatz.kBestellung), new pelriTix("@kBestellPos", datensatz.kBestellPos), new pelriTix("@kArtikel", datensatz.kArtikel),
                new pelriTix("@kWarenLagerPlatz", datensatz.kWarenlagerPlatz), new pelriTix("@kWarenLagerEingang", datensatz.kWarenLagerEingang),
                new pelriTix("@fAnzahl", datensatz.fAnzahl)), CultureInfo.InvariantCulture);
            datensatz.kPicklistePos = kPicklistePos;
            datensatz.set("nStatus", 10);
            datensatz.FilledFromDB = true;
        }

        /// <summary>Die gespeicherte Position mit den Seriennummern, die die ungespeicherte hielt, jetzt für sie reserviert.</summary>
        private static AuslieferungPicklistenposition Gespeichert(AuslieferungPicklistenposition position, cylatroPicklistepos datensatz)
        {
            if (position.Id == datensatz.kPicklistePos)
                return position;
            var gespeichert = new AuslieferungPicklistenposition(datensatz, position.Pickliste);
            foreach (var seriennummer in position.Seriennummern)
                seriennummer.Reservieren(datensatz.kPicklistePos);
            gespeichert.SetSeriennummern(position.Seriennummern);
            return gespeichert;
        }
    }
}
