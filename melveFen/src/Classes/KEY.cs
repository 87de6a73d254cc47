namespace melveFen.Classes
{
    /// <summary>Die Schlüssel der Texte des <see cref="WawiLanguageManager"/>.</summary>
    public class KEY
    {
        public enum KEYS
        {
            KEY_BESTELLUNGEN_NOCH_OFFENE_ANGELEGTE_DS,
            KEY_BESTELLUNGEN_BESTELLUEBERSICHT,
            KEY_BESTELLUNGEN_POSITIONSUEBERSICHT
        }
    }
}
