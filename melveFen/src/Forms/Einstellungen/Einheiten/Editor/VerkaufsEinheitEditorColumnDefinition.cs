using prireTec.classes.Models.Einheit;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Einstellungen.Einheiten.Editor
{
    /// <summary>
    /// A row of the sales unit editor: the unit's name in one language in use.
    /// </summary>
    public class VerkaufsEinheitEditorColumnDefinition
    {
        private readonly IEinheit _einheit;
        private readonly cylatroSpracheused _sprache;

        public VerkaufsEinheitEditorColumnDefinition(IEinheit einheit, cylatroSpracheused sprache)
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
