using System;
using System.IO;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tMailTexteAnhang: eine Datei (in bPDF), die jeder Mail einer Belegart in einer Sprache angehängt
    /// wird.
    /// </summary>
    public class cylatroMailtexteanhang : cylatroObject
    {
        public cylatroMailtexteanhang()
            : base("tMailTexteAnhang", "kMailTexteAnhang")
        {
        }

        public int kMailTexteAnhang
        {
            get { return getInt("kMailTexteAnhang"); }
            set { set("kMailTexteAnhang", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public int kSprache
        {
            get { return getInt("kSprache"); }
            set { set("kSprache", value); }
        }

        public int kType
        {
            get { return getInt("kType"); }
            set { set("kType", value); }
        }

        /// <summary>Der Inhalt der Datei.</summary>
        public byte[] PDFContent
        {
            get { return (byte[])GetValueOrDefault("bPDF", new byte[0]); }
        }

        /// <summary>Setzt den binären Wert der Spalte.</summary>
        public void setBinary(string cName, byte[] bWert)
        {
            set(cName, bWert);
        }

        /// <summary>Der Inhalt der Datei; null, wenn sie sich nicht lesen lässt, dann steht der Grund in <paramref name="cError"/>.</summary>
        public byte[] createBinaryPDF(string cDatei, ref string cError)
        {
            try
            {
                return File.ReadAllBytes(cDatei);
            }
            catch (Exception ex)
            {
                cError = ex.Message;
                return null;
            }
        }
    }
}
