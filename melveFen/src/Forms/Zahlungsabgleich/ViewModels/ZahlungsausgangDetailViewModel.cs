/*
 * Wraps one outgoing payment-matching record and exposes its fields as bindable properties, most
 * of which hand the base class Get/Set helpers a lambda that writes into that record. Several
 * properties carry Display and ListViewColumn attributes that describe list columns. The
 * constructor resolves the account once from the record's module id and account identification,
 * and assigning an account copies those two values back. Order and invoice ids are looked up by
 * credit note id on each read, and Save persists the wrapped record.
 */
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Models.Zahlungsausgang;
using melveFen.Forms.Zahlungsabgleich.Resources;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Rechnung;
using prireTec.classes.solsaTec.Verkauf;
using CYLATRO.Domain.Base;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Framework.Core.Tools.Linq;

namespace melveFen.Forms.Zahlungsabgleich.ViewModels
{
    public class ZahlungsausgangDetailViewModel : NotificationObject
    {
        /// <summary>
        /// Backing store for nearly all properties and the object that Save persists.
        /// </summary>
        private readonly cylatroZahlungsabgleichausgang _zahlungsabgleichausgang;
        /// <summary>
        /// Fallback order id that lives only in this view model, not in the wrapped record.
        /// </summary>
        private int _kBestellung;
        /// <summary>
        /// Resolved account, set by LoadKonto or through the ZahlungsabgleichKonto setter.
        /// </summary>
        private IZahlungsabgleichKonto? _zahlungsabgleichKonto;

        public ZahlungsausgangDetailViewModel(cylatroZahlungsabgleichausgang zahlungsabgleichausgang)
        {
            _zahlungsabgleichausgang = zahlungsabgleichausgang;
            // Must run after the record is assigned because LoadKonto reads its module id and
            // account identification; the account field is still null here, so LoadKonto's first
            // check does not stop it.
            LoadKonto();
        }

        public int BestellungId
        {
            // With a credit note id above zero, the order id comes from the first order found for
            // that credit note and the stored value is ignored. Otherwise the value given to the
            // setter is returned. The lookup runs again on every read.
            get => GutschriftId > 0 ? cylatroAuftragList.FindByGutschrift(GutschriftId).FirstOrEmpty().kAuftrag : _kBestellung;
            set => _kBestellung = value;
        }

        /// <summary>
        /// Follows the same pattern as BestellungId but for the invoice, giving zero when no credit
        /// note is set.
        /// </summary>
        public int RechnungId => GutschriftId > 0 ? cylatroRechnungList.FindByGutschrift(GutschriftId).FirstOrEmpty().kRechnung : 0;

        public int InstanceId
        {
            get => Get(_zahlungsabgleichausgang.kZahlungsabgleichModul);
            set => Set(v => _zahlungsabgleichausgang.kZahlungsabgleichModul = v, _zahlungsabgleichausgang.kZahlungsabgleichModul, value);
        }

        public string Identifikation
        {
            get => Get(_zahlungsabgleichausgang.cKontoIdentifikation);
            set => Set(v => _zahlungsabgleichausgang.cKontoIdentifikation = v, _zahlungsabgleichausgang.cKontoIdentifikation, value);
        }

        public int GutschriftId
        {
            get => Get(_zahlungsabgleichausgang.kGutschrift);
            set => Set(v => _zahlungsabgleichausgang.kGutschrift = v, _zahlungsabgleichausgang.kGutschrift, value);
        }

        public int EingangsrechnungId
        {
            get => Get(_zahlungsabgleichausgang.kEingangsrechnung);
            set => Set(v => _zahlungsabgleichausgang.kEingangsrechnung = v, _zahlungsabgleichausgang.kEingangsrechnung, value);
        }

        public IZahlungsabgleichKonto? ZahlungsabgleichKonto
        {
            get => _zahlungsabgleichKonto;
            set
            {
                _zahlungsabgleichKonto = value;
                // A null account is stored but leaves the record's module id and identification
                // unchanged. A non-null account copies both into the record through the property
                // setters.
                if (value == null)
                {
                    return;
                }
                InstanceId = value.Modul.InstanceId;
                Identifikation = value.Identifikation;
            }
        }

        /// <summary>
        /// Shows the account's display name, or an empty string while no account is resolved.
        /// </summary>
        [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.ListView_Zahlung_Column_Zahlungsart))]
        [ListViewColumn("Zahlungsart", IsEditable = false, Width = -1)]
        public string Zahlungsart => ZahlungsabgleichKonto == null ? string.Empty : ZahlungsabgleichKonto.Anzeigename;

        public IEmpfaenger Empfaenger
        {
            // Builds a new Empfaenger on every read from the record's name, account, account
            // suffix and incoming turnover id. The setter only writes the first three, so
            // assigning a recipient leaves the turnover id as it was.
            get => new Empfaenger(_zahlungsabgleichausgang.cName, _zahlungsabgleichausgang.cKonto, _zahlungsabgleichausgang.cKontozusatz, _zahlungsabgleichausgang.kZahlungsabgleichUmsatzEingang);
            set
            {
                // A null recipient is ignored rather than clearing the three fields.
                if (value == null)
                {
                    return;
                }
                EmpfaengerName = value.UmsatzName;
                EmpfaengerKonto = value.UmsatzKonto;
                EmpfaengerKontoZusatz = value.UmsatzKontoZusatz;
            }
        }

        public bool VollstaendigerReferenzbetrag
        {
            get => Get(_zahlungsabgleichausgang.VollstaendigerReferenzbetrag);
            set => Set(v => _zahlungsabgleichausgang.VollstaendigerReferenzbetrag = v, _zahlungsabgleichausgang.VollstaendigerReferenzbetrag, value);
        }

        /// <summary>
        /// Also supplies the fourth value of the Empfaenger that property builds.
        /// </summary>
        public int ZahlungsabgleichUmsatzEingangId
        {
            get => Get(_zahlungsabgleichausgang.kZahlungsabgleichUmsatzEingang);
            set => Set(v => _zahlungsabgleichausgang.kZahlungsabgleichUmsatzEingang = v, _zahlungsabgleichausgang.kZahlungsabgleichUmsatzEingang, value);
        }

        public int ZahlungsabgleichUmsatzAusgangId
        {
            get => Get(_zahlungsabgleichausgang.kZahlungsabgleichUmsatzAusgang);
            set => Set(v => _zahlungsabgleichausgang.kZahlungsabgleichUmsatzAusgang = v, _zahlungsabgleichausgang.kZahlungsabgleichUmsatzAusgang, value);
        }

        /// <summary>
        /// These three recipient properties read and write the same record fields that Empfaenger
        /// bundles.
        /// </summary>
        [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.ListView_Zahlung_Column_Empfaengername))]
        [ListViewColumn("Empfängername", IsEditable = false, Width = -1)]
        public string EmpfaengerName
        {
            get => Get(_zahlungsabgleichausgang.cName);
            set => Set(v => _zahlungsabgleichausgang.cName = v, _zahlungsabgleichausgang.cName, value);
        }

        [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.ListView_Zahlung_Column_Empfaengerkonto))]
        [ListViewColumn("Empfängerkonto", IsEditable = false, Width = -1)]
        public string EmpfaengerKonto
        {
            get => Get(_zahlungsabgleichausgang.cKonto);
            set => Set(v => _zahlungsabgleichausgang.cKonto = v, _zahlungsabgleichausgang.cKonto, value);
        }

        [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.ListView_Zahlung_Column_Empfaenger_Konto))]
        [ListViewColumn("Empfänger-Kontozusatz", IsEditable = false, Width = -1)]
        public string EmpfaengerKontoZusatz
        {
            get => Get(_zahlungsabgleichausgang.cKontozusatz);
            set => Set(v => _zahlungsabgleichausgang.cKontozusatz = v, _zahlungsabgleichausgang.cKontozusatz, value);
        }

        [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.ListView_Zahlung_Column_Betrag))]
        [ListViewColumn("Betrag", IsEditable = false, Width = -1, ValueType = ListViewValueType.Currency)]
        public decimal Betrag
        {
            get => Get(_zahlungsabgleichausgang.Betrag);
            set => Set(v => _zahlungsabgleichausgang.Betrag = v, _zahlungsabgleichausgang.Betrag, value);
        }

        [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.ListView_Zahlung_Column_Waehrung))]
        [ListViewColumn("Währung", IsEditable = false, Width = -1)]
        public string WaehrungISO
        {
            get => Get(_zahlungsabgleichausgang.cWaehrungISO);
            set => Set(v => _zahlungsabgleichausgang.cWaehrungISO = v, _zahlungsabgleichausgang.cWaehrungISO, value);
        }

        [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.ListView_Zahlung_Column_Verwendungszweck))]
        [ListViewColumn("Verwendungszweck", IsEditable = false, FillsFreeSpace = true)]
        public string Verwendungszweck
        {
            get => Get(_zahlungsabgleichausgang.cVerwendungszweck);
            set => Set(v => _zahlungsabgleichausgang.cVerwendungszweck = v, _zahlungsabgleichausgang.cVerwendungszweck, value);
        }

        public string InternerKommentar
        {
            get => Get(_zahlungsabgleichausgang.cInternerKommentar);
            set => Set(v => _zahlungsabgleichausgang.cInternerKommentar = v, _zahlungsabgleichausgang.cInternerKommentar, value);
        }

        public int ZahlungsabgleichAusgangId
        {
            get => Get(_zahlungsabgleichausgang.kZahlungsabgleichAusgang);
            set => Set(v => _zahlungsabgleichausgang.kZahlungsabgleichAusgang = v, _zahlungsabgleichausgang.kZahlungsabgleichAusgang, value);
        }
        
        public int KundeId
        {
            get => Get(_zahlungsabgleichausgang.kKunde);
            set => Set(v => _zahlungsabgleichausgang.kKunde = v, _zahlungsabgleichausgang.kKunde, value);
        }

        public int LieferantId
        {
            get => Get(_zahlungsabgleichausgang.kLieferant);
            set => Set(v => _zahlungsabgleichausgang.kLieferant = v, _zahlungsabgleichausgang.kLieferant, value);
        }

        /// <summary>
        /// Deletable only while the record's booking user id is zero.
        /// </summary>
        public bool IstLoeschbar => _zahlungsabgleichausgang.kBuchungsbenutzer == 0;

        /// <summary>
        /// Unlike the other record-backed properties, this one skips the Get/Set helpers and reads
        /// and writes the record field directly.
        /// </summary>
        public int ZahlungAusgangId
        {
            get => _zahlungsabgleichausgang.kZahlungAusgang;
            set => _zahlungsabgleichausgang.kZahlungAusgang = value;
        }

        /// <summary>
        /// Persists only the wrapped record, so the fallback order id is not saved. The account's
        /// module id and identification are included because they were copied into the record when
        /// the account was assigned.
        /// </summary>
        public void Save()
        {
            _zahlungsabgleichausgang.Save();
        }

        private void LoadKonto()
        {
            // Returns early when an account is already loaded or when the record has no module id
            // above zero.
            if (_zahlungsabgleichKonto != null || _zahlungsabgleichausgang.kZahlungsabgleichModul <= 0)
            {
                return;
            }
            
            // Only results that implement the outgoing-payment account interface are taken, and
            // any other result leaves the account null. Assigning through the property also writes
            // the same module id and identification back into the record.
            if (KontoRepository.Instance.GetKonto(_zahlungsabgleichausgang.kZahlungsabgleichModul, _zahlungsabgleichausgang.cKontoIdentifikation) is IZahlungsabgleichZahlungsausgangKonto konto)
            {
                ZahlungsabgleichKonto = konto;
            }
        }
    }
}
