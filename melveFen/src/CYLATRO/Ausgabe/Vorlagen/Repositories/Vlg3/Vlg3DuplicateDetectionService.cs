/*
 * Matches items by UniqueId, comparing the building blocks and binary items of a source repository
 * with those of a target. For each id found in both, it pairs the source's metadata with the
 * target's. Where the source is a Vlg3VorlageRepository, the result is also stored on it. A later
 * CreateOrUpdateVorlage from that source then copies the pairs marked Ersetzen.
 */
using System.Collections.Generic;
using System.Linq;

namespace CYLATRO.Ausgabe.Vorlagen.Repositories.Vlg3
{
    /// <summary>Finds the building blocks and attachments of a template file that a target repository holds already.</summary>
    public sealed class Vlg3DuplicateDetectionService
    {
        private readonly IVorlageRepository _quelle;

        public Vlg3DuplicateDetectionService(IVorlageRepository quelle)
        {
            _quelle = quelle;
        }

        public Vlg3Duplicates CreateDuplicates(IVorlageRepository ziel)
        {
            // ToDictionary throws an ArgumentException if the target holds two items with the same
            // id, for example a building block and a binary item.
            Dictionary<System.Guid, IVorlageMetadata> vorhanden = ziel.GetAllBausteine().Cast<IVorlageMetadata>()
                .Concat(ziel.GetAllVorlagenBinaer())
                .ToDictionary(item => item.UniqueId);
            // Templates and projects are not compared; only building blocks and binary items can
            // be duplicates.
            List<Vlg3Duplicate> duplicates = _quelle.GetAllBausteine().Cast<IVorlageMetadata>()
                .Concat(_quelle.GetAllVorlagenBinaer())
                .Where(item => vorhanden.ContainsKey(item.UniqueId))
                .Select(item => new Vlg3Duplicate(item, vorhanden[item.UniqueId]))
                .ToList();
            // Ersetzen starts false on each pair, so nothing is replaced until a caller sets it on
            // the stored list.
            if (_quelle is Vlg3VorlageRepository datei)
            {
                datei.Vlg3Duplicates = new Vlg3Duplicates(ziel, duplicates);
                return datei.Vlg3Duplicates;
            }

            return new Vlg3Duplicates(ziel, duplicates);
        }
    }
}
