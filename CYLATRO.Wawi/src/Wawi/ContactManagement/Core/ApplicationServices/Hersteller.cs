/*
 * A manufacturer as read from tHersteller, with its name, home page, sort number and per-language
 * texts, plus the Geaendert flag that HerstellerService.SaveHersteller checks before updating the
 * row. Every setter marks it changed, even when the value stays the same.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.ContactManagement.Core.Contracts.Hersteller;

namespace CYLATRO.Wawi.ContactManagement.Core.ApplicationServices
{
    /// <summary>
    /// A manufacturer of tHersteller; knows whether its name, home page or sort number changed.
    /// </summary>
    public class Hersteller : IHersteller
    {
        private string _name;
        private string _homepageUrl;
        private int _sortiernummer;

        /// <summary>
        /// Loaded rows use the default false; CreateNewHersteller passes true so a fresh row gets
        /// its home page and sort number written on the next save.
        /// </summary>
        public Hersteller(int kHersteller, string name, string homepageUrl, int sortiernummer, bool geaendert = false)
        {
            HerstellerKey = new HerstellerKey(kHersteller);
            _name = name;
            _homepageUrl = homepageUrl;
            _sortiernummer = sortiernummer;
            Geaendert = geaendert;
            // The texts share this kHersteller, so each language asked for is read and saved under
            // this manufacturer.
            SeoTexte = new HerstellerSeoTexte(kHersteller);
        }

        public HerstellerKey HerstellerKey { get; }

        public string Name
        {
            get => _name;
            set { _name = value; Geaendert = true; }
        }

        public string HomepageUrl
        {
            get => _homepageUrl;
            set { _homepageUrl = value; Geaendert = true; }
        }

        /// <summary>The manufacturer's place in the order (nSortNr).</summary>
        public int Sortiernummer
        {
            get => _sortiernummer;
            set { _sortiernummer = value; Geaendert = true; }
        }

        public HerstellerSeoTexte SeoTexte { get; }

        IHerstellerSeoTexte IHersteller.SeoTexte => SeoTexte;

        /// <summary>Whether tHersteller is to be written.</summary>
        public bool Geaendert { get; private set; }
    }
}
