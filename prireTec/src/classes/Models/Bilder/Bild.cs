using System;
using prireTec.classes.solsaTec;

namespace prireTec.classes.Models.Bilder
{
    /// <summary>
    /// Ein Bild aus tBild.
    /// </summary>
    public class Bild : IBild, IBilddaten
    {
        /// <summary>Lädt das Bild <paramref name="kBild"/>; ohne Datensatz bleiben die Bilddaten leer (null).</summary>
        public Bild(int kBild)
        {
            var oBild = new cylatroBild();
            if (oBild.fillFromDB(kBild))
            {
                InterneBildNummer = kBild;
                Bilddaten = oBild.bBild;
                VorschauBilddaten = oBild.bVorschauBild;
            }
        }

        /// <summary>
        /// Ein Bild aus seinen Bilddaten, mit seinem Vorschaubild; <paramref name="cQuelle"/> sagt, woher es kommt (Datei oder
        /// Adresse). Gibt es dieselben Bilddaten (ihren Hash) schon in tBild, ist es dieses Bild (<see cref="InterneBildNummer"/>),
        /// sonst ist die Nummer 0, bis <see cref="Save"/> es speichert. Daten, die kein Bild sind, geben eine ArgumentException.
        /// </summary>
        public Bild(byte[] aBilddaten, string cQuelle)
        {
            using (System.Drawing.Bitmap oBild = lanvaFen.Image.ImageHelper.CreateFromImageData(aBilddaten))
            {
                if (oBild == null)
                    throw new ArgumentException("Die Daten sind kein Bild.", nameof(aBilddaten));
            }

            Bilddaten = aBilddaten;
            VorschauBilddaten = lanvaFen.Image.ImageHelper.GetResizedPict(aBilddaten);
            Quelle = string.IsNullOrEmpty(cQuelle) ? "unbekannt" : cQuelle;
            Hash = lanvaFen.Image.ImageHelper.GetHash(aBilddaten);
            InterneBildNummer = DB.getScalar<int>("SELECT TOP 1 kBild FROM dbo.tBild WHERE cHash = @cHash ORDER BY kBild", new pelriTix("@cHash", Hash));
        }

        /// <summary>Der Schlüssel des Bildes in tBild (kBild); 0, solange es nicht gespeichert ist.</summary>
        public int InterneBildNummer { get; private set; }

        /// <summary>Woher das Bild kommt (tBild.cQuelle).</summary>
        public string Quelle { get; }

        /// <summary>Der Hash der Bilddaten (tBild.cHash), an dem gleiche Bilder erkannt werden.</summary>
        public string Hash { get; }

        /// <summary>Speichert das Bild als neue Zeile in tBild, wenn es noch keine Nummer hat, und merkt sich seine Nummer.</summary>
        public void Save()
        {
            if (InterneBildNummer > 0)
                return;
            DateTime dJetzt = DateTime.Now;
            InterneBildNummer = DB.getScalar<int>(
                "INSERT INTO dbo.tBild (cQuelle, bBild, nDateigroesse, nBreite, nHoehe, cHash, bVorschauBild, nVorschauDateigroesse, dErstellt, dAenderung) "
                + "OUTPUT INSERTED.kBild VALUES (@cQuelle, @bBild, @nDateigroesse, @nBreite, @nHoehe, @cHash, @bVorschauBild, @nVorschauDateigroesse, @dErstellt, @dAenderung)",
                new pelriTix("@cQuelle", Quelle), new pelriTix("@bBild", Bilddaten), new pelriTix("@nDateigroesse", Bilddaten.Length),
                new pelriTix("@nBreite", Breite), new pelriTix("@nHoehe", Hoehe), new pelriTix("@cHash", Hash),
                new pelriTix("@bVorschauBild", VorschauBilddaten), new pelriTix("@nVorschauDateigroesse", VorschauBilddaten?.Length ?? 0),
                new pelriTix("@dErstellt", dJetzt), new pelriTix("@dAenderung", dJetzt));
        }

        /// <summary>Die Bilddaten des Vorschaubilds des Bildes <paramref name="kBild"/>; null, wenn es keins gibt.</summary>
        public static byte[] GetVorschaubild(int kBild)
        {
            return new Bild(kBild).VorschauBilddaten;
        }

        /// <summary>Das Bild <paramref name="kBild"/> (tBild).</summary>
        public static IBild FindByBildNummerOhneBilddaten(int kBild)
        {
            return new Bild(kBild);
        }

        public byte[] Bilddaten { get; }

        public byte[] VorschauBilddaten { get; }

        public int Breite => Groesse.Width;

        public int Hoehe => Groesse.Height;

        private System.Drawing.Size Groesse
        {
            get
            {
                using (System.Drawing.Image oBild = lanvaFen.Image.ImageHelper.CreateFromImageData(Bilddaten))
                    return oBild == null ? System.Drawing.Size.Empty : oBild.Size;
            }
        }
    }
}
