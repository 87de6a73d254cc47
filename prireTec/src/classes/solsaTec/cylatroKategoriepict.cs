using System;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tkategoriepict: das Bild einer Kategorie.
    /// </summary>
    public partial class cylatroKategoriepict : cylatroObject
    {
        public cylatroKategoriepict()
            : base("tkategoriepict", "kKategoriePict")
        {
        }

        public int kKategoriePict
        {
            get { return getInt("kKategoriePict"); }
            set { set("kKategoriePict", value); }
        }

        /// <summary>Das Bild als Bytes.</summary>
        public byte[] pict
        {
            get
            {
                string cWert = get("pict", true);
                return string.IsNullOrEmpty(cWert) ? new byte[0] : Convert.FromBase64String(cWert);
            }
            set { set("pict", value == null ? null : Convert.ToBase64String(value)); }
        }

        /// <summary>"N", wenn das Bild nur in der Wawi gilt und nicht in die Shops übertragen wird.</summary>
        public string Inet
        {
            get { return get("Inet", true); }
            set { set("Inet", value); }
        }

        /// <summary>Lädt das Bild der Kategorie; wahr, wenn sie eines hat.</summary>
        public bool fillByCategory(int kKategorie)
        {
            return fillFromDB("WHERE tKategorie_kKategorie = @kKategorie", true, new pelriTix("@kKategorie", kKategorie));
        }
    }
}
