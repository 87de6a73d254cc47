using prireTec.classes.Models.Einheit.Mass;

namespace melveFen.Forms.Einstellungen.Einheiten.Selector
{
    /// <summary>
    /// A row of the measuring unit list: the unit by its name in the standard language.
    /// </summary>
    public class MassEinheitenSelectorColumnDefinition
    {
        public MassEinheitenSelectorColumnDefinition(IMassEinheit einheit)
        {
            Einheit = einheit;
        }

        public IMassEinheit Einheit { get; }

        public string Name => Einheit.StandardSpracheName;
    }
}
