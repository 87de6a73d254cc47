/*
 * Saves a bill for an order through the repository, then reloads it by that order and keeps it;
 * Rollback deletes the kept bill only when it is marked as filled from the database, and swallows
 * any error.
 */
using melveFen.Classes.Auftragsimport.Interfaces;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Rechnung;
using prireTec.classes.solsaTec.Verkauf;

namespace melveFen.Classes.Auftragsimport.Saver;

internal sealed class BillSaver(AuftragsimportRepository repository) : IBillSaver
{
    private cylatroRechnung _bill;

    public cylatroRechnung Bill => _bill;

    public void Save(cylatroAuftrag order, string billNumber)
    {
        repository.SaveBill(order, billNumber);
        _bill = repository.FindBillByOrder(order);
    }

    public void Rollback()
    {
        try
        {
            if (Bill?.FilledFromDB ?? false)
            {
                repository.DeleteBill([Bill]);
            }
        }
        catch
        {
            // Fail silently
        }
    }
}
