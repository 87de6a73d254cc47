using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonGeneral;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.AmazonAbrechnungsdaten
{
    /// <summary>
    /// The settlement list's criteria: the Amazon marketplace and account (none chosen: all), the kind of the entries, the
    /// period of the settlement, and the searches for an order number and a SKU among the settlement's entries.
    /// </summary>
    public class AmazonAbrechnungsdatenFilter : FilterBase
    {
        /// <summary>The marketplaces of the Amazon accounts (tPlattform.cName), to choose from.</summary>
        public List<string> AmazonMarktplaetze { get; }

        /// <summary>The names of the Amazon accounts, to choose from.</summary>
        public List<string> AmazonUsers { get; }

        /// <summary>None: the kind's choice box is filled by its enum binder.</summary>
        public IEnumerable Bestelltypen => null;

        public AmazonAbrechnungsdatenFilter()
        {
            AmazonMarktplaetze = Namen("SELECT DISTINCT tPlattform.cName FROM dbo.pf_user JOIN dbo.tPlattform ON tPlattform.nPlattform = pf_user.nPlattform ORDER BY tPlattform.cName");
            AmazonUsers = Namen("SELECT pf_user.cName FROM dbo.pf_user ORDER BY pf_user.cName");
        }

        private static List<string> Namen(string sql)
        {
            return (DB.getDataRows(sql)?.Rows.Cast<DataRow>() ?? Enumerable.Empty<DataRow>())
                .Select(row => row[0] as string).Where(name => !string.IsNullOrEmpty(name)).ToList();
        }

        private object _amazonMarktplatz;

        public object AmazonMarktplatzForBinding
        {
            get => _amazonMarktplatz;
            set => SetField(ref _amazonMarktplatz, value);
        }

        private object _amazonUser;

        public object AmazonUserForBinding
        {
            get => _amazonUser;
            set => SetField(ref _amazonUser, value);
        }

        private BestellTyp _bestelltyp;

        public BestellTyp Bestelltyp
        {
            get => _bestelltyp;
            set => SetField(ref _bestelltyp, value);
        }

        private AmazonZeitraum _amazonZeitraum;

        public AmazonZeitraum AmazonZeitraum
        {
            get => _amazonZeitraum;
            set => SetField(ref _amazonZeitraum, value);
        }

        private string _bestellnummer;

        public string Bestellnummer
        {
            get => _bestellnummer;
            set => SetField(ref _bestellnummer, value);
        }

        private string _sku;

        public string Sku
        {
            get => _sku;
            set => SetField(ref _sku, value);
        }

        /// <summary>Clears the criteria: all settlements again.</summary>
        public void ClearFilter()
        {
            Suspended = true;
            try
            {
                AmazonMarktplatzForBinding = null;
                AmazonUserForBinding = null;
                Bestelltyp = BestellTyp.Alle;
                AmazonZeitraum = AmazonZeitraum.Default;
                Bestellnummer = null;
                Sku = null;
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
