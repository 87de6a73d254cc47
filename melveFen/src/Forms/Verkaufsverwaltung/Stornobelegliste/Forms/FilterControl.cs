namespace melveFen.Forms.Verkaufsverwaltung.Stornobelegliste.Forms {
    using System.ComponentModel;

    /// <summary>
    /// Filter bar for the cancellation documents' list: the order list's, on its <c>StornobelegFilter</c>; the search
    /// boxes search the cancellation documents' own columns (<c>StornobelegRepository</c>).
    /// </summary>
    [ToolboxItem(false)]
    public class FilterControl : Auftragsliste.Forms.FilterControl {
        public FilterControl() : base(false) {
        }
    }
}
