/*
 * Turns raw image bytes into one tBild row. The constructor decodes the bytes, uses a blank
 * 100x100 bitmap when they cannot be decoded, and re-encodes BMP input as JPEG. It then records
 * the byte size and dimensions of the resulting picture and of a resized preview. SaveInDB writes
 * those values and returns the new identity key. Because the constructor is the only way to build
 * a Bild, every field SaveInDB reads has already been filled.
 */
namespace melveFen.Classes.Update.Tasks.Verschiedenes.Bildermigration
{
    using System;
    using System.Data.SqlClient;
    using System.Drawing;

    using prireTec;

    using lanvaFen.Image;

    internal class Bild
    {
        public Bild(
            byte[] bilddaten,
            string hash,
            DateTime dateTimeMod,
            string quelle = "")
        {
            // A null or empty source is stored as "unbekannt".
            this.cQuelle = string.IsNullOrEmpty(quelle) ? "unbekannt" : quelle;
            var image = ImageHelper.CreateImage(bilddaten);
            // CreateImage yields null for bytes it cannot decode. The placeholder bitmap's bytes
            // then replace the input, so the size, dimensions and preview all describe the
            // placeholder.
            if (image == null)
            {
                image = new Bitmap(100, 100, System.Drawing.Imaging.PixelFormat.Undefined);
                bilddaten = ImageHelper.CreateByteArray(image);
            }

            // Only BMP input is converted. The JPEG bytes go to bBild and also replace bilddaten,
            // so the measurements below describe the JPEG and not the BMP. For any other format
            // bBild stays empty and the original bytes are measured.
            if (System.Drawing.Imaging.ImageFormat.Bmp.Equals(image.RawFormat))
            {
                this.BildWirdHochgeladen = true;
                this.bBild = ImageHelper.CreateByteArray(ImageHelper.ConvertToJpeg(image));
                bilddaten = this.bBild;
            }
            else
            {
                this.bBild = new byte[0];
            }

            // The first decoded image is released here; the bytes are decoded again below because
            // bilddaten may have changed since.
            image.Dispose();

            // The byte count of whichever bytes are kept: the JPEG, the placeholder, or the
            // original input.
            this.nDateigroesse = bilddaten.Length;
            var imageNormal = ImageHelper.CreateImage(bilddaten);
            this.nBreite = ImageHelper.GetAufloesungBreite(imageNormal);
            this.nHoehe = ImageHelper.GetAufloesungHoehe(imageNormal);
            // The null check allows for CreateImage returning null again.
            if (imageNormal != null) imageNormal.Dispose();
            this.cHash = hash;
            // The preview is built from the same bytes that were measured, then decoded once more
            // to read its own width and height.
            this.bVorschauBild = ImageHelper.GetResizedPict(bilddaten);
            this.nVorschauDateigroesse = this.bVorschauBild.Length;
            var imageThumb = ImageHelper.CreateImage(this.bVorschauBild);
            this.nVorschauBreite = ImageHelper.GetAufloesungBreite(imageThumb);
            this.nVorschauHoehe = ImageHelper.GetAufloesungHoehe(imageThumb);
            if (imageThumb != null) imageThumb.Dispose();
            // dErstellt takes the caller's modification time, while dAenderung records when this
            // object was built.
            this.dErstellt = dateTimeMod;
            this.dAenderung = DateTime.Now;
        }

        /// <summary>
        /// True only when BMP input was converted to JPEG.
        /// </summary>
        public readonly bool BildWirdHochgeladen;

        /// <summary>
        /// Holds the JPEG for converted BMP input, otherwise an empty array.
        /// </summary>
        public byte[] bBild;

        public byte[] bVorschauBild;

        public string cHash;

        public string cQuelle;

        public DateTime dAenderung;

        public DateTime dErstellt;

        public int nBreite;

        public int nDateigroesse;

        public int nHoehe;

        public int nVorschauBreite;

        public int nVorschauDateigroesse;

        public int nVorschauHoehe;

        /// <summary>
        /// Never assigned elsewhere, so every insert writes an empty checksum.
        /// </summary>
        private readonly string cChecksum = string.Empty;

        public int SaveInDB()
        {
            // The insert and scope_identity run in one batch, so the returned key belongs to this
            // row.
            int pkNeu = DB.insertCommand(
                new SqlCommand
                    {
                        CommandText =
                            "INSERT INTO tBild (cQuelle, bBild, nDateigroesse, nBreite, nHoehe, cHash, cChecksum, bVorschauBild, nVorschauDateigroesse, nVorschauBreite, nVorschauHoehe, dErstellt, dAenderung) VALUES (@cQuelle, @bBild, @nDateigroesse, @nBreite, @nHoehe, @cHash, @cChecksum, @bVorschauBild, @nVorschauDateigroesse, @nVorschauBreite, @nVorschauHoehe, @dErstellt, @dAenderung);select scope_identity() as id;", 
                        Parameters =
                            {
                                new SqlParameter("@cQuelle", this.cQuelle), 
                                new SqlParameter("@bBild", this.bBild), 
                                new SqlParameter("@nDateigroesse", this.nDateigroesse), 
                                new SqlParameter("@nBreite", this.nBreite), 
                                new SqlParameter("@nHoehe", this.nHoehe), 
                                new SqlParameter("@cHash", this.cHash), 
                                new SqlParameter("@cChecksum", this.cChecksum), 
                                new SqlParameter("@bVorschauBild", this.bVorschauBild), 
                                new SqlParameter("@nVorschauDateigroesse", this.nVorschauDateigroesse), 
                                new SqlParameter("@nVorschauBreite", this.nVorschauBreite), 
                                new SqlParameter("@nVorschauHoehe", this.nVorschauHoehe), 
                                new SqlParameter("@dErstellt", this.dErstellt), 
                                new SqlParameter("@dAenderung", this.dAenderung)
                            }
                    }
            );

            // A key of zero or less is treated as a failed insert and raised as an exception
            // instead of being returned.
            if (pkNeu <= 0)
            {
                throw new Exception("Bei der Anlage eines Bildes ist ein Fehler aufgetreten!");
            }

            return pkNeu;
        }
    }
}
