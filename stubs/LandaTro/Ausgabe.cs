// Stand-in for the Wawi's document output engine LandaTro: the output modes and template types of its CYLATRO_Ausgabe call.
using System;

namespace LandaTro
{
    public class Ausgabe
    {
        [Flags]
        public enum AusgabeModus
        {
            eNone = 0,
            ePreview = 1,
            ePdf = 2,
            eFax = 4,
            eMail = 8,
            eSave = 16
        }

        public enum VorlagenTypen
        {
            eQuot,
            eOrd,
            eInv,
            eDel,
            ecustomerId,
            eStockValuation,
            eInv_DListe,
            eSupplierOrder,
            eSupplierOrderReminder,
            eSupplierRFI,
            eFulfillmentOrder,
            ePickList,
            ePayIn,
            eRMA,
            eRMA_Label,
            eBill
        }
    }
}
