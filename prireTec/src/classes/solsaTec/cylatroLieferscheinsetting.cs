namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine gespeicherte Einstellung eines Steuerelements der Lieferscheinfenster: der Modus des Fensters (cModus, 'LF' für
    /// den stillen Modus), der Name des Steuerelements (cControl) und sein Wert (cValue). Die Tabelle nennt das SQL des
    /// stillen Modus (LieferscheinSilentModeOptionenLieferschein); ihr Schlüssel steht in keiner Datei und ist gewählt.
    /// </summary>
    public class cylatroLieferscheinsetting : cylatroObject
    {
        public cylatroLieferscheinsetting()
            : base("jtllieferscheinsetting", "kLieferscheinSetting")
        {
        }

        public int kLieferscheinSetting
        {
            get { return getInt("kLieferscheinSetting"); }
            set { set("kLieferscheinSetting", value); }
        }

        public string cModus
        {
            get { return get("cModus", true); }
            set { set("cModus", value); }
        }

        public string cControl
        {
            get { return get("cControl", true); }
            set { set("cControl", value); }
        }

        public string cValue
        {
            get { return get("cValue", true); }
            set { set("cValue", value); }
        }
    }
}
