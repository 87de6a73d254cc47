namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Der Anteil einer Zusatzkostenart an einer Position einer Eingangsrechnung (tEingangsrechnungPosZusatzkosten),
    /// netto in der eigenen Währung; die Währung und ihr Faktor sagen, worin die Kosten berechnet wurden.
    /// </summary>
    public partial class cylatroEingangsrechnungposzusatzkosten : cylatroObject
    {
        public cylatroEingangsrechnungposzusatzkosten()
            : base("tEingangsrechnungPosZusatzkosten", "kEingangsrechnungPos", "kZusatzkosten")
        {
        }

        public int kEingangsrechnungPos
        {
            get { return getInt("kEingangsrechnungPos"); }
            set { set("kEingangsrechnungPos", value); }
        }

        public int kZusatzkosten
        {
            get { return getInt("kZusatzkosten"); }
            set { set("kZusatzkosten", value); }
        }

        /// <summary>Der Netto-Wert.</summary>
        public double dWert
        {
            get { return getDouble("dWert"); }
            set { set("dWert", value); }
        }

        public string cWaehrungISO
        {
            get { return get("cWaehrungISO", true); }
            set { set("cWaehrungISO", value); }
        }

        public double fFremdFaktor
        {
            get { return getDouble("fFremdFaktor"); }
            set { set("fFremdFaktor", value); }
        }

        /// <summary>Der Steuersatz in Prozent.</summary>
        public double fMwst
        {
            get { return getDouble("fMwst"); }
            set { set("fMwst", value); }
        }

        /// <summary>
        /// Rechnet Netto-Wert und Brutto-Wert (fBrutto) ineinander um: mit <paramref name="bVonBrutto"/> folgt der
        /// Netto-Wert dem bearbeiteten Brutto-Wert, sonst der Brutto-Wert dem Netto-Wert.
        /// </summary>
        public void calculateValue(bool bVonBrutto)
        {
            if (bVonBrutto)
                dWert = GetDoubleOrDefault("fBrutto") / (1 + fMwst / 100);
            else
                addOrSetMember("fBrutto", dWert * (1 + fMwst / 100));
        }
    }
}
