/*
 * Reads an article's eBay ePID attribute values for one eBay site and turns them into a list of
 * MinimalBikeInformation. Three attribute definitions are looked up by name: one for all sites,
 * one for DE and one for UK. For each, the article's language row is loaded once and cached.
 * PreferredArtikelattributsprache picks the site-specific row when it exists, otherwise the
 * all-sites row, and records the choice in GlobalAttributeStyle so that GetAttributsprache can
 * later return the matching definition.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using JetBrains.Annotations;
using prireTec.classes.solsaTec;
using static melveFen.Classes.Ebay.Helper.MVL.EbayBikeListHelper;

namespace melveFen.Classes.Ebay.Helper.MVL
{
    internal class EbayBikeListArtikelHelper
    {
        /// <summary>
        /// Holds no choice until PreferredArtikelattributsprache is read; each read overwrites it.
        /// </summary>
        internal GlobalAttributeStyle GlobalAttributeStyle;
        private jallaZaattributsprache _artikelattributspracheAll;
        private jallaZaattributsprache _artikelattributspracheDe;
        private jallaZaattributsprache _artikelattributspracheUk;
        private cylatroAttributsprache _attributspracheAll;
        private cylatroAttributsprache _attributspracheDe;
        private cylatroAttributsprache _attributspracheUk;
        private List<MinimalBikeInformation> _minimalBikesFromGlobalAttribute;


        internal EbayBikeListArtikelHelper(int kArtikel, int siteId)
        {
            KArtikel = kArtikel;
            SiteId = siteId;
        }

        /// <summary>
        /// Single throws unless exactly one attribute definition carries the name, so each of the
        /// three names must exist exactly once.
        /// </summary>
        internal cylatroAttributsprache AttributspracheAll => _attributspracheAll ?? (_attributspracheAll = cylatroAttributspracheList.FindByName("eBay ePIDs").Single());

        internal cylatroAttributsprache AttributspracheDe => _attributspracheDe ?? (_attributspracheDe = cylatroAttributspracheList.FindByName("eBay ePIDs (DE)").Single());

        internal cylatroAttributsprache AttributspracheUk => _attributspracheUk ?? (_attributspracheUk = cylatroAttributspracheList.FindByName("eBay ePIDs (UK)").Single());

        /// <summary>
        /// Loaded on first use and kept; when the article has no value for the attribute, the
        /// cached object is the blank row from GetArtikelattributsprache.
        /// </summary>
        internal jallaZaattributsprache ArtikelattributspracheAll => _artikelattributspracheAll ?? (_artikelattributspracheAll = GetArtikelattributsprache(AttributspracheAll.kAttribut));

        internal jallaZaattributsprache ArtikelattributspracheDe => _artikelattributspracheDe ?? (_artikelattributspracheDe = GetArtikelattributsprache(AttributspracheDe.kAttribut));

        internal jallaZaattributsprache ArtikelattributspracheUk => _artikelattributspracheUk ?? (_artikelattributspracheUk = GetArtikelattributsprache(AttributspracheUk.kAttribut));

        /// <summary>
        /// Presence is judged by a positive kArtikelAttribut, so a row whose kArtikelAttribut is 0
        /// counts as absent.
        /// </summary>
        internal bool ExistsAttributeAll => ArtikelattributspracheAll.kArtikelAttribut > 0;

        internal bool ExistsAttributeDe => ArtikelattributspracheDe.kArtikelAttribut > 0;

        internal bool ExistsAttributeUk => ArtikelattributspracheUk.kArtikelAttribut > 0;


        internal int KArtikel { get; private set; }

        internal int SiteId { get; private set; }


        [NotNull]
        internal jallaZaattributsprache PreferredArtikelattributsprache
        {
            get
            {
                // The site-specific value wins when present; otherwise the all-sites row is
                // returned even if it is itself blank.
                if (SpecifiedArtikelattributsprache.kArtikelAttribut > 0)
                {
                    GlobalAttributeStyle = GlobalAttributeStyle.Specified;
                    return SpecifiedArtikelattributsprache;
                }

                GlobalAttributeStyle = GlobalAttributeStyle.All;
                return ArtikelattributspracheAll;
            }
        }

        internal List<MinimalBikeInformation> MinimalBikesFromGlobalAttribute
        {
            get
            {
                // The parsed list is cached after the first complete read, so later changes to SiteId or
                // the attribute value are not seen.
                if (_minimalBikesFromGlobalAttribute != null) return _minimalBikesFromGlobalAttribute;
                var minimalBikes = new List<MinimalBikeInformation>();

                var artikelattributsprache = PreferredArtikelattributsprache;
                // Split keeps empty entries, e.g. "123;;456 Focus;" yields "123", "", "456 Focus",
                // "", and the empty ones are skipped below.
                foreach (var splitWert in artikelattributsprache.cWertVarchar.Split(';'))
                {
                    try
                    {
                        if (string.IsNullOrEmpty(splitWert))
                            continue;

                        var hersteller = string.Empty;
                        int kHersteller;

                        // Regex.Match finds the first digit run, and the entry counts as a bare
                        // ePID only if that run spans all of it, so "123456" matches but "123456
                        // Focus" goes to the else branch.
                        var regexEpid = Regex.Match(splitWert, "\\d+");
                        if (regexEpid.Success && regexEpid.Length == splitWert.Length) //z.B.: "123456"
                        {
                            kHersteller = int.Parse(splitWert);
                        }
                        else //z.B.: "123456 Focus"
                        {
                            // The pattern is one digit run, one whitespace character, then the
                            // rest: "123456 Focus Bike" gives 123456 and "Focus Bike". An entry
                            // that doesn't match leaves group 1 empty, so int.Parse throws and the
                            // catch below reports it.
                            var regexEpidWithHersteller = Regex.Match(splitWert, "(\\d+)\\s(.+)");
                            kHersteller = int.Parse(regexEpidWithHersteller.Groups[1].ToString());
                            hersteller = regexEpidWithHersteller.Groups[2].ToString();
                        }
                        minimalBikes.Add(new MinimalBikeInformation(kHersteller, hersteller));
                    }
                    catch (Exception ex)
                    {
                        // Any failure in an entry, including int.Parse overflow on a very long
                        // digit run, is rethrown with only its message; the list is then not
                        // cached, so the next read parses again.
                        throw new GlobalEbayBikeAttributeParseException(ex.Message);
                    }
                }
                return _minimalBikesFromGlobalAttribute = minimalBikes;
            }
        }


        internal class GlobalEbayBikeAttributeParseException : Exception
        {
            internal GlobalEbayBikeAttributeParseException(string message) : base(message) { }
        }


        private cylatroAttributsprache SpecifiedAttributsprache
        {
            get
            {
                // Only site ids 3 (UK) and 77 (DE) are supported; any other SiteId throws, which
                // also makes PreferredArtikelattributsprache throw before its all-sites fallback
                // is reached.
                switch (SiteId)
                {
                    case 3:
                        return AttributspracheUk;
                    case 77:
                        return AttributspracheDe;
                    default:
                        throw new NotImplementedException("Unzulässige SiteID!");
                }
            }
        }

        private jallaZaattributsprache SpecifiedArtikelattributsprache
        {
            get
            {
                switch (SiteId)
                {
                    case 3:
                        return ArtikelattributspracheUk;
                    case 77:
                        return ArtikelattributspracheDe;
                    default:
                        throw new NotImplementedException("Unzulässige SiteID!");
                }
            }
        }

        /// <summary>
        /// Call this after reading PreferredArtikelattributsprache to get the definition that
        /// matches the chosen value.
        /// </summary>
        internal cylatroAttributsprache GetAttributsprache(GlobalAttributeStyle globalAttributeStyle)
        {
            switch (globalAttributeStyle)
            {
                case GlobalAttributeStyle.All:
                    return AttributspracheAll;
                case GlobalAttributeStyle.Specified:
                    return SpecifiedAttributsprache;
                default:
                    throw new NotImplementedException("Unbekannter GlobalAttributeStyle!");
            }
        }

        [NotNull]
        private jallaZaattributsprache GetArtikelattributsprache(int kAttribut)
        {
            // Finds the article's attribute link by kArtikel and kAttribut; SingleOrDefault throws
            // if more than one link matches.
            var artikelattributList = new jallaZaattributList();
            artikelattributList.FillByFields(new Dictionary<string, object>
            {
                {"kArtikel", KArtikel},
                {"kAttribut", kAttribut}
            });
            var artikelattribut = artikelattributList.SingleOrDefault();
            // When a link exists, exactly one language row is expected for it; without a link, a
            // newly constructed row is returned instead of null.
            if (artikelattribut != null)
            {
                return jallaZaattributspracheList.FindByArtikelAttribut(artikelattribut.kArtikelAttribut).Single();
            }
            return new jallaZaattributsprache();
        }
    }
}
