/*
 * Groups the Amazon VCS rows of one order, then finds and caches the matching order and invoice
 * records on first use. FirstPosition supplies the order ID, user and invoice number that Auftrag
 * and Rechnung look up, and RechnungForReturn and the special-position helpers build on Auftrag.
 * SetAuftrag can preset the order before any lookup. InitializeSonderpositionsNamen must run
 * before TryGetSonderpositionsNamen, because the name dictionary is only created there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using CYLATRO;
using melveFen.Classes.Amazon.Contracts;
using melveFen.Components;
using prireTec;
using prireTec.classes.AmazonCredential;
using prireTec.classes.AmazonVCS;
using prireTec.classes.AmazonVCS.Contracts;
using prireTec.classes.Interfaces;
using prireTec.classes.solsaTec;
using prireTec.classes.VATIdentification;
using lormeDor;
using lormeDor.ErrorControl;
using lanvaFen;
using lanvaFen.Linq;

namespace melveFen.Classes.Amazon.AmazonBusiness
{
    public class AmazonVCSData : List<IAmazonVCS>
    {
        /// <summary>
        /// Lookup caches; each stays empty until its property is first read, except _auftrag, which
        /// SetAuftrag can fill directly.
        /// </summary>
        private cylatroBestellung _auftrag;
        private IAmazonVCS _firstPosition;
        private cylatroRechnung _rechnung;
        private cylatroRechnung _rechnungForReturn;
        private Dictionary<cylatroBestellposBase.Positionstypen, string> _sonderpositionsNamen;

        /// <summary>
        /// Every row's lookups use this first row's order ID, user and invoice number, so the list
        /// is expected to hold rows of a single order.
        /// </summary>
        internal IAmazonVCS FirstPosition => _firstPosition ??= this.FirstOrDefault();

        internal cylatroBestellung Auftrag
        {
            get
            {
                var rechnungen = this.Select(item => item.VATInvoiceNumber).Distinct();
                // Only the first matching order is kept: it must be external-invoiced and not
                // cancelled, and either have no invoice yet or carry one of this list's invoice
                // numbers. The distinct numbers are only enumerated while the cache is still
                // empty.
                _auftrag ??= (new cylatroBestellungList()
                        .Add(cylatroBestellungList.FindByAmazonBestellung(FirstPosition.OrderID, FirstPosition.kUser)))
                    .FirstOrDefault(item =>
                        item.nIstExterneRechnung
                        && !item.IstStorniert
                        && (item.Rechnung.kRechnung <= 0 || rechnungen.Contains(item.Rechnung.cRechnungsNr)));

                return _auftrag;
            }
        }

        internal cylatroRechnung Rechnung
        {
            get
            {
                // Three-step search: the first row's invoice number, then the order's own invoice,
                // then the first invoice found for the order key.
                if (_rechnung != null) return _rechnung;
                _rechnung = cylatroRechnungList.FindByRechnungsNr(FirstPosition.VATInvoiceNumber).FirstOrDefault();
                if (_rechnung != null) return _rechnung;
                _rechnung = _rechnung = _rechnung = Auftrag.Rechnung.kRechnung > 0
                    ? Auftrag.Rechnung
                    : cylatroRechnungList.FindByBestellung_kBestellung(Auftrag.kBestellung).FirstOrEmpty();

                return _rechnung;

            }
        }

        /// <summary>
        /// True only when rows carry different invoice numbers and none of those numbers exists as
        /// an invoice. For example, with numbers A, A, B, the result is false once A or B is found.
        /// </summary>
        internal bool MehrereRechnungen
        {
            get
            {
                var result = this.Any(a => a.VATInvoiceNumber != FirstPosition.VATInvoiceNumber);

                if (result)
                {
                    foreach (var rechnung in this.Select(item => item.VATInvoiceNumber).Distinct())
                    {
                        if (cylatroRechnungList.FindByRechnungsNr(rechnung).FirstOrDefault() == null)
                        {
                            continue;
                        }

                        result = false;
                        break;
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Same fallback as Rechnung but without the search by invoice number, cached separately.
        /// </summary>
        internal cylatroRechnung RechnungForReturn =>
            _rechnungForReturn ??= Auftrag.Rechnung.kRechnung > 0
                ? Auftrag.Rechnung
                : cylatroRechnungList.FindByBestellung_kBestellung(Auftrag.kBestellung).FirstOrEmpty();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetAuftrag(cylatroBestellung auftrag)
        {
            _auftrag = auftrag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<cylatroBestellpos> GetSonderpositionen()
        {
            // Needs a resolved Auftrag. Keeps the voucher, special, and serial- or batch-credit
            // position types.
            return
                Auftrag.Positionen.Where(item =>
                        new[]
                            {
                                cylatroBestellposBase.Positionstypen.Sonderpos,
                                cylatroBestellposBase.Positionstypen.ArtikelMitSeriennummernGutschrift,
                                cylatroBestellposBase.Positionstypen.ArtikelMitChargennummernGutschrift,
                                cylatroBestellposBase.Positionstypen.Gutschein
                            }
                            .Contains(item.nType))
                    .ToList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string TryGetSonderpositionsNamen(cylatroBestellposBase.Positionstypen typ)
        {
            _sonderpositionsNamen.TryGetValue(typ, out var result);

            // When no name is cached for the type, it falls back to the first position of that
            // type with a non-empty name in the split order.
            if (string.IsNullOrEmpty(result) && Auftrag.kSplitBestellung > 0)
            {
                result = new cylatroBestellung(Auftrag.kSplitBestellung).Positionen
                    .FirstOrEmpty(pos => pos.nType == typ && !string.IsNullOrEmpty(pos.cString))
                    .cString;
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitializeSonderpositionsNamen()
        {
            _sonderpositionsNamen = new Dictionary<cylatroBestellposBase.Positionstypen, string>();

            foreach (var item in GetSonderpositionen())
            {
                // The first position of each type sets its name; later duplicates are ignored.
                if (!_sonderpositionsNamen.ContainsKey(item.nType))
                {
                    _sonderpositionsNamen.Add(item.nType, item.cString);
                }
            }
        }
    }
}
