using System;
using System.Data;
using System.Globalization;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.Wawi.Sales.Types.Shared;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Steuern;
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec.Verkauf;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Domain.Steuern
{
    /// <summary>
    /// The tax of a sale from the company's home country: the tax zone of the company (tSteuerzone) that holds the
    /// company's country (tSteuerzoneLand), and the rates of the tax classes in it (tSteuersatz, highest priority first).
    /// A position takes its article's tax class (tArtikel), else the class it comes with or that of its rate; a shipping
    /// position the class of the order's shipping method (tversandart). How the sale is taxed is decided by prireTec's
    /// <see cref="Steuer.GetSteuersatz(int, string, string, string, string, int)"/> from the parameter's countries and VAT id.
    /// </summary>
    public class Steuerermittlung : ISteuerermittlung
    {
        private readonly Lazy<int> _kSteuerzone;

        private readonly SteuerermittlungParameter _parameter;

        private readonly Lazy<SteuerErgebnis> _steuer;

        private readonly int _kFirma;

        /// <summary>The country of the address that decides.</summary>
        private readonly string _cLandIso;

        public Steuerermittlung(SteuerermittlungParameter parameter)
        {
            _parameter = parameter;
            int kFirma = _kFirma = parameter.FirmaKey?.kFirma ?? 0;
            // The billing address decides where the taxes refer to it, else the delivery address (without a country: the billing one).
            bool rechnungsadresse = parameter.Steuerbezug == TaxReference.Billing || string.IsNullOrEmpty(parameter.LieferadresseLandIso);
            _cLandIso = rechnungsadresse ? parameter.RechnungsadresseLandIso : parameter.LieferadresseLandIso;
            _steuer = new Lazy<SteuerErgebnis>(() => Steuer.GetSteuersatz(kFirma, parameter.VersandlandIso,
                rechnungsadresse ? parameter.RechnungsadresseUstId : parameter.LieferadresseUstId, _cLandIso,
                rechnungsadresse ? parameter.RechnungsadresseBundeslandKuerzel : parameter.LieferadresseBundeslandKuerzel, 0));
            _kSteuerzone = new Lazy<int>(() =>
            {
                string cZone = DB.getScalar("SELECT TOP 1 z.kSteuerzone FROM tSteuerzone z " +
                    "JOIN tSteuerzoneLand zl ON zl.kSteuerzone = z.kSteuerzone " +
                    "JOIN tLand l ON l.cISO = zl.cISO " +
                    "JOIN tFirma f ON f.kFirma = z.kFirma AND f.cLand = l.cName " +
                    "WHERE z.kFirma = @kFirma ORDER BY z.kSteuerzone",
                    new pelriTix("@kFirma", kFirma));
                return string.IsNullOrEmpty(cZone) ? 0 : Convert.ToInt32(cZone, CultureInfo.InvariantCulture);
            });
        }

        /// <summary>
        /// The company's VAT id registered for the country of the address that decides (tFirmaUStIdNr), else the company's own
        /// (tFirma.cUSTID); empty without either.
        /// </summary>
        public string HaendlerUstId => DB.getScalar(
            "SELECT ISNULL((SELECT TOP 1 u.cUStId FROM tFirmaUStIdNr u WHERE u.kFirma = @kFirma AND u.cLandISO = @cLandIso AND u.cUStId <> ''), "
            + "(SELECT f.cUSTID FROM tFirma f WHERE f.kFirma = @kFirma))",
            new pelriTix("@kFirma", _kFirma), new pelriTix("@cLandIso", _cLandIso ?? string.Empty)) ?? string.Empty;

        public decimal? GetSteuersatzOnly(SteuerklasseKey steuerklasse)
        {
            string cSatz = DB.getScalar("SELECT TOP 1 fSteuersatz FROM tSteuersatz WHERE kSteuerzone = @kSteuerzone AND kSteuerklasse = @kSteuerklasse ORDER BY nPrio DESC",
                new pelriTix("@kSteuerzone", _kSteuerzone.Value), new pelriTix("@kSteuerklasse", steuerklasse?.kSteuerklasse ?? 0));
            return string.IsNullOrEmpty(cSatz) ? (decimal?)null : Convert.ToDecimal(cSatz, CultureInfo.CurrentCulture);
        }

        public SteuerklasseKey GetSteuerklasseForNewArtikel(decimal steuersatz)
        {
            string cKlasse = DB.getScalar("SELECT TOP 1 k.kSteuerklasse FROM tSteuerklasse k " +
                "LEFT JOIN tSteuersatz s ON s.kSteuerklasse = k.kSteuerklasse AND s.kSteuerzone = @kSteuerzone AND s.fSteuersatz = @fSteuersatz " +
                "ORDER BY CASE WHEN s.kSteuersatz IS NULL THEN 1 ELSE 0 END, k.nStandard DESC, k.kSteuerklasse",
                new pelriTix("@kSteuerzone", _kSteuerzone.Value), new pelriTix("@fSteuersatz", steuersatz));
            return new SteuerklasseKey(string.IsNullOrEmpty(cKlasse) ? 0 : Convert.ToInt32(cKlasse, CultureInfo.InvariantCulture));
        }
    
        /// <summary>
        /// Reverse charge, tax free or taxable where the special treatment says so; else an intra-community delivery, tax
        /// free (third country) or taxable, as prireTec's Steuer decides.
        /// </summary>
        public Steuertyp Steuertyp => _parameter.Steuersonderbehandlung == Steuersonderbehandlung.ReverseCharge ? Steuertyp.ReverseCharge
            : _parameter.Steuersonderbehandlung == Steuersonderbehandlung.Umsatzsteuerbefreit ? Steuertyp.Steuerfrei
            : _parameter.Steuersonderbehandlung == Steuersonderbehandlung.Umsatzsteuerpflichtig ? Steuertyp.Steuerpflichtig
            : (Steuertyp)_steuer.Value.Steuerkennzeichen;

        public ArtikelpositionSteuerermittlungParameter CreateArtikelpositionSteuerermittlungParameter(ArtikelKey artikel, SteuerklasseKey steuerklasse, Positionstyp positionstyp)
        {
            return new ArtikelpositionSteuerermittlungParameter { ArtikelKey = artikel, SteuerklasseKey = steuerklasse, Positionstyp = positionstyp };
        }

        public ArtikelpositionSteuerermittlungParameter CreateFreipositionSteuerermittlungParameter(Positionstyp positionstyp)
        {
            return CreateArtikelpositionSteuerermittlungParameter(null, null, positionstyp);
        }

        /// <summary>
        /// The article's tax class (tArtikel.kSteuerklasse); for a position without an article, the class it comes with, else
        /// the class of the rate <paramref name="steuersatz" />; the tax key of the class for how the sale is taxed. No class is an error.
        /// </summary>
        public ISteuerermittlungResult GetSteuerdaten(decimal steuersatz, ArtikelpositionSteuerermittlungParameter position)
        {
            int kArtikel = position?.ArtikelKey?.kArtikel ?? 0;
            string cKlasse = kArtikel > 0 ? DB.getScalar("SELECT kSteuerklasse FROM tArtikel WHERE kArtikel = @kArtikel", new pelriTix("@kArtikel", kArtikel)) : null;
            int kSteuerklasse = !string.IsNullOrEmpty(cKlasse) ? Convert.ToInt32(cKlasse, CultureInfo.InvariantCulture)
                : position?.SteuerklasseKey?.kSteuerklasse > 0 ? position.SteuerklasseKey.kSteuerklasse
                : GetSteuerklasseForNewArtikel(steuersatz).kSteuerklasse;
            return new SteuerermittlungResult(kSteuerklasse, GetSteuerschluessel(kSteuerklasse, out decimal fSteuersatz), fSteuersatz);
        }

        /// <summary>The tax class of the order's shipping method (tversandart.kSteuerklasse) with its tax key; none is an error.</summary>
        public ISteuerermittlungResult GetVersandpositionSteuerdaten(cylatroAuftrag auftrag)
        {
            string cKlasse = DB.getScalar("SELECT kSteuerklasse FROM tversandart WHERE kVersandArt = @kVersandArt", new pelriTix("@kVersandArt", auftrag.kVersandArt ?? 0));
            int kSteuerklasse = string.IsNullOrEmpty(cKlasse) ? 0 : Convert.ToInt32(cKlasse, CultureInfo.InvariantCulture);
            return new SteuerermittlungResult(kSteuerklasse, GetSteuerschluessel(kSteuerklasse, out decimal fSteuersatz), fSteuersatz);
        }

        /// <summary>
        /// The tax key of the class's rate for how the sale is taxed (tSteuersatz: kSteuerschluessel, kSteuerschluesselIG,
        /// kSteuerschluesselDrittland, kSteuerschluesselReverseCharge): a taxable sale's in the company's zone that holds the
        /// country of the address that decides, any other's in the zone of the departure country, the departure country's
        /// zone first; without such a zone in the company's home zone. None where the rate names none.
        /// <paramref name="fSteuersatz"/> is that rate's percentage for a taxable sale, else 0.
        /// </summary>
        private SteuerschluesselKey GetSteuerschluessel(int kSteuerklasse, out decimal fSteuersatz)
        {
            fSteuersatz = 0;
            if (kSteuerklasse <= 0)
                return null;
            Steuertyp steuertyp = Steuertyp;
            DataRow oSatz = DB.getSingleDataRow("SELECT TOP 1 s.kSteuerschluessel, s.kSteuerschluesselIG, s.kSteuerschluesselDrittland, s.kSteuerschluesselReverseCharge, s.fSteuersatz " +
                "FROM tSteuersatz s JOIN tSteuerzone z ON z.kSteuerzone = s.kSteuerzone " +
                "LEFT JOIN tSteuerzoneLand zl ON zl.kSteuerzone = z.kSteuerzone AND zl.cISO = @cISO " +
                "WHERE z.kFirma = @kFirma AND s.kSteuerklasse = @kSteuerklasse AND (zl.cISO IS NOT NULL OR z.kSteuerzone = @kSteuerzone) " +
                "ORDER BY CASE WHEN zl.cISO IS NULL THEN 1 ELSE 0 END, CASE WHEN z.cAbgangslandISO = @cAbgangslandISO THEN 0 ELSE 1 END, s.nPrio DESC",
                new pelriTix("@cISO", (steuertyp == Steuertyp.Steuerpflichtig ? _cLandIso : _parameter.VersandlandIso) ?? ""), new pelriTix("@kFirma", _kFirma),
                new pelriTix("@kSteuerklasse", kSteuerklasse), new pelriTix("@kSteuerzone", _kSteuerzone.Value), new pelriTix("@cAbgangslandISO", _parameter.VersandlandIso ?? ""));
            if (steuertyp == Steuertyp.Steuerpflichtig && oSatz?["fSteuersatz"] is object oRate && !(oRate is DBNull))
                fSteuersatz = Convert.ToDecimal(oRate, CultureInfo.InvariantCulture);
            object oSchluessel = oSatz?[steuertyp == Steuertyp.InnergemeinschaftlicheLieferung ? "kSteuerschluesselIG" : steuertyp == Steuertyp.Steuerfrei ? "kSteuerschluesselDrittland"
                : steuertyp == Steuertyp.ReverseCharge ? "kSteuerschluesselReverseCharge" : "kSteuerschluessel"];
            return oSchluessel == null || oSchluessel is DBNull ? null : new SteuerschluesselKey(Convert.ToInt32(oSchluessel, CultureInfo.InvariantCulture));
        }

        /// <summary>The tax class found with its tax key (none where the rate names none) and rate; no class is an error.</summary>
        private sealed class SteuerermittlungResult : ISteuerermittlungResult
        {
            public SteuerermittlungResult(int kSteuerklasse, SteuerschluesselKey steuerschluessel, decimal steuersatz)
            {
                SteuerklasseKey = new SteuerklasseKey(kSteuerklasse);
                SteuerschluesselKey = steuerschluessel;
                Steuersatz = steuersatz;
            }

            public decimal Steuersatz { get; }

            public bool HasError => SteuerklasseKey.kSteuerklasse <= 0;

            public string ErrorMessage => HasError ? "Für die Position wurde keine Steuerklasse gefunden." : null;

            public SteuerklasseKey SteuerklasseKey { get; }

            public SteuerschluesselKey SteuerschluesselKey { get; }
        }
    }
}
