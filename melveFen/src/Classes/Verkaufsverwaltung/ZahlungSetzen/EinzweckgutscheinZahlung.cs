/*
 * Models the redemption of a voucher as a payment backed by an order position with a negative
 * price. The first constructor builds an unsaved position from a reservation result, and the
 * second wraps a position and redemption record passed in by the caller. Save runs only once a
 * BuchungResult is set, has no error, has a key that is not new, and the position is still
 * unsaved. It then updates the position from the booking, stores it, writes a
 * VoucherEinloesungenEntity and adds the position to the order. Most payment properties return
 * fixed values and ignore writes, while amount, date, order key and name read through to the
 * position or order.
 */
using System;
using System.Linq;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Database.Entities.Dbo;
using CYLATRO.Database.Repositories.Dbo;
using prireTec;
using prireTec.classes.solsaTec;
using CYLATRO.Wawi.VoucherCloud.Contracts;
using CYLATRO.Wawi.VoucherCloud.Contracts.Keys;

namespace melveFen.Classes.Verkaufsverwaltung.ZahlungSetzen
{
    /// <summary>
    /// "Zahlung" die das Einlösen eines Gutscheines abbildet.
    /// </summary>
    public class EinzweckgutscheinZahlung : ZahlungModelBase
    {
        #region Fields

        private readonly ixdaZa _zahlungsart;
        private readonly cylatroBestellpos _position;
        private readonly cylatroZahlungBase.Zahlungstyp? _zahlungstyp;
        private readonly bool _istEinzweckgutschein;
        private IBuchungResult _buchungResult;
        private readonly cylatroBestellung _auftrag;
        private readonly int _internerZahlungsabgleichUmsatzSchluessel;
        private readonly int _zahlungId;

        #endregion

        #region Constructors

        /// <summary>
        /// Initialisiert die Instanz der Klasse <see cref="EinzweckgutscheinZahlung"/>.
        /// </summary>
        public EinzweckgutscheinZahlung(IReservierungResult reservierung, ixdaZa zahlungsart, cylatroBestellung auftrag)
        {
            _istEinzweckgutschein = true;
            _zahlungsart = zahlungsart;
            _auftrag = auftrag;
            // Auftrag reads _auftrag, so it must be assigned first. The reservation value is
            // negated so the voucher lowers the order total: a value of 25 gives fVKPreis -25. A
            // null tax rate becomes 0.
            _position = new cylatroBestellpos
            {
                tBestellung_kBestellung = Auftrag.kBestellung,
                fVKPreis = Convert.ToDouble(reservierung.Wert) * -1,
                fMwSt = Convert.ToDouble(reservierung.Taxrate ?? 0)
            };
            // Called only after the price and tax rate are set. Save repeats this call after it
            // replaces the price.
            _position.computeFvkNetto();
            _position.nAnzahl = 1;
            _position.cString = reservierung.CustomKey.CustomId;
            _position.nType = cylatroBestellpos.Positionstypen.GUTSCHEINPOSITION;

            // GutscheinDaten is filled only by this constructor. The other constructor leaves it
            // as it is.
            GutscheinDaten = new GutscheinDaten(reservierung.ReservierungKey, reservierung.CustomKey);
        }

        /// <summary>
        /// Initialisiert die Instanz der Klasse <see cref="EinzweckgutscheinZahlung"/>.
        /// </summary>
        public EinzweckgutscheinZahlung(cylatroBestellpos position, ixdaZa zahlungsart, cylatroBestellung auftrag, VoucherEinloesungenEntity voucherEinloesungenEntity)
        {
            // If the given position already has kBestellPos above zero, IsNew is false and Save
            // returns without doing anything.
            _istEinzweckgutschein = true;
            _position = position;
            _zahlungsart = zahlungsart;
            _auftrag = auftrag;
            VoucherEinloesung = voucherEinloesungenEntity;
        }

        #endregion


        #region Methods

        public override void Delete()
        {
            // Only a position with a key above zero is deleted, so an unsaved position is simply
            // dropped.
            if (_position.kBestellPos > 0)
                _position.Delete();
        }

        public override void Save()
        {
            // Any failed or missing booking, and any position that already has a key, leaves the
            // position and the redemption record untouched.
            if (BuchungResult == null || BuchungResult.HasError || BuchungResult.BuchungKey.IsNullOrNew() || !IsNew)
                return;

            // The booked value replaces the reserved one and is negated again.
            _position.fVKPreis = Convert.ToDouble(BuchungResult.Wert) * -1;
            _position.computeFvkNetto();
            _position.cString = BuchungResult.CustomKey.CustomId;
            // Places the voucher after the highest existing sort value: if the highest is 3, this
            // one gets 4. The position is only added to Positionen at the end of Save, so it is
            // not counted here.
            _position.nSort = Auftrag.Positionen.Max(item => item.nSort) + 1;

            // Saved before the redemption record is filled, because AuftragPositionId reads the
            // key this call assigns.
            _position.Save();

            if (VoucherEinloesung == null)
                VoucherEinloesung = new VoucherEinloesungenEntity();

            VoucherEinloesung.Amount = BuchungResult.Wert;
            // kBestellung reads tBestellung_kBestellung from the position.
            VoucherEinloesung.AuftragId = kBestellung;
            VoucherEinloesung.AuftragPositionId = _position.kBestellPos;
            VoucherEinloesung.Eingeloest = DateTime.Now;
            VoucherEinloesung.UsageId = BuchungResult.BuchungKey.BuchungId;
            VoucherEinloesung.VoucherId = BuchungResult.CustomKey.CustomId;
            VoucherEinloesung.ZahlungsartId = _zahlungsart.kZahlungsart;

            // A repository is created for this single insert and disposed right after it.
            using (var repo = new VoucherEinloesungenRepository(new DbConnectionFactory(DB.ConnectionFactory)))
                repo.CreateVoucherEinloesung(VoucherEinloesung);

            Auftrag.Positionen.Add(_position);
            }

        public override void BeforeRender(ListViewRenderArgs args)
        {
            args.IsEditable = false;
        }

        #endregion

        #region Properties

        /// <summary>
        /// _zahlungstyp is never assigned, so this returns null. Likewise, the settlement key and
        /// ZahlungId return 0.
        /// </summary>
        public override cylatroZahlungBase.Zahlungstyp? Zahlungstyp => _zahlungstyp;

        public override bool IstEinzweckgutschein => _istEinzweckgutschein;

        public IBuchungResult BuchungResult
        {
            get => _buchungResult;
            set { _buchungResult = value; }
        }

        public cylatroBestellung Auftrag => _auftrag;

        public override int InternerZahlungsabgleichUmsatzSchluessel => _internerZahlungsabgleichUmsatzSchluessel;

        /// <summary>
        /// A position counts as new until it has a key above zero.
        /// </summary>
        public override bool IsNew => _position.kBestellPos <= 0;

        public override bool IstAnzahlung
        {
            get => false;
            set { }
        }

        public override bool IstExportFreigegeben
        {
            get => false;
            set { }
        }

        public override string SKR
        {
            get => string.Empty;
            set { }
        }

        public override cylatroBenutzer Benutzer
        {
            get => null;
            set { }
        }

        public override System.DateTime Datum
        {
            get => _auftrag.dErstellt;
            set { }
        }

        public override decimal Betrag
        {
            // Reverses the stored sign, so fVKPreis -25 reports an amount of 25.
            get => (decimal)_position.fVKPreis * (-1);
            set { }
        }

        public override string TransaktionsID
        {
            get => String.Empty;
            set { }
        }

        public override string Verwendungszweck => String.Empty;

        public override int kBestellung
        {
            get => _position.tBestellung_kBestellung;
            set { }
        }

        public override ixdaZa Zahlungsart
        {
            get => _zahlungsart;
            set { }
        }

        /// <summary>
        /// Returns the voucher id stored in cString, not a payment type name.
        /// </summary>
        public override string ZahlungsartName => _position.cString;

        public override string Hinweis
        {
            get => ZahlungSetzenResources.Hinweis_Einzweckgutschein_Eingeoest;
            set { }
        }

        public decimal MwSt => _position.MwStSatz;

        internal override int ZahlungId => _zahlungId;

        #endregion
    }
}
