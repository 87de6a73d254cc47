using Newtonsoft.Json;
using prireTec.classes.Models.Artikeldetails.AusgabeWege;
using prireTec.classes.Models.Sprache.Interface;

namespace prireTec.classes.Models.Artikeldetails.ArtikeDetaillBeschreibung
{
    /// <summary>
    /// Die Texte eines Artikels für einen Ausgabeweg in einer Sprache; Ausgabeweg und Sprache werden beim Kopieren nicht
    /// mitkopiert, sie gehören nicht den Texten.
    /// </summary>
    public class ArtikelBeschreibung : IArtikelBeschreibung
    {
        private ISpracheUsed _sprache;

        [JsonProperty]
        public int Pk { get; internal set; }

        [JsonIgnore]
        public IAusgabeWeg AusgabeWeg { get; set; }

        /// <summary>Die Sprache; setzt auch <see cref="SprachePK"/>.</summary>
        [JsonIgnore]
        public ISpracheUsed Sprache
        {
            get => _sprache;
            set
            {
                _sprache = value;
                if (value != null)
                    SprachePK = value.kSprache;
            }
        }

        public int SprachePK { get; set; }

        public string Name { get; set; }

        public string Beschreibung { get; set; }

        public string KurzBeschreibung { get; set; }

        public string TitleTag { get; set; }

        public string MetaKeywords { get; set; }

        public string MetaDescription { get; set; }

        public string UrlPfad { get; set; }

        public void ResetPks()
        {
            Pk = 0;
        }
    }
}
