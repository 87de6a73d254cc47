/*
 * Supplies the rows of the cancellation-document list. GetDataInternal passes the base class's
 * Filter and the cancellation token to the repository and wraps each document, together with a
 * country service, in a StornobelegViewModel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using prireTec.BusinessLayer.Verkaufsverwaltung.Stornobelegliste;
using prireTec.DbaLayer.Verkaufsverwaltung.Repository;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Stammdaten.Core.Contracts.Globalization;

namespace melveFen.Forms.Verkaufsverwaltung.Stornobelegliste.Models;

public class StornobeleglisteDataSource : VerwaltungDataSourceBase<StornobelegViewModel, StornobelegFilter>
{
    public StornobeleglisteDataSource() : base(new StornobelegFilter())
    {
    }

    private readonly StornobelegRepository _repository = new StornobelegRepository();
    /// <summary>
    /// The country service is resolved from the dependency resolver on the first access to Value
    /// and then shared by every row this instance creates.
    /// </summary>
    private readonly Lazy<ICountryService> _countryService = new(() => ObjectExtensions.DefaultDependencyResolver.GetInstance<ICountryService>());

    protected override IEnumerable<StornobelegViewModel> GetDataInternal(CancellationToken cancellationToken)
    {
        // Because Select is deferred, the service is resolved during enumeration, not when the
        // data source is constructed.
        return _repository.FindAll(Filter, cancellationToken)
            .Select(stornobeleg => new StornobelegViewModel(stornobeleg, _countryService.Value));
    }
}
