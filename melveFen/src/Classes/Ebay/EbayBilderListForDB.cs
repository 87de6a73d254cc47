using System;
using System.Collections.Generic;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Ebay
{
    /// <summary>
    /// Holds eleven image slots, positions 0 to 10, for one item; position 10 is the gallery slot.
    /// </summary>
    public class EbayBilderListForDB
    {
        public const int numberGallery = 44;
        public const int posGallery = 10;
        private readonly List<cylatroEbay_bilder> m_liEbayBilder;
        /// <summary>
        /// Initializes a new instance of the <see cref="EbayBilderListForDB" /> class.
        /// </summary>
        /// <param name="kItem">The kItem.</param>
        public EbayBilderListForDB(int kItem)
        {
            // Every slot is created up front with zero keys, so the list always has eleven entries
            // and ToList returns empty slots too.
            m_liEbayBilder = new List<cylatroEbay_bilder>(11);
            for (int i = 0; i <= posGallery; i++)
                m_liEbayBilder.Add(new cylatroEbay_bilder
                {
                    kItem = kItem,
                    kArtikelBild = 0,
                    kTemplateItem = 0,
                    nNr = 0,
                    IsCInetYes = false,
                    pos = i
                }
                );
        }
        /// <summary>
        /// Adds the artikel bild.
        /// </summary>
        /// <param name="kArtikelBild">The kArtikelBild.</param>
        /// <param name="pos">The pos.</param>
        /// <exception cref="System.ArgumentException">kArtikelBild</exception>
        /// <exception cref="System.ArgumentException">pos</exception>
        public void AddArtikelBild(int kArtikelBild, int pos)
        {
            if (kArtikelBild <= 0)
                throw new ArgumentException("kArtikelBild");
            if (pos < 0 || pos > posGallery)
                throw new ArgumentException("pos");

            var oEbay_bilder = m_liEbayBilder[pos];
            oEbay_bilder.kArtikelBild = kArtikelBild;
            // Normal slots are numbered pos + 1, for example 3 becomes 4; the gallery slot gets
            // 44.
            oEbay_bilder.nNr = pos != EbayBilderListForDB.posGallery ? pos + 1 : EbayBilderListForDB.numberGallery;
            oEbay_bilder.IsCInetYes = true;
            // A gallery image is also written to slot 0, which overwrites any picture already in
            // that slot. The recursive call uses pos 0, so it does not recurse again.
            if (pos == EbayBilderListForDB.posGallery)
                AddArtikelBild(kArtikelBild, 0);
        }

        /// <summary>
        /// Adds the galerie bild.
        /// </summary>
        /// <param name="kArtikelBild">The kArtikelBild.</param>
        public void AddGalerieBild(int kArtikelBild)
        {
            AddArtikelBild(kArtikelBild, EbayBilderListForDB.posGallery);
        }

        /// <summary>
        /// List des <see cref="T:System.Collections.Generic.List`1" /> zurückgeben.
        /// </summary>
        /// <returns>
        /// Returns an <see cref="T:System.Collections.Generic.List`1" /> with int.
        /// </returns>
        public List<cylatroEbay_bilder> ToList()
        {
            // A new list is returned, but the slot objects in it are the same ones this class
            // holds.
            return new List<cylatroEbay_bilder>(m_liEbayBilder);
        }
    }
}
