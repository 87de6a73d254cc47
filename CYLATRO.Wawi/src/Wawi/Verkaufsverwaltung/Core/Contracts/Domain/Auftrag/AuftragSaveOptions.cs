namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Auftrag
{
    /// <summary>
    /// What else happens when an order is saved (in no file; written from its caller, the Scx address update). Left
    /// unset, the workflows are told and the shop and the shipping boxes are updated.
    /// </summary>
    public class AuftragSaveOptions
    {
        /// <summary>The workflows of a new or changed order are started.</summary>
        public bool NotifyWorkflows { get; set; } = true;

        /// <summary>The order is sent to its shop again (its upload flag nHatUpload is cleared).</summary>
        public bool UpdateShop { get; set; } = true;

        /// <summary>The order's shipping boxes (its pick list boxes) take the changed delivery address.</summary>
        public bool UpdateVersandBoxen { get; set; } = true;
    }
}
