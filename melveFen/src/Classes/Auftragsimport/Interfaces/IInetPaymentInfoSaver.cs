/*
 * Saves imported payment info against an order record. The stored record is exposed as
 * InetPaymentInfo, and Rollback sits beside Save.
 */
using melveFen.Classes.Auftragsimport.Models;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Auftragsimport.Interfaces
{
    internal interface IInetPaymentInfoSaver
    {
        cylatroInetzahlungsinfo InetPaymentInfo { get; }
        void Rollback();
        void Save(InetPaymentInfo inputInetPaymentInfo, cylatroBestellung order);
    }
}
