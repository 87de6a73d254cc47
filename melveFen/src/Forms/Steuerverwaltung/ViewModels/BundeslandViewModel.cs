/*
 * Plain data holder for one region entry: a required code and display name plus an optional ISO
 * code; `default!` only silences null warnings, so both start null until set.
 */
namespace melveFen.Forms.Steuerverwaltung.ViewModels
{
    public sealed class BundeslandViewModel
    {
        public string RegionCode { get; set; } = default!;
        public string DisplayName { get; set; } = default!;
        public string? IsoCode { get; set; }
    }
}
