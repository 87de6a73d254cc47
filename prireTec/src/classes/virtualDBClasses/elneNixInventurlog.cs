using prireTec.classes.solsaTec;

namespace prireTec.classes.virtualDBClasses
{
    /// <summary>
    /// Die Inventurliste des WMS: eine Inventur (tWMSInventur) mit ihren Zählungen (tWmsInventurlog).
    /// </summary>
    public class elneNixInventurlog : cylatroWmsinventur
    {
        public elneNixInventurlog()
        {
        }

        public elneNixInventurlog(int kWmsInventur)
            : base(kWmsInventur)
        {
        }

        /// <summary>Die Zählungen der Inventur, bei jedem Lesen geladen.</summary>
        public cylatroWmsinventurlogList Zaehlungen
        {
            get
            {
                var lZaehlungen = new cylatroWmsinventurlogList();
                lZaehlungen.fillListFromDB("SELECT * FROM tWmsInventurlog WHERE kWmsInventur = @kWmsInventur ORDER BY kWarenlagerPlatz, kArtikel", true,
                    new pelriTix("@kWmsInventur", kWmsInventur));
                return lZaehlungen;
            }
        }
    }
}
