/*
 * Holds the filter state for the Amazon credit-note list and loads the matching return records
 * into a bound list. Changing a filter or the period through its setter calls Refresh. Refresh
 * queries the repository with all current filters, keeps one row per return position and refills
 * the existing list in place. IsResetModus turns these reloads into no-ops, so several filters can
 * be set without a query each. A private setting property persists the period as a fixed period
 * unless GlobalOptions.StoreAnyFilterPeriod is set. The remaining methods act on selected records:
 * they create credit notes, open an order or open a credit note.
 */
using prireTec.classes.solsaTec.Verkauf;
using prireTec.classes.Models.Amazon.Retouren;
using melveFen.Classes.Rechteverwaltung;
using CYLATRO.Data.Contracts;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Rechnungskorrektur;
using melveFen.Forms.Verkaufsverwaltung.Service;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Framework.Core.Tools.Serialization.Settings;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared.Patterns.Observable;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonGeneral;
using prireTec.Collections;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using prireTec.classes;

namespace melveFen.Forms.Amazon.AmazonGutschriften
{
    public class AmazonGutschriftenDataSource : ObservableObject
    {
        #region Fields

        /// <summary>
        /// Set once in the constructor and never null afterwards.
        /// </summary>
        private readonly IAmazonRetourenRepository _repository;
        private string _artikelfilter;
        private DateTime _datetimefilter;
        private string _fulfillmentcenterFilter;
        private string _fulfillmentIdFilter;
        private string _grundFilter;
        private string _statusFilter;
        private string _zustandFilter;
        private string _bestellungFilter;
        private AmazonZeitraum _amazonZeitraum;

        #endregion

        #region Constructors

        /// <summary>
        /// Uses a new AmazonRetourenRepository. The other constructor takes any
        /// IAmazonRetourenRepository and substitutes the default one for null.
        /// </summary>
        public AmazonGutschriftenDataSource()
            : this(new AmazonRetourenRepository())
        {
        }

        /// <summary>
        /// Created eagerly, so Refresh normally refills this instance rather than replacing it. It
        /// is replaced only through the AmazonGutschriftList setter.
        /// </summary>
        private SimpleDeltaBindingList<AmazonGutschrift> _amazonRetourenList =
            new SimpleDeltaBindingList<AmazonGutschrift>();
        
        public AmazonGutschriftenDataSource(IAmazonRetourenRepository repository)
        {
            _repository = repository ?? new AmazonRetourenRepository();
        }

        #endregion

        #region Properties

        public SimpleDeltaBindingList<AmazonGutschrift> AmazonGutschriftList
        {
            get => _amazonRetourenList;
            // Assigning the same instance is ignored and raises no PropertyChanged. Any other
            // value, null included, is stored and announced.
            set
            {
                if (ReferenceEquals(value, AmazonGutschriftList))
                {
                    return;
                }

                _amazonRetourenList = value;
                RaisePropertyChanged(nameof(AmazonGutschriftList));
            }
        }

        public string StatusFilter
        {
            get => _statusFilter;
            set
            {
                // The stored value counts as empty when it is null. With the field null, assigning
                // an empty string changes nothing, while assigning null still counts as a change
                // and reloads. The same comparison guards the other string filters.
                if ((_statusFilter ?? string.Empty) != value)
                {
                    _statusFilter = value;
                    Refresh();
                }
            }
        }

        public string FulfillmentcenterFilter
        {
            get => _fulfillmentcenterFilter;
            set
            {
                if ((_fulfillmentcenterFilter ?? string.Empty) != value)
                {
                    _fulfillmentcenterFilter = value;
                    Refresh();
                }
            }
        }

        public string FulfillmentIdFilter
        {
            get => _fulfillmentIdFilter;
            set
            {
                // Unlike the other filters, a change here only stores the value. It reaches the
                // query at the next Refresh triggered elsewhere.
                if ((_fulfillmentIdFilter ?? string.Empty) != value)
                {
                    _fulfillmentIdFilter = value;
                }
            }
        }

        public string ZustandFilter
        {
            get => _zustandFilter;
            set
            {
                if ((_zustandFilter ?? string.Empty) != value)
                {
                    _zustandFilter = value;
                    Refresh();
                }
            }
        }

        public string GrundFilter
        {
            get => _grundFilter;
            set
            {
                if ((_grundFilter ?? string.Empty) != value)
                {
                    _grundFilter = value;
                    Refresh();
                }
            }
        }

        public string Artikelfilter
        {
            get => _artikelfilter;
            set
            {
                if ((_artikelfilter ?? string.Empty) != value)
                {
                    _artikelfilter = value;
                    Refresh();
                }
            }
        }

        public string Bestellungfilter
        {
            get => _bestellungFilter;
            set
            {
                if ((_bestellungFilter ?? string.Empty) != value)
                {
                    _bestellungFilter = value;
                    Refresh();
                }
            }
        }

        public DateTime Datetimefilter
        {
            get => _datetimefilter;
            set
            {
                if (_datetimefilter != value)
                {
                    _datetimefilter = value;
                    Refresh();
                }
            }
        }

        public AmazonZeitraum Zeitraum
        {
            get => _amazonZeitraum;
            set
            {
                // An equal period skips the reload. Equals is called on the new value, so its type
                // decides what counts as equal.
                if (value.Equals(_amazonZeitraum))
                {
                    return;
                }

                _amazonZeitraum = value;
                Refresh();
            }
        }

        /// <summary>
        /// Read and written through the IsSetting attribute under the name AmazonZeitraum. The
        /// getter and setter translate between the stored form and the live Zeitraum.
        /// </summary>
        [IsSetting(nameof(AmazonZeitraum), SettingSerializationMode.Serializable)]
        private AmazonZeitraum AmazonZeitraum
        {
            get
            {
                // With StoreAnyFilterPeriod set, the period is stored and restored unchanged,
                // whatever its mode.
                if (GlobalOptions.StoreAnyFilterPeriod)
                {
                    return Zeitraum;
                }

                switch (Zeitraum.Modus)
                {
                    case AmazonZeitraum.ZeitraumModus.Fest:
                    {
                        return Zeitraum;
                    }
                    // Any other mode is saved as a fixed period at its current value, or at
                    // DateTime.Now when that value is DateTime.MinValue. For example, a day-mode
                    // period with no value is stored as Fest at the time of saving.
                    default:
                    {
                        return new AmazonZeitraum(AmazonZeitraum.ZeitraumModus.Fest,
                            Zeitraum.Value == DateTime.MinValue ? DateTime.Now : _amazonZeitraum.Value);
                    }
                }
            }
            set
            {
                if (GlobalOptions.StoreAnyFilterPeriod)
                {
                    Zeitraum = value;
                    return;
                }

                // Every mode, listed or not, ends up as a fixed period, so a restored setting
                // never brings back a relative period unless StoreAnyFilterPeriod is set.
                // Assigning through Zeitraum reloads the list when the result differs.
                switch (value.Modus)
                {
                    case AmazonZeitraum.ZeitraumModus.Tag:
                    case AmazonZeitraum.ZeitraumModus.Monat:
                    case AmazonZeitraum.ZeitraumModus.Jahr:
                    case AmazonZeitraum.ZeitraumModus.Fest:
                        Zeitraum = new AmazonZeitraum(AmazonZeitraum.ZeitraumModus.Fest,
                            value.Value == DateTime.MinValue ? DateTime.Now : value.Value);
                        break;

                    default:
                        Zeitraum = new AmazonZeitraum(AmazonZeitraum.ZeitraumModus.Fest,
                            value.Value == DateTime.MinValue ? DateTime.Now : value.Value);
                        break;
                }
            }
        }

        /// <summary>
        /// While true, every Refresh call returns at once without querying and leaves the list as
        /// it is.
        /// </summary>
        public bool IsResetModus { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// A non-empty initStatus replaces the status filter for this one query only; _statusFilter
        /// itself stays unchanged.
        /// </summary>
        public void Refresh(string initStatus)
        {
            if (IsResetModus)
            {
                return;
            }

            // The repository receives every filter and the current period. Grouping by
            // kAmazonRetourPos keeps the first record of each position, so three records of which
            // two share a position give two rows.
            var data = _repository
                .GetAllRetouren(string.IsNullOrEmpty(initStatus) ? _statusFilter : initStatus,
                    _fulfillmentcenterFilter,
                    FulfillmentIdFilter, _zustandFilter, _grundFilter, _artikelfilter, _bestellungFilter,
                    _amazonZeitraum, false)
                .GroupBy(item => item.kAmazonRetourPos)
                .Select(item => new AmazonGutschrift(item.First()))
                .ToList();

            // Refilling the existing list keeps the same instance bound to the view, and Clear and
            // AddRange run between SuspendTracking and StartTracking. Only when the list is null
            // is a new one created, which raises PropertyChanged through the setter.
            if (AmazonGutschriftList != null)
            {
                AmazonGutschriftList.SuspendTracking();
                AmazonGutschriftList.Clear();
                AmazonGutschriftList.AddRange(data);
                AmazonGutschriftList.StartTracking();
                return;
            }

            AmazonGutschriftList = new SimpleDeltaBindingList<AmazonGutschrift>(data);
        }


        /// <summary>
        /// Reloads with the stored status filter. This is the overload that the filter setters
        /// call.
        /// </summary>
        public void Refresh()
        {
            Refresh(string.Empty);
        }

        /// <summary>
        /// These three read only the rows already loaded, not the database, so they reflect the
        /// current filters. Grund and Zustand return the raw codes rather than display names, and
        /// null can appear once among the results.
        /// </summary>
        public IEnumerable<string> GetAllActualFulfillmentCenter()
        {
            return AmazonGutschriftList.Select(o => o.FulfillmentCenter).Distinct();
        }

        public IEnumerable<string> GetAllActualGrund()
        {
            return AmazonGutschriftList.Select(o => o.AmazonRetoure.cRueckgabegrund).Distinct();
        }

        public IEnumerable<string> GetAllActualZustand()
        {
            return AmazonGutschriftList.Select(o => o.AmazonRetoure.cArtikelzustand).Distinct();
        }

        #endregion
        
        public AmazonRetourenRepository.GutSchriftStornoReturnObjekt SetRetourenToStornoOrGutschrift(
            List<AmazonRetoure> lBestellungen)
        {
            // The invoice-creation service is resolved from the dependency resolver on each call
            // and handed to the repository together with the selected records. The repository's
            // result is returned unchanged.
            IRechnungCreateService rechnungCreateService = this.GetDependencyResolver().GetInstance<IRechnungCreateService>();
            return _repository.CreateGutschrift(lBestellungen, rechnungCreateService);
        }

        public void AuftragBearbeiten(cylatroAuftrag oBestellung)
        {
            // A null order, or one without a positive key, is ignored without any message.
            if (oBestellung == null || oBestellung.kAuftrag <= 0)
            {
                return;
            }

            var key = new VerkaufAuftragKey(oBestellung.kAuftrag);
            AuftragActionService.GetDefaultInstance().Bearbeiten(key, 0, false);
        }

        public void GutschriftBearbeiten(int kGutschrift)
        {
            // Returns without any message when the key is not positive or the current user lacks
            // BEARBEITEN_RECHNUNG. Only after both checks is the correction dialog service
            // resolved and asked to load the credit note.
            if (kGutschrift <= 0)
            {
                return;
            }

            if (!Rechte.Instance.CheckRecht(BenutzerRecht.BEARBEITEN_RECHNUNG))
            {
                return;
            }

            IRechnungskorrekturDialogService service = this.GetDependencyResolver().GetInstance<IRechnungskorrekturDialogService>();
            service.LoadKorrektur(new GutschriftKey(kGutschrift));
        }
    }
}
