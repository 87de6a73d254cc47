using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Wawi.Delivery.Contracts.Domain;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Versand.Auslieferung
{
    /// <summary>
    /// Das Ausliefern einer Pickliste (Versandverwaltung, Umlagerungen): die Pickliste und, nach <see cref="LadeBestände" />, ihre
    /// Positionen mit dem Bestand, den sie reservieren. Ausgeliefert wird mit
    /// <see cref="Forms.Versand.Auslieferung.AuslieferungPicklisteAusliefernController" />.
    /// </summary>
    public sealed class AuslieferungAusliefernContext : IDisposable
    {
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

        public static AuslieferungAusliefernContext CreateForPickliste(int kPickliste, AuslieferungContextSerializationContext serializationContext)
        {
            return new AuslieferungAusliefernContext(new cylatroPickliste(kPickliste), serializationContext);
        }

        /// <summary>Liest die Positionen der Pickliste mit ihren reservierten Wareneingängen.</summary>
        public void LadeBestände()
        {
            Positionen = Pickliste.Positionen.ToList();
        }

        /// <summary>Hält keine Verbindung und keine Sperre: es gibt nichts freizugeben.</summary>
        public void Dispose()
        {
        }
    }
}
