using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.Api.Abstraction.Controllers;
using CYLATRO.Framework.Api.Attributes;
using CYLATRO.Framework.Api.Swashbuckle.Attributes;
using CYLATRO.Framework.CQRS.Queries.Abstractions;
using CYLATRO.Wawi.Sales.Types.Shared;
using CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Queries;
using CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain;
using CYLATRO.Wawi.Rest.Server.Misc;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Asp.Versioning;
using NSwag.Annotations;
using System.Net;
using Mapster;
using MapsterMapper;

namespace CYLATRO.Wawi.Taxes.PublicApi.Controllers.V2.TaxDomain;

/// <summary>
/// Provides endpoints for retrieving tax class calculations for a given tax context.
/// </summary>
[ApiVersion("2")]
[ApiController]
[Route("v2")]
public sealed class TaxDomainQueryController : RestApiControllerBase
{
    /// <summary>
    /// Queries are dispatched through the mediator instead of calling a tax service directly, which
    /// keeps this controller free of calculation logic.
    /// </summary>
    private readonly IQueriesMediator _queriesMediator;
    /// <summary>
    /// The same mapper is used both to convert the request values and to shape the response.
    /// </summary>
    private readonly IMapper _mapper;

    /// <summary>
    /// Initializes a new instance of <see cref="TaxDomainQueryController"/>.
    /// </summary>
    public TaxDomainQueryController(
        IQueriesMediator queriesMediator,
        IMapper mapper)
    {
        _queriesMediator = queriesMediator;
        _mapper = mapper;
    }

    /// <summary>
    /// Returns a list of all tax classes and their calculated tax rates for the given parameters.
    /// </summary>
    /// <remarks>
    /// Tax classes without a matching tax assignment will be defaulted to the respective tax rates specified for the company headquarters country.
    /// Tax rates will be determined based on
    ///
    /// * The destination country and parent country.
    /// * The calculation date if supplied, the current date otherwise.
    /// * The delivery address if available.
    /// * The billing address otherwise or the default customer billing address.
    /// * The customer group of the customer or else the default customer group itself.
    /// </remarks>
    /// <param name="companyId">The company ID for tax rate calculations.</param>
    /// <param name="departureCountryIso">The departure country ISO code.</param>
    /// <param name="taxReference">The tax reference (shipment or billing address).</param>
    /// <param name="shipmentAddressCountryIso">The delivery country ISO code for tax rate calculations.</param>
    /// <param name="shipmentAddressVatId">The delivery VAT/tax ID.</param>
    /// <param name="shipmentAddressState">The delivery address state.</param>
    /// <param name="billingAddressCountryIso">The billing country ISO code for tax rate calculations.</param>
    /// <param name="billingAddressVatId">The billing VAT/tax ID.</param>
    /// <param name="billingAddressState">The billing address state.</param>
    /// <param name="specialTaxTreatment">The special tax treatment for tax rate calculations.</param>
    /// <param name="taxClasses">Restrict the tax rate calculations to the given tax classes.</param>
    /// <param name="cancellationToken">Cancellation token.</param>
    [HttpGet("tax-classes/with-tax-rates")]
    [ReleaseStatus("Stable")]
    [OpenApiOperation("TaxDomain_ListTaxClassesWithTaxRates", "Returns a list of all tax classes and their calculated tax rates for the given parameters.", "Returns a list of all tax classes and their calculated tax rates for the given parameters.")]
    [OpenApiTags(["Tax"])]
    [SwaggerResponseRemoveDefaults]
    [SwaggerResponse(HttpStatusCode.OK, "", typeof(IEnumerable<TaxClassWithTaxRate>))]
    [SwaggerResponse(HttpStatusCode.BadRequest)]
    [SwaggerResponse(HttpStatusCode.Unauthorized)]
    [SwaggerResponse(HttpStatusCode.Forbidden)]
    [SwaggerResponse(HttpStatusCode.InternalServerError)]
    [Authorize(Roles = "system.all,taxes.read")]
    public async Task<IActionResult> ListTaxClassesWithTaxRatesAsync(
        [FromQuery, ModelBinder(typeof(GenericKeyModelBinder))]
        FirmaKey companyId,

        [FromQuery]
        string departureCountryIso,

        [FromQuery]
        TaxDomainTaxReference? taxReference,

        [FromQuery]
        string? shipmentAddressVatId,

        [FromQuery]
        string? shipmentAddressCountryIso,

        [FromQuery]
        string? shipmentAddressState,

        [FromQuery]
        string? billingAddressVatId,

        [FromQuery]
        string? billingAddressCountryIso,

        [FromQuery]
        string? billingAddressState,

        [FromQuery]
        TaxDomainSpecialTaxTreatment? specialTaxTreatment,

        [FromQuery, ModelBinder(typeof(GenericKeyModelBinder))]
        List<SteuerklasseKey>? taxClasses,

        CancellationToken cancellationToken)
    {
        // Every property name string must equal its target property on the query exactly. The
        // nameof operator is not usable here because these names belong to the query type, not to
        // the action parameters.
        var query = new ListTaxClassesWithTaxRatesQuery
        {
            CompanyId = MapToQueryProperty(companyId, "CompanyId"),
            DepartureCountryIso = MapToQueryProperty(departureCountryIso, "DepartureCountryIso"),
            TaxReference = MapToQueryProperty(taxReference, "TaxReference"),
            ShipmentAddressVatId = MapToQueryProperty(shipmentAddressVatId, "ShipmentAddressVatId"),
            ShipmentAddressCountryIso = MapToQueryProperty(shipmentAddressCountryIso, "ShipmentAddressCountryIso"),
            ShipmentAddressState = MapToQueryProperty(shipmentAddressState, "ShipmentAddressState"),
            BillingAddressVatId = MapToQueryProperty(billingAddressVatId, "BillingAddressVatId"),
            BillingAddressCountryIso = MapToQueryProperty(billingAddressCountryIso, "BillingAddressCountryIso"),
            BillingAddressState = MapToQueryProperty(billingAddressState, "BillingAddressState"),
            SpecialTaxTreatment = MapToQueryProperty(specialTaxTreatment, "SpecialTaxTreatment"),
            TaxClasses = MapToQueryProperty(taxClasses, "TaxClasses")
        };

        // The mediator resolves the handler for ListTaxClassesWithTaxRatesQuery at run time. The
        // cancellation token is passed on so that an aborted request can stop the rate
        // calculation.
        var tuples = await _queriesMediator.QueryAsync(query, cancellationToken).ConfigureAwait(false);

        // Adapt uses the injected mapper's configuration instead of Mapster's global settings, so
        // the registered result-to-DTO mappings apply here. The fully qualified DTO type keeps
        // this response type apart from any TaxClassWithTaxRate type imported through the Core
        // contract namespaces.
        return Content(HttpStatusCode.OK, tuples.Adapt<IEnumerable<Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain.TaxClassWithTaxRate>>(_mapper.Config));
    }

    /// <summary>
    /// Converts one bound request value into the type of the same-named
    /// ListTaxClassesWithTaxRatesQuery property, so each query property can change type without
    /// touching the action signature. The property is looked up by name through reflection; a
    /// misspelled or renamed name makes GetProperty return null, and the null-forgiving access then
    /// throws at request time.
    /// </summary>
    private dynamic? MapToQueryProperty(object? value, string propertyName)
    {
        // A null input stays null without calling the mapper, because Map needs value.GetType() as
        // the source type. An omitted optional parameter such as taxReference therefore reaches
        // the query as null rather than as its enum default (ShipmentAddress = 0).
        return value != null
            ? _mapper.Map(value, value.GetType(), typeof(ListTaxClassesWithTaxRatesQuery).GetProperty(propertyName)!.PropertyType)
            : null;
    }
}
