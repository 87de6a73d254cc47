/*
 * Presents marketplace settings held in two option objects, one of type EBayOptions and one of
 * type WawiOptions, as flat properties for a settings form. Each property forwards its read to the
 * base class's GetWrapped and its write to SetWrapped, passing the option object and a lambda that
 * selects the member. The constructor stores both objects, and every property works on one of
 * them. One setting also records whether a write to it ever succeeded, so callers can tell
 * afterwards that it was touched.
 */
using System.Linq.Expressions;
using CYLATRO.Framework.Core.Dispatcher.Events;
using prireTec.classes.Models.GlobaleEinstellungen;

namespace melveFen.Forms.Einstellungen.Globale.Marktplätze
{
    #region --- DataSource ---
    internal sealed class MarktplätzeEinstellungenDataSource : WrappedDataSourceBase
    {
        /// <summary>
        /// Both arguments go straight into fields with no checks, so each property reads from and
        /// writes to whatever objects were passed here.
        /// </summary>
        public MarktplätzeEinstellungenDataSource(prireTec.classes.Models.GlobaleEinstellungen.WawiOptions wawiOptions, EBayOptions eBayOptions) : base()
        {
            _wawiOptions = wawiOptions;
            _ebayOptions = eBayOptions;
        }

        private WawiOptions _wawiOptions;
        private EBayOptions _ebayOptions;

        /// <summary>
        /// This property and the next five target _ebayOptions; the four from
        /// EbayArtikelMitMengeAuftragMultiplizieren onward target _wawiOptions.
        /// </summary>
        public bool UsePremium
        {
            get => GetWrapped<EBayOptions, bool>(_ebayOptions, eo => eo.UsePremium);
            set => SetWrapped(_ebayOptions, eo => eo.UsePremium, value);
        }

        public bool UseGalleryPlus
        {
            get => GetWrapped<EBayOptions, bool>(_ebayOptions, eo => eo.UseGalleryPlus);
            set => SetWrapped(_ebayOptions, eo => eo.UseGalleryPlus, value);
        }

        public bool ArtikelNameNutzen
        {
            get => GetWrapped<EBayOptions, bool>(_ebayOptions, eo => eo.ArtikelNameNutzen);
            set => SetWrapped(_ebayOptions, eo => eo.ArtikelNameNutzen, value);
        }

        public bool VersandartPraefixVerwenden
        {
            get => GetWrapped<EBayOptions, bool>(_ebayOptions, eo => eo.VersandartPraefixVerwenden);
            set => SetWrapped(_ebayOptions, eo => eo.VersandartPraefixVerwenden, value);
        }

        public prireTec.classes.solsaTec.cylatroEbay_einstellungen.AuftraegeAusgabewegType AuftraegeAusgabeweg
        {
            // The enum type is given in GetWrapped's type arguments in full, just as the property
            // type is spelled out.
            get => GetWrapped<EBayOptions, prireTec.classes.solsaTec.cylatroEbay_einstellungen.AuftraegeAusgabewegType>(_ebayOptions, eo => eo.AuftraegeAusgabeweg);
            set => SetWrapped(_ebayOptions, eo => eo.AuftraegeAusgabeweg, value);
        }

        public bool NichtLaufendeLoeschen
        {
            get => GetWrapped<EBayOptions, bool>(_ebayOptions, eo => eo.NichtLaufendeLoeschen);
            set => SetWrapped(_ebayOptions, eo => eo.NichtLaufendeLoeschen, value);
        }

        public bool EbayArtikelMitMengeAuftragMultiplizieren
        {
            get => GetWrapped<WawiOptions, bool>(_wawiOptions, wo => wo.EbayArtikelMitMengeAuftragMultiplizieren);
            set
            {
                // The flag is set only when SetWrapped returns true; a false result leaves it as
                // it was.
                if(SetWrapped(_wawiOptions, wo => wo.EbayArtikelMitMengeAuftragMultiplizieren, value))
                {
                    _eBayArtikelMitMengeAuftragMultiplizierenChanged = true;
                }
            }
        }

        /// <summary>
        /// Nothing in this class resets the flag, so once a write has been reported it stays true,
        /// even if the value is later set back.
        /// </summary>
        private bool _eBayArtikelMitMengeAuftragMultiplizierenChanged = false;

        public bool EBayArtikelMitMengeAuftragMultiplizierenChanged => _eBayArtikelMitMengeAuftragMultiplizierenChanged;

        public bool EbayAngebotsNrInPositionsbezeichnung
        {
            get => GetWrapped<WawiOptions, bool>(_wawiOptions, wo => wo.EbayAngebotsNrInPositionsbezeichnung);
            set => SetWrapped(_wawiOptions, wo => wo.EbayAngebotsNrInPositionsbezeichnung, value);
        }

        public bool AmazonZeigeSkuInAuftragsBestellposition
        {
            get => GetWrapped<WawiOptions, bool>(_wawiOptions, wo => wo.AmazonZeigeSkuInAuftragsBestellposition);
            set => SetWrapped(_wawiOptions, wo => wo.AmazonZeigeSkuInAuftragsBestellposition, value);
        }

        /// <summary>
        /// The int passes through unchanged, with no range check in this class.
        /// </summary>
        public int ScxProductnameOption
        {
            get => GetWrapped<WawiOptions, int>(_wawiOptions, wo => wo.ScxProductnameOption);
            set => SetWrapped(_wawiOptions, wo => wo.ScxProductnameOption, value);
        }
    }
    #endregion
}
