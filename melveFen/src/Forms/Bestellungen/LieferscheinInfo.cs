using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Verkaufsverwaltung.Versandinfo;

namespace melveFen.Forms.Bestellungen
{
    /// <summary>
    /// The delivery information of an order (036's <c>CYLATRO_BestellLieferInfos</c>): the same screen as the sales window's
    /// shipping information (<see cref="VersandinfoForm"/>), its delivery notes with their packages.
    /// </summary>
    public class LieferscheinInfo : VersandinfoForm
    {
        public LieferscheinInfo(int kBestellung)
            : base(VersandinfoDialogService.Lesen(new VerkaufAuftragKey(kBestellung)))
        {
        }
    }
}
