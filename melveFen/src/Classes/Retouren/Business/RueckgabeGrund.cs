using prireTec.classes.Models.Retouren.ValueObjects;

namespace melveFen.Classes.Retouren.Business
{
    /// <summary>	A return reason, with its name in the standard language, its colour and whether the WMS offers it. </summary>
    public class RueckgabeGrund
    {
        public RueckgabeGrund(RueckgabeGrundId id, string standardBezeichnung, string color, bool wmsVisible)
        {
            Id = id;
            StandardBezeichnung = standardBezeichnung;
            Color = color;
            WmsVisible = wmsVisible;
        }

        public RueckgabeGrundId Id { get; }

        public string StandardBezeichnung { get; }

        public string Color { get; }

        public bool WmsVisible { get; }
    }
}
