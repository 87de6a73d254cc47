/*
 * Supplies the invoice list. The base class holds a fresh RechnungFilter, and GetDataInternal
 * passes it with the cancellation token to the repository. Each returned invoice becomes a
 * RechnungViewModel built with the rounding option and the country service.
 */
using prireTec.BusinessLayer.Verkaufsverwaltung.Rechnungsliste;
using prireTec.DbaLayer.Verkaufsverwaltung.Repository;

namespace melveFen.Forms.Verkaufsverwaltung.Rechnungsliste.Models
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using CYLATRO.Infrastructure.Ioc;
    using CYLATRO.Wawi.Stammdaten.Core.Contracts.Globalization;
    using prireTec;
    using prireTec.classes;

    public class RechnungslisteDataSource
        : VerwaltungDataSourceBase<RechnungViewModel, RechnungFilter>
    {
        private readonly RechnungRepository _repository = new RechnungRepository();
        /// <summary>
        /// Resolved from the default dependency resolver when the first view model is built, then
        /// cached for this instance.
        /// </summary>
        private readonly Lazy<ICountryService> _countryService =
            new Lazy<ICountryService>(() => ObjectExtensions.DefaultDependencyResolver.GetInstance<ICountryService>());

        public RechnungslisteDataSource()
            : base(new RechnungFilter())
        {
        }

        protected override IEnumerable<RechnungViewModel> GetDataInternal(CancellationToken cancellationToken)
        {
            var rappenrundung = GlobalOptions.Rappenrundung; // einmalig pro Query

            // Rows are projected lazily as the caller enumerates, but the rounding value is
            // already fixed when this method runs.
            return _repository.FindAll(Filter, cancellationToken)
                .Select(rechnung => new RechnungViewModel(rechnung, rappenrundung, _countryService.Value));
        }
    }
}
