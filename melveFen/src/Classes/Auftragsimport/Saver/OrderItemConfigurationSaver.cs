using melveFen.Classes.Auftragsimport.Interfaces;
using melveFen.Classes.Auftragsimport.Models;
using prireTec.classes.solsaTec.Verkauf;
using System.Collections.Generic;
using System.Linq;

namespace melveFen.Classes.Auftragsimport.Saver
{
    internal class OrderItemConfigurationSaver : IOrderItemConfigurationSaver
    {
        private readonly AuftragsimportRepository _repository;

        public OrderItemConfigurationSaver(AuftragsimportRepository repository)
        {
            _repository = repository;
        }

        public void Save(Dictionary<cylatroAuftragposition, CustomerOrderItem> positionen)
        {
            // Aktualisieren der kKonfigVater-Werte vor dem Speichern, um sicherzustellen, dass die Konfigurationspositionen korrekt verknüpft sind.
            if (positionen.Keys.Any(item => item.kKonfigItem != 0))
            {
                Dictionary<string, int> tempKonfigVaterVerknuepfung = new Dictionary<string, int>();

                foreach (var item in positionen
                .Where(item => (item.Key.kKonfigItem ?? 0) == 0 && !string.IsNullOrEmpty(item.Value.UniqueId)))
                {
                    // Add throws if two parent lines (kKonfigItem 0 or null) share the same UniqueId. Each
                    // parent's kAuftragPosition is stored under its UniqueId.
                    tempKonfigVaterVerknuepfung.Add(item.Value.UniqueId, item.Key.kAuftragPosition);
                }

                // Lines whose kKonfigItem is nonzero take kKonfigVater from the parent
                // with the same UniqueId. If no parent matches, kKonfigVater stays unchanged.
                foreach (var item in positionen
                    .Where(item => !string.IsNullOrEmpty(item.Value.UniqueId) && (item.Key.kKonfigItem ?? 0) != 0))
                {
                    if (tempKonfigVaterVerknuepfung.TryGetValue(item.Value.UniqueId, out int newKonfigVater))
                    {
                        item.Key.kKonfigVater = newKonfigVater;
                    }
                }
                // Saving only happens inside this branch, so nothing is stored when no line has a
                // nonzero kKonfigItem.
                _repository.SaveOrderItem(positionen.Keys.ToList());
            }
        }
    }
}
