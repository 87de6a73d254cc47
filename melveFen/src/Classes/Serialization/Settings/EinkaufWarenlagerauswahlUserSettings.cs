using CYLATRO.Framework.Core.Tools.Serialization.Settings;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Serialization.Settings
{
    /// <summary>
    /// The warehouse that the user last ordered the purchase list into (ArtikelEinkaufslisteBestellen), kept by its key.
    /// </summary>
    [HasSettings("EinkaufWarenlagerauswahl")]
    public class EinkaufWarenlagerauswahlUserSettings
    {
        public cylatroWarenlager Warenlager { get; set; } = new cylatroWarenlager();

        [IsSetting("Warenlager")]
        private int kWarenLager
        {
            get { return Warenlager.kWarenLager; }
            set { Warenlager = new cylatroWarenlager(value); }
        }
    }
}
