/*
 * Implements the bill-saver interface without side effects: Save and Rollback do nothing, and Bill
 * always returns null.
 */
using melveFen.Classes.Auftragsimport.Interfaces;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Rechnung;
using prireTec.classes.solsaTec.Verkauf;

namespace melveFen.Classes.Auftragsimport.Saver
{
    internal sealed class DummyBillSaver : IBillSaver
    {
        /// <summary>
        /// Still null after Save, since no bill is created.
        /// </summary>
        public cylatroRechnung Bill => null;

        public void Save(cylatroAuftrag order, string billNumber)
        {
        }

        public void Rollback()
        {
        }
    }
}
