/*
 * Exposes the v2 ship-order endpoint as a thin adapter: the JSON request body is mapped into a
 * ShipOrderCommand, run through the command mediator, and the mediator's result is mapped into a
 * ShipOrderResponse returned with status 200. The controller holds no per-request state beyond the
 * two injected collaborators, and none of the shipping logic lives here. Any exception thrown by
 * mapping or by the command is not caught in this class.
 */
namespace CYLATRO.WMS.Shipment.PublicApi.Controllers.V2.Shipment;

using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Asp.Versioning;
using CYLATRO.Framework.Api.Abstraction.Controllers;
using CYLATRO.Framework.Api.Attributes;
using CYLATRO.Framework.Api.Swashbuckle.Attributes;
using CYLATRO.Framework.CQRS.Commands.Abstractions;
using CYLATRO.WMS.Shipment.Application.Contracts.Packing.Commands;
using CYLATRO.WMS.Shipment.PublicApi.DataTransferObjects.V2.Shipment;
using MapsterMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using NSwag.Annotations;

/// <summary>
/// Controller that handles the commands for shipments
/// </summary>
[ApiVersion("2")]
[ApiController]
[Route("v2")]
public sealed class ShipmentCommandController : RestApiControllerBase, ITenantBasedController, IApiController, IUrlVersionedController {
    /// <summary>
    /// Dispatches commands to their handlers. The packing, persistence and shipped-status rules
    /// described in the endpoint's documentation happen behind this call, not in the controller.
    /// </summary>
    private readonly ICommandsMediator _commandsMediator;
    /// <summary>
    /// Mapster mapper used twice per request: once from the request DTO to the command and once
    /// from the command result to the response DTO. Its configuration decides which fields carry
    /// over in each direction.
    /// </summary>
    private readonly IMapper _mapper;

    /// <summary>
    /// Initializes a new instance of the <see cref="ShipmentCommandController"/> class.
    /// </summary>
    public ShipmentCommandController(ICommandsMediator commandsMediator, IMapper mapper) {
        // Both dependencies are stored as given. The action uses both on every call, so neither is
        // replaced after construction.
        this._commandsMediator = commandsMediator;
        this._mapper = mapper;
    }

    /// <summary>
    /// Ships an order after batch picking.
    /// 
    /// Each package carries its positions, shipping method, weight, dimensions, optional
    /// packaging materials, SSCC, tracking id and delivery date. The response contains the
    /// created delivery note and its packages.
    /// </summary>
    [HttpPost]
    [Route("wms/shipments/ship-order")]
    [OpenApiOperation("Shipment_ShipOrder", "Ships an order after batch picking — packs it into packages and persists it to the database. A package is marked shipped only when its DeliveryDate is supplied (and, for shipping methods that require a tracking id, only when its TrackingId is supplied); cylatro-Shipping packages complete themselves. Each package carries its positions, shipping method, weight, dimensions, optional packaging materials, SSCC, tracking id and delivery date. Returns the created delivery note and packages. A per-package PackageId (for shipping-label retrieval) is only assigned when the shipping-preparation feature and licence are active.", "Ships an order after batch picking — packs it into packages and persists it to the database. A package is marked shipped only when its DeliveryDate is supplied (and, for shipping methods that require a tracking id, only when its TrackingId is supplied); cylatro-Shipping packages complete themselves. Each package carries its positions, shipping method, weight, dimensions, optional packaging materials, SSCC, tracking id and delivery date. Returns the created delivery note and packages. A per-package PackageId (for shipping-label retrieval) is only assigned when the shipping-preparation feature and licence are active.")]
    [OpenApiTags("WMS")]
    [ReleaseStatus("Stable")]
    [SupportsIdempotency]
    [SwaggerResponseRemoveDefaults]
    [SwaggerResponse(HttpStatusCode.OK, "The order was shipped successfully (persisted to the database). Returns the created delivery note and its packages. PackageId is only assigned when the shipping-preparation feature and licence are active — without it no shipping label can be retrieved via GET v2/wms/shipping-line/packages/{packageId}/label.", typeof(ShipOrderResponse))]
    [SwaggerResponse(HttpStatusCode.InternalServerError, "Internal server error.")]
    [SwaggerResponse(HttpStatusCode.BadRequest)]
    [SwaggerResponse(HttpStatusCode.Unauthorized)]
    [SwaggerResponse(HttpStatusCode.Forbidden)]
    [Authorize(Roles = "system.all,inventory.write")]
    public async Task<IActionResult> ShipOrderAsync(
        [FromBody] ShipOrderCommandRequest request,
        CancellationToken cancellationToken
    ) {
        // Converts the HTTP body into the application-layer command, so the command handler never
        // sees the public DTO type.
        var command = this._mapper.Map<ShipOrderCommand>(request);
        // Passes the request's cancellation token so an aborted call can stop the command.
        // ConfigureAwait(false) lets the method continue without resuming on a captured context.
        var commandResult = await this._commandsMediator.RunAsync(command, cancellationToken).ConfigureAwait(false);
        // Status 200 is set explicitly and is the only success status this action returns.
        return this.Content(HttpStatusCode.OK, this._mapper.Map<ShipOrderResponse>(commandResult));
    }
}
