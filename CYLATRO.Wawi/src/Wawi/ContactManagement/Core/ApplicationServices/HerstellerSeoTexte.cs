using System.Collections.Generic;
using System.Data;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.ContactManagement.Core.Contracts.Hersteller;
using prireTec;

namespace CYLATRO.Wawi.ContactManagement.Core.ApplicationServices
{
    /// <summary>
    /// The texts of a manufacturer per language; a language's texts are read from tHerstellerSprache when first asked
    /// for, and every language asked for is written back when the manufacturers are saved.
    /// </summary>
    public class HerstellerSeoTexte : IHerstellerSeoTexte
    {
        private readonly int _kHersteller;

        public HerstellerSeoTexte(int kHersteller)
        {
            _kHersteller = kHersteller;
        }

        /// <summary>The texts asked for, by language key.</summary>
        public Dictionary<int, HerstellerSeoText> Texte { get; } = new Dictionary<int, HerstellerSeoText>();

        public IHerstellerSeoText this[SpracheKey spracheKey]
        {
            get
            {
                if (!Texte.TryGetValue(spracheKey.kSprache, out HerstellerSeoText oText))
                {
                    oText = new HerstellerSeoText();
                    DataTable oGespeichert = DB.getDataRows("SELECT cBeschreibung, cMetaTitle, cMetaKeywords, cMetaDescription FROM dbo.tHerstellerSprache WHERE kHersteller = @kHersteller AND kSprache = @kSprache",
                        new pelriTix("@kHersteller", _kHersteller), new pelriTix("@kSprache", spracheKey.kSprache));
                    if (oGespeichert.Rows.Count > 0)
                    {
                        DataRow oZeile = oGespeichert.Rows[0];
                        oText.Beschreibung = oZeile["cBeschreibung"] as string;
                        oText.Metatitel = oZeile["cMetaTitle"] as string;
                        oText.Metakeywords = oZeile["cMetaKeywords"] as string;
                        oText.Metabeschreibung = oZeile["cMetaDescription"] as string;
                    }

                    Texte.Add(spracheKey.kSprache, oText);
                }

                return oText;
            }
        }
    }
}
