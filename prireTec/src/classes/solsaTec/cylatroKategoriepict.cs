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

        /// <summary>Die Kategorie, der das Bild gehört.</summary>
        public int tKategorie_kKategorie
        {
            get { return getInt("tKategorie_kKategorie"); }
            set { set("tKategorie_kKategorie", value); }
        }

        /// <summary>Die Datei, aus der das Bild geladen wurde.</summary>
        public string cPath
        {
            get { return get("cPath", true); }
            set { set("cPath", value); }
        }

        /// <summary>Die Größe des Bildes in Bytes.</summary>
        public int size
        {
            get { return getInt("size"); }
            set { set("size", value); }
        }

        /// <summary>"Y", wenn das Bild in den Shops gelöscht werden soll.</summary>
        public string DelInet
        {
            get { return get("DelInet", true); }
            set { set("DelInet", value); }
        }

        /// <summary>Wann das Bild zuletzt geändert wurde.</summary>
        public string dMod
        {
            get { return get("dMod", true); }
            set { set("dMod", value); }
        }

        /// <summary>Das Bild als Bytes.</summary>
        public byte[] pict
        {
            get
            {
                string cWert = get("pict", true);
                return string.IsNullOrEmpty(cWert) ? new byte[0] : Convert.FromBase64String(cWert);
            }
            set { set("pict", value); }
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
