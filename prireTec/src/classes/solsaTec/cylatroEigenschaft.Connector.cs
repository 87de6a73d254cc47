namespace prireTec.classes.solsaTec
{
    public partial class cylatroEigenschaft
    {
        /// <summary>Die Stelle der Variation unter den Variationen des Artikels (nSort).</summary>
        public int nSort
        {
            get { return getInt("nSort"); }
            set { set("nSort", value); }
        }

        /// <summary>Die Art der Auswahl im Shop (cTyp).</summary>
        public string cTyp
        {
            get { return get("cTyp", true); }
            set { set("cTyp", value); }
        }

        /// <summary>Ob die Variation aktiv ist (cAktiv "Y"; die Spalte nennt keine Datei für tEigenschaft: wie bei teigenschaftwert gewählt).</summary>
        public bool IstAktiv
        {
            get { return get("cAktiv", true) == "Y"; }
            set { set("cAktiv", value ? "Y" : "N"); }
        }

        /// <summary>Ob der Käufer die Variation wählen kann (cWaehlbar "Y"; die Spalte nennt keine Datei: gewählt).</summary>
        public bool IstWaehlbar
        {
            get { return get("cWaehlbar", true) == "Y"; }
            set { set("cWaehlbar", value ? "Y" : "N"); }
        }
    }
}
