/*
 * Supplies the correction list's rows. The base keeps the RechnungskorrekturFilter made in the
 * constructor. Each data request passes that filter to the repository and wraps every returned
 * record in a RechnungskorrekturViewModel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Stammdaten.Core.Contracts.Globalization;
using prireTec.BusinessLayer.Verkaufsverwaltung.Rechnungskorrekturliste;
using prireTec.DbaLayer.Verkaufsverwaltung.Repository;

namespace melveFen.Forms.Verkaufsverwaltung.Rechnungskorrekturliste.Models
{
    /// <summary>
    /// Rows for the invoice corrections' overview, one view model per correction returned by the repository under the
    /// current filter (as the invoices' <c>RechnungslisteDataSource</c>).
    /// </summary>
    public class RechnungskorrekturlisteDataSource
        : VerwaltungDataSourceBase<RechnungskorrekturViewModel, RechnungskorrekturFilter>
    {
        private readonly RechnungskorrekturRepository _repository = new RechnungskorrekturRepository();

        /// <summary>
        /// The service is resolved when the first row is built, and all later rows share that
        /// instance. An empty result never resolves it.
        /// </summary>
        private readonly Lazy<ICountryService> _countryService =
            new Lazy<ICountryService>(() => ObjectExtensions.DefaultDependencyResolver.GetInstance<ICountryService>());

        public RechnungskorrekturlisteDataSource()
            : base(new RechnungskorrekturFilter())
        {
        }

        /// <summary>
        /// Select is deferred, so rows are built only when the caller enumerates. Each enumeration
        /// creates new view model objects.
        /// </summary>
        protected override IEnumerable<RechnungskorrekturViewModel> GetDataInternal(CancellationToken cancellationToken)
            => _repository.FindAll(Filter, cancellationToken)
                .Select(rechnungskorrektur => new RechnungskorrekturViewModel(rechnungskorrektur, _countryService.Value));
    }
}
