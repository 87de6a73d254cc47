/*
 * Builds an image model from a cylatroBild. The preview bytes are kept as given, and the full
 * image is replaced by a copy scaled against a 400 by 400 box. The scaled copy is cached per kBild
 * in a static dictionary shared by all instances.
 */
namespace drariLin.Model
{
    #region using

    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;

    using prireTec;
    using prireTec.classes.Models.Ebay.Repositories;
    using prireTec.classes.solsaTec;

    using lanvaFen.Image;
    #endregion

    public class ArtikelBilderModel
    {
        /// <summary>
        /// Bild aus DB
        /// </summary>
        public Byte[] bVorschaubild { get; set; }
        /// <summary>
        /// Bild aus DB
        /// </summary>
        public Byte[] bBild { get; set; }
        /// <summary>
        /// Fremdschlüssel
        /// </summary>
        public int kArtikel { get; set; }
        /// <summary>
        /// Bild
        /// </summary>
        public int kBild { get; set; }

        /// <summary>
        /// Static cache keyed by kBild for the process lifetime with no eviction; the first scaled
        /// result is reused for every later instance with the same kBild.
        /// </summary>
        private static Dictionary<int, Byte[]> _bilderCache = new Dictionary<int, Byte[]>();

        public ArtikelBilderModel(cylatroBild bild)
        {
            this.kBild = bild.kBild;
            this.bVorschaubild = bild.bVorschauBild;
            if (bild.bBild != null)
            {
                // Decoding and scaling happen only the first time a kBild is seen.
                if ( !_bilderCache.ContainsKey(kBild))
                {
                    using (MemoryStream ms = new MemoryStream(bild.bBild))
                    using (Image image = Image.FromStream(ms))
                    {
                        Size NewImageSize = EbayBilderRepository.ScaleSize(new Size(400, 400), image);
                        using (Bitmap NewImage = EbayBilderRepository.ResizeImage(NewImageSize, image))
                        {
                            byte[] bData = ImageHelper.GetImageData(NewImage);
                            _bilderCache.Add(this.kBild, bData);
                        }
                    }
                }
                // When bBild is null this line is skipped and bBild stays null, even if the cache
                // holds an entry for that kBild.
                bBild = _bilderCache[this.kBild];
            }
            // Read by column name; 0 when the column is absent.
            this.kArtikel = bild.GetInt32OrDefault("kArtikel", 0);
        }
    }
}
