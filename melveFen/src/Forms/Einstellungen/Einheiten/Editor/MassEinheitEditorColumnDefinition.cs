using prireTec.classes.Models.Einheit.Mass;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Einstellungen.Einheiten.Editor
{
    /// <summary>
    /// A row of the measuring unit editor: the unit's name in one language in use.
    /// </summary>
    public class MassEinheitEditorColumnDefinition
    {
        private readonly MassEinheit _einheit;
        private readonly cylatroSpracheused _sprache;

        public MassEinheitEditorColumnDefinition(MassEinheit einheit, cylatroSpracheused sprache)
        {
            _einheit = einheit;
            _sprache = sprache;
        }

        public string Sprache => _sprache.cNameDeu;

        public string Name
        {
            get { return _einheit.GetName(_sprache.kSprache); }
            set { _einheit.SetName(_sprache.kSprache, value); }
        }
    }
}
