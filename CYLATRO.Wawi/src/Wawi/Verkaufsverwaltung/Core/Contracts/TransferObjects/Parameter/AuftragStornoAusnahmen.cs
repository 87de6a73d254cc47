using System;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Parameter
{
    /// <summary>
    /// What may not stop an order's cancellation: a delivery that is still to take place in full, payments on the order.
    /// Without any, the cancellation checks them (Verkauf.spAuftragStorno with @nValidate 1).
    /// </summary>
    [Flags]
    public enum AuftragStornoAusnahmen
    {
        Keine = 0,
        VollstaendigeLieferungStattfinden = 1,
        MitZahlung = 2
    }
}
