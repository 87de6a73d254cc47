using prireTec.classes.Models.Retouren;

namespace drariLin.Model
{
    /// <summary>
    /// An article condition the scanner can choose: its key and name.
    /// </summary>
    public class ZustandModel
    {
        public ZustandModel(IArtikelZustand zustand)
        {
            kZustand = zustand.Id.IntValue;
            cName = zustand.Name;
        }

        public int kZustand { get; set; }

        public string cName { get; set; }
    }
}
