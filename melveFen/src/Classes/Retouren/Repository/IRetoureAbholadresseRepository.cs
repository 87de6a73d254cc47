/*
 * Saves a return's pickup address and yields its key, and loads the address by the key of the
 * owning return.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Retouren.Contracts.Models;

namespace melveFen.Classes.Retouren.Repository;

public interface IRetoureAbholadresseRepository
{
    RetoureAbholadresseKey Save(RetoureAbholadresse abholadresse);

    RetoureAbholadresse Get(RetoureKey retoureKey);
}
