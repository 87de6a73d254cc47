using prireTec.classes.Models.Einheit;

namespace melveFen.Forms.Einstellungen.Einheiten.Selector
{
    /// <summary>
    /// A row of the sales unit list: the unit by its name in the standard language.
    /// </summary>
    public class VerkaufsEinheitenSelectorColumnDefinition
    {
        public VerkaufsEinheitenSelectorColumnDefinition(IEinheit einheit)
        {
            Einheit = einheit;
        }

        public IEinheit Einheit { get; }

        public string Name => Einheit.StandardSpracheName;
    }
}
