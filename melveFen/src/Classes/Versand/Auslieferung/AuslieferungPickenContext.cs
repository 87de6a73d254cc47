using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Wawi.Delivery.Contracts.Domain;
using melveFen.Classes.Versand.Auslieferung.Auftrag;
using melveFen.Classes.Versand.Auslieferung.Warenlager;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;

namespace melveFen.Classes.Versand.Auslieferung
{
    /// <summary>
    /// Das Picken gewählter Aufträge (Versandverwaltung, Umlagerungen): die Lager, aus denen gepickt wird, in ihrer Reihenfolge,
    /// und die Aufträge, jeder mit dem Grund, aus dem er nicht gepickt wird (<see cref="AuslieferungStatus.Picken" />). Gepickt
    /// wird mit <see cref="Forms.Versand.Auslieferung.AuslieferungAuftragPickenController" />.
    /// </summary>
    public sealed class AuslieferungPickenContext : IDisposable
    {
        private readonly Dictionary<int, AuslieferungStatus.Picken> _status;

        private AuslieferungPickenContext(IList<AuslieferungWarenlagerBase> warenlager, IList<cylatroAuftrag> auftraege, Dictionary<int, AuslieferungStatus.Picken> status,
            AuslieferungContextSerializationContext serializationContext, bool picklisteProAuftrag)
        {
            Warenlager = warenlager.ToList();
            Auftraege = auftraege.ToList();
            _status = status;
            SerializationContext = serializationContext;
            PicklisteProAuftrag = picklisteProAuftrag;
        }

        /// <summary>Die Lager, aus denen gepickt wird, das erste zuerst.</summary>
        public IReadOnlyList<AuslieferungWarenlagerBase> Warenlager { get; }

        /// <summary>Die gewählten Aufträge, die es gibt.</summary>
        public IReadOnlyList<cylatroAuftrag> Auftraege { get; }

        /// <summary>Unter welchem Kontext der Dialog seine Einstellungen hält (keine Datei sagt, wo; sie bleiben ungespeichert).</summary>
        public AuslieferungContextSerializationContext SerializationContext { get; }

        /// <summary>Jeder Auftrag bekommt eine eigene Pickliste; sonst teilen sie sich eine je Lager.</summary>
        public bool PicklisteProAuftrag { get; }

        /// <summary>Warum der Auftrag nicht gepickt wird; <see cref="AuslieferungStatus.Picken.NichtGesperrt" />: er wird gepickt.</summary>
        internal AuslieferungStatus.Picken GetStatus(int kAuftrag) => _status.TryGetValue(kAuftrag, out var status) ? status : AuslieferungStatus.Picken.KeinAuftrag;

        /// <summary>
        /// Der Kontext für die Aufträge aus den Lagern: ein Auftrag, den es nicht gibt, wird nicht gepickt (KeinAuftrag), einer mit der
        /// Sperre der Auftragsliste (<see cref="cylatroAuftragList.FindGesperrteBestellungen" />) auch nicht (AuftragGesperrt).
        /// </summary>
        public static AuslieferungPickenContext CreateForAufträge(IEnumerable<AuslieferungWarenlagerBase> warenlager, IEnumerable<int> auftragIds,
            AuslieferungContextSerializationContext serializationContext, bool picklisteProAuftrag = false)
        {
            var ids = auftragIds.Distinct().ToList();
            var auftraege = cylatroAuftragList.FindByBestellung(ids).ToList();
            var gesperrt = new HashSet<int>(cylatroAuftragList.FindGesperrteBestellungen(ids).Select(auftrag => auftrag.kAuftrag));
            var status = ids.ToDictionary(id => id, id => auftraege.All(auftrag => auftrag.kAuftrag != id) ? AuslieferungStatus.Picken.KeinAuftrag
                : gesperrt.Contains(id) ? AuslieferungStatus.Picken.AuftragGesperrt
                : AuslieferungStatus.Picken.NichtGesperrt);
            return new AuslieferungPickenContext(warenlager.ToList(), auftraege, status, serializationContext, picklisteProAuftrag);
        }

        /// <summary>Die Pickliste, deren Aufträge der Kontext hält (<see cref="CreateForPickliste" />); sonst keine.</summary>
        public cylatroPickliste Pickliste { get; private set; }

        /// <summary>Die Positionen der Pickliste, wie <see cref="LadeBestände" /> sie las; davor keine.</summary>
        public IReadOnlyList<cylatroPicklistepos> Positionen { get; private set; } = new List<cylatroPicklistepos>();

        /// <summary>Der Kontext für die Aufträge auf der Pickliste, aus ihrem Lager (Bearbeiten einer Pickliste).</summary>
        public static AuslieferungPickenContext CreateForPickliste(int kPickliste, AuslieferungContextSerializationContext serializationContext)
        {
            var pickliste = new cylatroPickliste(kPickliste);
            var auftragIds = pickliste.Positionen.Select(position => position.kBestellung).Where(kBestellung => kBestellung > 0);
            var context = CreateForAufträge(AuslieferungWarenlagerFactory.Instance.GetFuerPicken(pickliste.kWarenLager), auftragIds, serializationContext);
            context.Pickliste = pickliste;
            return context;
        }

        /// <summary>Liest die Positionen der Pickliste; ein Kontext ohne Pickliste hat keine.</summary>
        public void LadeBestände()
        {
            Positionen = Pickliste?.Positionen.ToList() ?? new List<cylatroPicklistepos>();
        }

        /// <summary>Hält keine Verbindung und keine Sperre: es gibt nichts freizugeben.</summary>
        public void Dispose()
        {
        }
    }
}
