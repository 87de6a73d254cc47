using melveFen.Forms.Service.Base;
using melveFen.Forms.Service.DialogMessage;
using melveFen.Forms.Service.Logging;
using CYLATRO.Data.Contracts.Keys;
using melveFen.Classes.Versand.Auslieferung.Lieferschein;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Versandverwaltung.Service;

/// <summary>
/// The shipping window's delivery note actions (in no file of the first commit; written from the window's calls): opening a
/// note through the first commit's <see cref="AuslieferungLieferscheinUi"/>.
/// </summary>
public class LieferscheineActionService : ServiceBase
{
    public LieferscheineActionService(ILoggingFacade logger, IDialogMessageFacade dialogMessage)
        : base(logger, dialogMessage)
    {
        ServiceName = "LieferscheineActionService";
    }

    /// <summary>Opens the delivery note.</summary>
    public void LieferscheinOeffnen(cylatroLieferschein lieferschein)
    {
        LieferscheinOeffnen(lieferschein.kLieferschein);
    }

    /// <summary>Opens the delivery note with the key.</summary>
    public void LieferscheinOeffnen(int kLieferschein)
    {
        LogDebug(nameof(LieferscheinOeffnen));
        AuslieferungLieferscheinUi.OpenLieferschein(new LieferscheinKey(kLieferschein));
    }
}
