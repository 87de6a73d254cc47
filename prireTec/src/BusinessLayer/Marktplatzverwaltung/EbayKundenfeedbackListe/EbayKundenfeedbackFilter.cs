using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository.Enums;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.EbayKundenfeedbackListe
{
    /// <summary>
    /// The buyer feedback list's criteria: the eBay marketplace and account (none chosen: all), the rating, and the searches
    /// for article number, listing title and listing number.
    /// </summary>
    public class EbayKundenfeedbackFilter : FilterBase
    {
        /// <summary>The marketplaces of the eBay accounts (ebay_sites.TopLevelDomain), to choose from.</summary>
        public List<string> EbayMarktplaetze { get; }

        /// <summary>The names of the eBay accounts, to choose from.</summary>
        public List<string> EbayUsers { get; }

        /// <summary>None: the rating's choice box is filled by its enum binder.</summary>
        public IEnumerable KundenfeedbackBewertungList => null;

        public EbayKundenfeedbackFilter()
        {
            EbayMarktplaetze = Namen("SELECT DISTINCT ebay_sites.TopLevelDomain FROM dbo.ebay_user JOIN dbo.ebay_sites ON ebay_sites.SiteId = ebay_user.SiteId ORDER BY ebay_sites.TopLevelDomain");
            EbayUsers = Namen("SELECT ebay_user.Name FROM dbo.ebay_user ORDER BY ebay_user.Name");
        }

        private static List<string> Namen(string sql)
        {
            return (DB.getDataRows(sql)?.Rows.Cast<DataRow>() ?? Enumerable.Empty<DataRow>())
                .Select(row => row[0] as string).Where(name => !string.IsNullOrEmpty(name)).ToList();
        }

        private object _ebayMarktplatz;

        public object EbayMarktplatzForBinding
        {
            get => _ebayMarktplatz;
            set => SetField(ref _ebayMarktplatz, value);
        }

        private object _ebayUser;

        public object EbayUserForBinding
        {
            get => _ebayUser;
            set => SetField(ref _ebayUser, value);
        }

        private KundenfeedbackBewertung _kundenfeedbackBewertung;

        public KundenfeedbackBewertung KundenfeedbackBewertung
        {
            get => _kundenfeedbackBewertung;
            set => SetField(ref _kundenfeedbackBewertung, value);
        }

        private string _artikelnummer;

        public string Artikelnummer
        {
            get => _artikelnummer;
            set => SetField(ref _artikelnummer, value);
        }

        private string _angebotstitel;

        public string Angebotstitel
        {
            get => _angebotstitel;
            set => SetField(ref _angebotstitel, value);
        }

        private string _angebotsnummer;

        public string Angebotsnummer
        {
            get => _angebotsnummer;
            set => SetField(ref _angebotsnummer, value);
        }

        /// <summary>Clears the criteria: all ratings again.</summary>
        public void ClearFilter()
        {
            Suspended = true;
            try
            {
                EbayMarktplatzForBinding = null;
                EbayUserForBinding = null;
                KundenfeedbackBewertung = KundenfeedbackBewertung.Alle;
                Artikelnummer = null;
                Angebotstitel = null;
                Angebotsnummer = null;
            }
            finally
            {
                Suspended = false;
            }
            OnSearch();
        }

        /// <summary>Loads the list again with the same criteria.</summary>
        public void Refresh()
        {
            OnSearch();
        }
    }
}
