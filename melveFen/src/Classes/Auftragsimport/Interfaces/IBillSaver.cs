/*
 * Saves a bill for an order under a given bill number, exposes the resulting bill, and can roll
 * that save back.
 */
namespace melveFen.Classes.Auftragsimport.Interfaces;

using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Rechnung;
using prireTec.classes.solsaTec.Verkauf;

internal interface IBillSaver
{
    cylatroRechnung Bill { get; }

    void Save(cylatroAuftrag order, string billNumber);

    void Rollback();
}
