/*
 * Supplies the rows for the external document list and for its positions list. Each data source
 * owns its own repository and filter, and produces new view models lazily from the repository's
 * results when the base class asks for data. The document source also fills its filter with the
 * keys of the known Amazon platforms when it is constructed.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.Plattform;
using prireTec.BusinessLayer.Verkaufsverwaltung.ExterneRechnungsliste;
using prireTec.DbaLayer.Verkaufsverwaltung.Repository;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

namespace melveFen.Forms.Verkaufsverwaltung.ExterneRechnungsliste.Models;

public class ExternerBeleglisteDataSource : VerwaltungDataSourceBase<ExternerBelegViewModel, ExternerBelegFilter>
{
    /// <summary>
    /// One repository per data source instance, created with the instance.
    /// </summary>
    private readonly ExternerBelegRepository _repository = new();

    public ExternerBeleglisteDataSource() : base(new ExternerBelegFilter())
    {
        // The platform service is resolved from the container at construction time, so it must be
        // registered before this data source is created.
        var amazonPlatformService = this.GetInstanceResolver().GetInstance<IAmazonPlattformService>();
        // Platforms of kind Unknown are dropped. Only the kPlattform keys of the rest are passed
        // to the filter as a materialised list.
        this.Filter.SetAlleAmazonPlattformen(amazonPlatformService.GetPlattforms().Where(item => item.Plattform is not CYLATRO.Data.Contracts.TransferObjects.Verkauf.Plattform.Unknown).Select(item => item.PlattformKey.kPlattform).ToList());
    }

    /// <summary>
    /// Select is deferred, so each enumeration builds fresh view models and their cached fields
    /// start empty again.
    /// </summary>
    protected override IEnumerable<ExternerBelegViewModel> GetDataInternal(CancellationToken cancellationToken) =>
        _repository.FindAll(Filter, cancellationToken).Select(business => new ExternerBelegViewModel(business));
}

public class ExternerBelegPositionenlisteDataSource : VerwaltungPositionDataSourceBase<ExternerBelegPositionViewModel, ExternerBelegPositionFilter>
{
    private readonly ExternerBelegPositionRepository _repository = new();

    public ExternerBelegPositionenlisteDataSource() : base(new ExternerBelegPositionFilter())
    {
    }

    /// <summary>
    /// Positions are mapped to view models the same lazy way, using the positions filter held by
    /// the base class.
    /// </summary>
    protected override IEnumerable<ExternerBelegPositionViewModel> GetDataInternal(CancellationToken cancellationToken) =>
        _repository.FindAll(Filter, cancellationToken).Select(pos => new ExternerBelegPositionViewModel(pos));
}
