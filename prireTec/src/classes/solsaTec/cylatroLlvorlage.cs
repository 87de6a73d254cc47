namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tLLVorlage: eine List &amp; Label-Vorlage (Projektdatei in bData) eines Vorlagentyps (nTyp).
    /// </summary>
    public class cylatroLlvorlage : cylatroObject
    {
        private string cPfad;

        public cylatroLlvorlage()
            : base("tLLVorlage", "kLLVorlage")
        {
        }

        /// <summary>Lädt die Vorlage mit dem Schlüssel; <see cref="cylatroObject.FilledFromDB"/> sagt, ob es sie gibt.</summary>
        public cylatroLlvorlage(int kLLVorlage)
            : this()
        {
            fillFromDB(kLLVorlage);
        }

        public int kLLVorlage
        {
            get { return getInt("kLLVorlage"); }
            set { set("kLLVorlage", value); }
        }

        /// <summary>Der Vorlagentyp, ein Wert aus <see cref="cylatroDruckvorlage.VorlagenTypen"/>.</summary>
        public int nTyp
        {
            get { return getInt("nTyp"); }
            set { set("nTyp", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        /// <summary>Die Projektdatei der Vorlage.</summary>
        public byte[] bData
        {
            get { return (byte[])GetValueOrDefault("bData", new byte[0]); }
            set { set("bData", value); }
        }

        /// <summary>
        /// Die Projektdatei der Vorlage auf der Platte (im Temp-Ordner, nach dem Schlüssel benannt), aus <see cref="bData"/>
        /// beim ersten Lesen geschrieben; ohne Daten gibt es den Pfad ohne Datei.
        /// </summary>
        public string Path
        {
            get
            {
                if (cPfad == null)
                {
                    string cOrdner = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "CYLATRO", "LLVorlagen");
                    System.IO.Directory.CreateDirectory(cOrdner);
                    cPfad = System.IO.Path.Combine(cOrdner, kLLVorlage + ".lst");
                    byte[] aDaten = bData;
                    if (aDaten.Length > 0)
                        System.IO.File.WriteAllBytes(cPfad, aDaten);
                }
                return cPfad;
            }
        }
    }
}
