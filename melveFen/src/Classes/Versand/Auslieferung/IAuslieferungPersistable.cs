/*
 * Lets a delivery object save itself or delete itself.
 */
namespace melveFen.Classes.Versand.Auslieferung;

internal interface IAuslieferungPersistable
{
    void Save();
    void Delete();
}
