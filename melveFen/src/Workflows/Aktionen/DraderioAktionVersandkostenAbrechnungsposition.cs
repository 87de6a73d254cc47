/*
 * Adds shipping-cost article positions to a billing object and then hands that object to the
 * billing service. AktionAusfuehren accepts only IDispatchableBillingObjekt input.
 * PositionHinzufuegen then requires the object to expose shipping infos, and for each shipping
 * info GetMatchingArtikel picks an article from the configured shipping-method and weight
 * mappings. When no mapping yields a valid article, one fallback article is resolved from
 * FallbackArtikelnummer, which can first be passed through Liquid rendering. The note text goes
 * through the same rendering and is set on the object before it is submitted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.Core.Tools.Attributes;
using CYLATRO.Wawi.Abrechnung.Core.Contracts;
using melveFen.Models.PropertyProxy;
using melveFen.WawiKern;
using melveFen.Workflows.Core;
using melveFen.Workflows.Core.Interfaces;
using melveFen.Workflows.Konfiguration;
using prireTec;
using prireTec.classes.solsaTec;
using cyteVo;

namespace melveFen.Workflows.Aktionen
{
    /// <summary>
    ///  Fügt eine Abrechnungsposition für Versandkosten hinzu.
    /// </summary>
    [DisplayName("Abrechnungsposition für Versandkosten hinzufügen")]
    [Configurator(ConfiguratorType = typeof(DraderioAktionVersandkostenAbrechnungsPositionKonfigurator))]
    [DataContract]
    public class DraderioAktionVersandkostenAbrechnungsPosition : cylatroLiquidableAktion
    {
        private string _artikelNummer;
        private bool _useDotLiquidArtikelBrowser;
        private HashSet<SerializableVersandartArtikelMapping> _versandArtArtikelMappings;
        private string _hinweis;
        private bool _useDotLiquidHinweis;

        public DraderioAktionVersandkostenAbrechnungsPosition()
        {
            // Starts with an empty mapping set so that ToString and the mapping lookup can
            // enumerate it on a newly created action.
            VersandArtArtikelMappings = new HashSet<SerializableVersandartArtikelMapping>();
        }

        [DataMember(EmitDefaultValue = false)]
        [Require("Es muss ein Standardwert ausgewählt sein.")]
        public string FallbackArtikelnummer
        {
            get
            {
                var artikelNummer = _artikelNummer;

                // Blank or whitespace-only numbers read back as null, and with EmitDefaultValue =
                // false a null value is left out of the serialized data.
                return !string.IsNullOrWhiteSpace(artikelNummer) ? artikelNummer : null;
            }

            set { SetField(ref _artikelNummer, value); }
        }

        [DataMember(EmitDefaultValue = false)]
        public bool UseDotLiquidArtikelBrowser
        {
            get => _useDotLiquidArtikelBrowser;
            set => SetField(ref _useDotLiquidArtikelBrowser, value);
        }

        [DataMember]
        public HashSet<SerializableVersandartArtikelMapping> VersandArtArtikelMappings
        {
            get => _versandArtArtikelMappings;
            // Only code in the same assembly can replace the whole set; other code can only change
            // its contents.
            internal set => SetField(ref _versandArtArtikelMappings, value);
        }

        [DataMember]
        public string Hinweis
        {
            get => _hinweis;
            set => SetField(ref _hinweis, value);
        }

        [DataMember]
        public bool UseDotLiquidHinweis
        {
            get => _useDotLiquidHinweis;
            set => SetField(ref _useDotLiquidHinweis, value);
        }

        /// <summary>
        /// Führt die Aktion mit allen übergebenen Objekten aus.
        /// </summary>
        public override void AktionAusfuehren(IWorkflowLogger logger, IDispatchableObjekt input, CancellationToken token)
        {
            base.AktionAusfuehren(logger, input, token);

            IBillingService billingService;
            try
            {
                // Any failure while obtaining the service is rethrown as a WorkflowException that
                // carries only the original message, and this happens before the input type is
                // checked.
                billingService = FulfillmentCoreConnector.GetBillingService();
            }
            catch (Exception ex)
            {
                throw new WorkflowException(ex.Message, nameof(AktionAusfuehren));
            }

            if (input is IDispatchableBillingObjekt billingObjekt)
            {
                // The billing object is initialised before positions are added, then the note is
                // set, and only after that is the object submitted for the company of the
                // currently logged-in user.
                billingObjekt.InitBillingObjekt();
                PositionHinzufuegen(logger, billingObjekt);
                var hinweis = GetCalculatedHinweis(input);
                billingObjekt.SetHinweis(hinweis);
                billingService.AddBillingPos(billingObjekt, new FirmaKey(BenutzerManager.Current.AngemeldeterBenutzer.Firma.kFirma));
                return;
            }

            // Reached for every input that is not a billing object.
            throw new WorkflowException(string.Format("{0} ist kein Abrechnungs-Objekt", input.GetType().FullName), nameof(AktionAusfuehren));
        }

        private string GetCalculatedHinweis(IDispatchableObjekt input)
        {
            // Passes the note, its Liquid flag and the note again to the inherited RenderValue;
            // GetCalculatedArtikelNummer follows the same pattern for the fallback article number.
            return RenderValue(input, () => Hinweis, () => UseDotLiquidHinweis, () => Hinweis);
        }

        /// <summary>
        /// ToString
        /// </summary>
        public override string ToString()
        {
            // Appends the mapping count only when mappings exist, giving for example
            // "Artikelnummer X (3 Verknüpfungen)".
            var anzahlMappings = VersandArtArtikelMappings.Any()
                ? $" ({VersandArtArtikelMappings.Count()} Verknüpfungen)"
                : string.Empty;

            return $"Artikelnummer {FallbackArtikelnummer}{anzahlMappings}";
        }

        private void PositionHinzufuegen(IWorkflowLogger logger, IDispatchableBillingObjekt billingObjekt)
        {
            // Only billing objects that carry shipping infos can receive positions; any other
            // billing object fails with a WorkflowException.
            switch (billingObjekt)
            {
                case IVersandartContainingDispatchableObjekt versandartContainingDispatchableObjekt:
                    // Each key is added with quantity 1, and null or non-positive keys are
                    // skipped. Two shipments mapped to the same article therefore produce two
                    // separate calls for that article.
                    foreach (var artikelKey in GetArtikelPositionen(versandartContainingDispatchableObjekt)
                                 .Where(x => x != null && x.kArtikel > 0))
                    {
                        billingObjekt.AddArtikel(artikelKey, 1);
                    }

                    break;

                default:
                    throw new WorkflowException(string.Format("{0} enthält keine Versandpositionen.", billingObjekt.GetType().FullName),
                        billingObjekt.BrowsePK, WorkflowAktion.kWorkflow, nameof(PositionHinzufuegen));
            }
        }

        private IEnumerable<CYLATRO.Data.Contracts.Keys.ArtikelKey> GetArtikelPositionen(IVersandartContainingDispatchableObjekt input)
        {
            var versandInfos = input.GetVersandInfos().ToList();

            // Yields one key per shipping info, or null where no mapping fits.
            var artikelKeys = GetMatchingArtikel(
                VersandArtArtikelMappings.ToList(),
                versandInfos)
                .ToList();

            var filtered = from articleNumber in artikelKeys
                           where articleNumber != null
                           where articleNumber.kArtikel > 0
                           select articleNumber;

            // If no shipping info matched, exactly one fallback article is returned, however many
            // shipping infos there are. Resolving that fallback throws if the article is not
            // found.
            return filtered.Any() ? filtered : new[] { GetFallbackArtikelKey(input) };
        }

        /// <summary>
        /// Lazily yields one result per shipping info, in input order, nulls included.
        /// </summary>
        internal IEnumerable<CYLATRO.Data.Contracts.Keys.ArtikelKey> GetMatchingArtikel(
            IList<SerializableVersandartArtikelMapping> mappings, IEnumerable<VersandInfo> versandInfos)
        {
            foreach (var versandInfo in versandInfos)
            {
                yield return GetMatchingArtikel(mappings, versandInfo);
            }
        }

        internal CYLATRO.Data.Contracts.Keys.ArtikelKey GetMatchingArtikel(
            IList<SerializableVersandartArtikelMapping> mappings, VersandInfo versandInfo)
        {
            // A mapping without a weight acts as the catch-all for its shipping method; the first
            // such mapping in list order wins.
            var fallBackArtikelnummer = mappings
                .Where(m => m.kVersandart == versandInfo.VersandartKey.kVersandart)
                .FirstOrDefault(m => !m.Gewicht.HasValue);

            // Sorting ascending puts weightless mappings first, and SkipWhile drops them along
            // with every threshold below the shipment weight. The first remaining mapping for this
            // shipping method is therefore the smallest threshold at or above the weight. Example
            // for method 5 with 2.0→A, 5.0→B and null→C: weight 3.0 gives B, 5.0 gives B and 7.0
            // gives C; without C, 7.0 gives null.
            var weightedArticle =
                mappings
                    .OrderBy(m => m.Gewicht)
                    .SkipWhile(m => !m.Gewicht.HasValue || m.Gewicht < versandInfo.Gewicht)
                    .FirstOrDefault(m => m.kVersandart == versandInfo.VersandartKey.kVersandart);

            if (weightedArticle != null)
            {
                return new CYLATRO.Data.Contracts.Keys.ArtikelKey(weightedArticle.kArtikel);
            }

            return fallBackArtikelnummer != null
                ? new CYLATRO.Data.Contracts.Keys.ArtikelKey(fallBackArtikelnummer.kArtikel)
                : null;
        }

        private CYLATRO.Data.Contracts.Keys.ArtikelKey GetFallbackArtikelKey(IDispatchableObjekt input)
        {
            var artikelnummer = FallbackArtikelnummer;

            // With Liquid enabled, the rendered number replaces the stored one.
            if (UseDotLiquidArtikelBrowser)
            {
                artikelnummer = GetCalculatedArtikelNummer(input);
            }

            // The number is looked up through jallaZa. If FilledFromDB is false, a
            // WorkflowException is thrown that names the number.
            var artikel = new jallaZa(artikelnummer);

            if (artikel.FilledFromDB)
            {
                return new CYLATRO.Data.Contracts.Keys.ArtikelKey(artikel.kArtikel);
            }

            throw new WorkflowException(string.Format("Artikel '{0}' wurde nicht gefunden.", artikelnummer),
                input.BrowsePK, WorkflowAktion.kWorkflowAktion, nameof(GetFallbackArtikelKey));
        }

        private string GetCalculatedArtikelNummer(IDispatchableObjekt input)
        {
            return RenderValue(input, () => FallbackArtikelnummer, () => UseDotLiquidArtikelBrowser, () => FallbackArtikelnummer);
        }

        [DataContract]
        public class SerializableVersandartArtikelMapping
        {
            public SerializableVersandartArtikelMapping(int kArtikel, string artikelnummer,
                int kVersandart, string versandArt, double? gewicht)
            {
                this.kArtikel = kArtikel;
                this.kVersandart = kVersandart;
                ArtikelNummer = artikelnummer;
                Versandart = versandArt;
                Gewicht = gewicht;
            }

            [DataMember]
            public int kVersandart { get; protected set; }

            [DataMember]
            public string Versandart { get; protected set; }

            [DataMember]
            public int kArtikel { get; protected set; }

            [DataMember]
            public string ArtikelNummer { get; protected set; }

            [DataMember]
            public double? Gewicht { get; protected set; }

            public override int GetHashCode()
            {
                // Combines both keys by XOR; kArtikel 3 with kVersandart 5 gives 6, and swapping
                // the two values gives the same hash.
                return kArtikel ^ kVersandart;
            }
        }
    }
}
