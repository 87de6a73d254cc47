using System.Collections.Generic;
using System.Linq;
using melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;
using CYLATRO.Ausgabe.Vorlagen;
using prireTec.Collections;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Exportieren.Forms
{
    /// <summary>
    /// Der Export einer Vorlage: welches ihrer List &amp; Label-Projekte (das des Druckens, Speicherns oder Mailens) mit
    /// seinen Export-Einstellungen exportiert. Die Wahl geht mit <see cref="SyncToDatabase"/> in die Vorlage.
    /// </summary>
    internal sealed class VorlagenverwaltungVorlageExportieren : ICanSaveToDatabase
    {
        private readonly VorlagenverwaltungVorlage _vorlage;

        public VorlagenverwaltungVorlageExportieren(VorlagenverwaltungVorlage vorlage)
        {
            _vorlage = vorlage;
            IVorlage v = vorlage.Vorlage;
            Projekte = new[]
                       {
                           new KeyValuePair<string, VorlageListLabel>("Drucken", v.Drucken.ListLabel),
                           new KeyValuePair<string, VorlageListLabel>("Speichern", v.Speichern.ListLabel),
                           new KeyValuePair<string, VorlageListLabel>("Mailen", v.Mailen.ListLabel)
                       }
                       .Where(projekt => projekt.Value != null)
                       .ToList();
            ListLabel = v.Exportieren.ListLabel ?? v.Drucken.ListLabel;
        }

        public VorlagenverwaltungVorlage Vorlage => _vorlage;

        /// <summary>Die Projekte der Vorlage, unter dem Ausgabeweg, zu dem sie gehören.</summary>
        public IList<KeyValuePair<string, VorlageListLabel>> Projekte { get; }

        /// <summary>Das Projekt, mit dem exportiert wird.</summary>
        public VorlageListLabel ListLabel { get; set; }

        public void SyncToDatabase()
        {
            if (_vorlage.Vorlage.Exportieren.ListLabel == ListLabel)
            {
                return;
            }

            _vorlage.Vorlage.Exportieren.ListLabel = ListLabel;
            ((IVorlageMetadata)_vorlage.Vorlage).Touch();
            _vorlage.MarkDirty();
        }
    }
}
