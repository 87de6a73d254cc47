namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tBild: ein Bild mit seinem Vorschaubild.
    /// </summary>
    public partial class cylatroBild : cylatroObject
    {
        public cylatroBild()
            : base("tBild", "kBild")
        {
        }

        /// <summary>Lädt das Bild <paramref name="kBild"/>; <see cref="cylatroObject.FilledFromDB"/> sagt, ob es es gibt.</summary>
        public cylatroBild(int kBild)
            : this()
        {
            fillFromDB(kBild);
        }

        public int kBild
        {
            get { return getInt("kBild"); }
            set { set("kBild", value); }
        }

        public byte[] bBild
        {
            get
            {
                cylatroMember oMember = getMember("bBild");
                return oMember == null ? null : oMember.getDbWert() as byte[];
            }
            set { set("bBild", value); }
        }

        public byte[] bVorschauBild
        {
            get
            {
                cylatroMember oMember = getMember("bVorschauBild");
                return oMember == null ? null : oMember.getDbWert() as byte[];
            }
            set { set("bVorschauBild", value); }
        }
    }
}
