/*
 * Loads and saves a TabLayout for each pair of NamedLayoutKey and BenutzerKey.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Kundenverwaltung.Contracts.Docking;

namespace CYLATRO.Wawi.Kundenverwaltung.Contracts.Repository
{
   public interface ITabLayoutDataGateway
   {
      TabLayout Load(NamedLayoutKey key, BenutzerKey userKey);
      void Save(NamedLayoutKey key, BenutzerKey userKey, TabLayout layout);
   }
}
