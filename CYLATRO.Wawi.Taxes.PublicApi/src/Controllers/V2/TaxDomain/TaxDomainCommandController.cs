using System.Net;
using Asp.Versioning;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.Api.Abstraction.Controllers;
using CYLATRO.Framework.Api.Attributes;
using CYLATRO.Framework.Api.Swashbuckle.Attributes;
using CYLATRO.Framework.CQRS.Commands.Abstractions;
using CYLATRO.Wawi.Rest.Server.Misc;
using CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Commands;
using CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain;
using MapsterMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using NSwag.Annotations;

namespace CYLATRO.Wawi.Taxes.PublicApi.Controllers.V2.TaxDomain;

/// <summary>
/// The
/// TaxDomainCommandController serves as the entry point for all commands within the TaxDomain context. Derived from
/// RestApiControllerBase, it encapsulates all necessary features and configurations that are required for implementing
/// command-based operations within the TaxDomain API version 2 environment. This class is critical in handling
/// HTTP-based commands that modify the system's tax-related data through writes.
/// </summary>
[ApiVersion("2")]
[Route("v2")]
[ApiController]
public sealed class TaxDomainCommandController : RestApiControllerBase, ITenantBasedController
{
    /// <summary>
    /// Every action hands its work to this mediator; the controller itself holds no tax logic, so
    /// checks on the data are left to the command handlers.
    /// </summary>
    private readonly ICommandsMediator _commandsMediator;
    /// <summary>
    /// Used both ways: request DTOs to commands, and command results back to the public key types.
    /// </summary>
    private readonly IMapper _mapper;

    /// <summary>
    /// Both dependencies come from dependency injection and are kept for the controller's lifetime;
    /// nothing here checks them for null.
    /// </summary>
    public TaxDomainCommandController(ICommandsMediator commandsMediator, IMapper mapper)
    {
        _commandsMediator = commandsMediator;
        _mapper = mapper;
    }

    #region tax-class

    /// <summary>
    /// Handles the HTTP POST request to create a new tax class. This method receives a request containing the
    /// necessary data to create a tax class, processes the command via a commands mediator, and returns the created
    /// tax class in the response.
    /// </summary>
    /// <param name="request">The request containing the data required to create a new tax class, such as tax rate and other details.</param>
    /// <param name="cancellationToken">The token used to propagate notification that the operation should be canceled.</param>
    /// <returns>An IActionResult containing the created tax class data and a status code.</returns>
    [HttpPost]
    [ReleaseStatus("Stable")]
    [Route("tax-classes")]
    [OpenApiTags("Tax")]
    [OpenApiOperation("TaxDomain_CreateTaxClass", "Creates a new tax class.", "Creates a new tax class.")]
    [SwaggerResponseRemoveDefaults]
    [SwaggerResponse(HttpStatusCode.Created, "The tax class has been successfully created.", typeof(SteuerklasseKey))]
    [SwaggerResponse(HttpStatusCode.BadRequest)]
    [SwaggerResponse(HttpStatusCode.Unauthorized)]
    [SwaggerResponse(HttpStatusCode.Forbidden)]
    [SwaggerResponse(HttpStatusCode.InternalServerError)]
    [SupportsIdempotency]
    [Authorize(Roles = "system.all,taxes.write")]
    public async Task<IActionResult> CreateTaxClassAsync(
        [FromBody] CreateTaxClassCommandRequest request,
        CancellationToken cancellationToken)
    {
        // The request DTO is mapped to the command through Mapster, so any field added to
        // CreateTaxClassCommandRequest needs a matching member or mapping rule on
        // CreateTaxClassCommand, or it is dropped without notice.
        var command = _mapper.Map<CreateTaxClassCommand>(request);
        // ConfigureAwait(false) is used on every mediator call in this controller, so code after
        // an await must not rely on a captured context.
        var key = await _commandsMediator.RunAsync(command, cancellationToken).ConfigureAwait(false);

        // The mediator's result is mapped to SteuerklasseKey before it is written, so the 201 body
        // has the key type named in the SwaggerResponse attribute; returning the raw result would
        // let the wire shape drift from the documented contract.
        return Content(HttpStatusCode.Created, _mapper.Map<SteuerklasseKey>(key));
    }

    /// <summary>
    /// Handles the HTTP PATCH request to update an existing tax class. This method processes the update request,
    /// maps the data to the relevant model, and invokes the command to update the tax class within the system.
    /// </summary>
    /// <param name="id">The unique identifier of the tax class to be updated, consider the type of the ID is dependent the index generation method selected.</param>
    /// <param name="request">The request object containing the updated data for the tax class.</param>
    /// <param name="cancellationToken">The token used to propagate notification that the operation should be canceled.</param>
    /// <returns>Returns an HTTP response indicating the result of the operation upon if the operation was successful.</returns>
    [HttpPatch]
    [ReleaseStatus("Stable")]
    [Route("tax-classes/{id}")]
    [OpenApiTags("Tax")]
    [OpenApiOperation("TaxDomain_UpdateTaxClass", "Updates an existing tax class.", "Updates an existing tax class.")]
    [SwaggerResponseRemoveDefaults]
    [SwaggerResponse(HttpStatusCode.OK, "The tax class has been successfully updated.")]
    [SwaggerResponse(HttpStatusCode.BadRequest)]
    [SwaggerResponse(HttpStatusCode.Unauthorized)]
    [SwaggerResponse(HttpStatusCode.Forbidden)]
    [SwaggerResponse(HttpStatusCode.NotFound)]
    [SwaggerResponse(HttpStatusCode.InternalServerError)]
    [SupportsIdempotency]
    [Authorize(Roles = "system.all,taxes.write")]
    public async Task<IActionResult> UpdateTaxClassAsync(
        [FromRoute]
        [ModelBinder(typeof(GenericKeyModelBinder))] SteuerklasseKey id,
        [FromBody] UpdateTaxClassCommandRequest request,
        CancellationToken cancellationToken)
    {
        // The body never carries the key for an update; whatever the mapper leaves in Id is
        // replaced on the next line.
        var command = _mapper.Map<UpdateTaxClassCommand>(request);
        // The route id is set after mapping so the body cannot choose which tax class is changed;
        // any Id the mapper copied from the request is overwritten, and moving this line above the
        // Map call would let the mapped value win instead.
        command.Id = id;
        await _commandsMediator.RunAsync(command, cancellationToken).ConfigureAwait(false);

        return Content(HttpStatusCode.OK);
    }

    /// <summary>
    /// Handles the HTTP DELETE request to delete an existing tax class.
    /// This method processes the request, maps the relevant data to a command, and invokes the commands mediator
    /// to perform the operation of deleting a tax class from the system.
    /// </summary>
    /// <param name="id">The unique identifier of the tax class to be deleted, consider the type of the ID is dependent the index generation method selected.</param>
    /// <param name="cancellationToken">The token used to propagate notification that the operation should be canceled.</param>
    /// <returns>Indicates if the deletion was successful.</returns>
    [HttpDelete]
    [ReleaseStatus("Stable")]
    [Route("tax-classes/{id}")]
    [OpenApiTags("Tax")]
    [OpenApiOperation("TaxDomain_DeleteTaxClass", "Deletes an existing tax class.",
        "Deletes an existing tax class.")]
    [SwaggerResponseRemoveDefaults]
    [SwaggerResponse(HttpStatusCode.OK, "The tax class has been successfully deleted.")]
    [SwaggerResponse(HttpStatusCode.BadRequest)]
    [SwaggerResponse(HttpStatusCode.Unauthorized)]
    [SwaggerResponse(HttpStatusCode.Forbidden)]
    [SwaggerResponse(HttpStatusCode.NotFound)]
    [SwaggerResponse(HttpStatusCode.InternalServerError)]
    [Authorize(Roles = "system.all,taxes.write")]
    public async Task<IActionResult> DeleteTaxClassAsync(
        [FromRoute]
        [ModelBinder(typeof(GenericKeyModelBinder))] SteuerklasseKey id,
        CancellationToken cancellationToken)
    {
        // Delete needs nothing but the key, so the command is built directly instead of mapped
        // from a body; the id has already been bound by GenericKeyModelBinder, so its form follows
        // that binder and not a fixed number type.
        var command = new DeleteTaxClassCommand
        {
            Id = id
        };
        await _commandsMediator.RunAsync(command, cancellationToken).ConfigureAwait(false);

        return Content(HttpStatusCode.OK);
    }

    #endregion

    #region tax-code

    /// <summary>
    /// Handles the HTTP POST request to create a new tax code. This method processes the
    /// request, maps the data to the corresponding command, sends it to the command mediator, and
    /// returns the newly created tax code as the response.
    /// </summary>
    /// <param name="request">The request containing the details necessary to create a new tax code, such as code value, description, and associated tax rate.</param>
    /// <param name="cancellationToken">The token used to propagate notification that the operation should be canceled.</param>
    /// <returns>An IActionResult containing the created tax code data and the HTTP status code.</returns>
    [HttpPost]
    [ReleaseStatus("Stable")]
    [Route("tax-codes")]
    [OpenApiTags("Tax")]
    [OpenApiOperation("TaxDomain_CreateTaxCode", "Creates a new tax code.", "Creates a new tax code.")]
    [SwaggerResponseRemoveDefaults]
    [SwaggerResponse(HttpStatusCode.Created, "The tax code has been successfully created.", typeof(SteuerschluesselKey))]
    [SwaggerResponse(HttpStatusCode.BadRequest)]
    [SwaggerResponse(HttpStatusCode.Unauthorized)]
    [SwaggerResponse(HttpStatusCode.Forbidden)]
    [SwaggerResponse(HttpStatusCode.InternalServerError)]
    [SupportsIdempotency]
    [Authorize(Roles = "system.all,taxes.write")]
    public async Task<IActionResult> CreateTaxCodeAsync(
        [FromBody] CreateTaxCodeCommandRequest request,
        CancellationToken cancellationToken)
    {
        // Mapped by Mapster like the tax-class create; fields on the request that have no
        // counterpart on CreateTaxCodeCommand do not reach the handler.
        var command = _mapper.Map<CreateTaxCodeCommand>(request);
        var key = await _commandsMediator.RunAsync(command, cancellationToken).ConfigureAwait(false);

        // As with tax classes, the mediator's result is mapped to SteuerschluesselKey so the 201
        // body matches the type declared for this operation in the OpenAPI description.
        return Content(HttpStatusCode.Created, _mapper.Map<SteuerschluesselKey>(key));
    }

    /// <summary>
    /// Handles the HTTP PATCH request to update an existing tax code. This method processes the
    /// request, maps the data to the corresponding command, sends it to the command mediator, and
    /// handles the update operation for the specified tax code.
    /// </summary>
    /// <param name="id">The unique identifier of the tax code to be updated, consider the type of the ID is dependent the index generation method selected.</param>
    /// <param name="request">The request containing the details necessary to update the tax code, such as the new code value, description, or associated tax rate.</param>
    /// <param name="cancellationToken">The token used to propagate notification that the operation should be canceled.</param>
    [HttpPatch]
    [ReleaseStatus("Stable")]
    [Route("tax-codes/{id}")]
    [OpenApiTags("Tax")]
    [OpenApiOperation("TaxDomain_UpdateTaxCode", "Updates an existing tax code.", "Updates an existing tax code.")]
    [SwaggerResponseRemoveDefaults]
    [SwaggerResponse(HttpStatusCode.OK, "The tax code has been successfully updated.")]
    [SwaggerResponse(HttpStatusCode.BadRequest)]
    [SwaggerResponse(HttpStatusCode.Unauthorized)]
    [SwaggerResponse(HttpStatusCode.Forbidden)]
    [SwaggerResponse(HttpStatusCode.NotFound)]
    [SwaggerResponse(HttpStatusCode.InternalServerError)]
    [SupportsIdempotency]
    [Authorize(Roles = "system.all,taxes.write")]
    public async Task<IActionResult> UpdateTaxCodeAsync(
        [FromRoute]
        [ModelBinder(typeof(GenericKeyModelBinder))] SteuerschluesselKey id,
        [FromBody] UpdateTaxCodeCommandRequest request,
        CancellationToken cancellationToken)
    {
        // The body never decides which tax code is updated; the Id mapped here is replaced on the
        // next line.
        var command = _mapper.Map<UpdateTaxCodeCommand>(request);
        // The route id is assigned after mapping so it always replaces any Id taken from the body;
        // the URL alone decides which tax code is updated, and swapping the order with the Map
        // call would undo that.
        command.Id = id;
        await _commandsMediator.RunAsync(command, cancellationToken).ConfigureAwait(false);

        return Content(HttpStatusCode.OK);
    }

    /// <summary>
    /// Handles the HTTP DELETE request to delete an existing tax code. This method receives the
    /// identifier of the tax code to be deleted from the route, creates a command with the provided ID,
    /// and forwards it to the command mediator for processing.
    /// </summary>
    /// <param name="id">The unique identifier of the tax code to be deleted, consider the type of the ID is dependent the index generation method selected.</param>
    /// <param name="cancellationToken">The token used to propagate notification that the operation should be canceled.</param>
    /// <returns>Returns an HTTP response indicating the result of the deletion operation.</returns>
    [HttpDelete]
    [ReleaseStatus("Stable")]
    [Route("tax-codes/{id}")]
    [OpenApiTags("Tax")]
    [OpenApiOperation("TaxDomain_DeleteTaxCode", "Deletes an existing tax code.",
        "Deletes an existing tax code.")]
    [SwaggerResponseRemoveDefaults]
    [SwaggerResponse(HttpStatusCode.OK, "The tax code has been successfully deleted.")]
    [SwaggerResponse(HttpStatusCode.BadRequest)]
    [SwaggerResponse(HttpStatusCode.Unauthorized)]
    [SwaggerResponse(HttpStatusCode.Forbidden)]
    [SwaggerResponse(HttpStatusCode.NotFound)]
    [SwaggerResponse(HttpStatusCode.InternalServerError)]
    [Authorize(Roles = "system.all,taxes.write")]
    public async Task<IActionResult> DeleteTaxCodeAsync(
        [FromRoute]
        [ModelBinder(typeof(GenericKeyModelBinder))] SteuerschluesselKey id,
        CancellationToken cancellationToken)
    {
        // Built directly from the route key because deletion takes no body; unlike the create and
        // update actions, this one is not marked SupportsIdempotency, so a repeated call is passed
        // on as a second command.
        var command = new DeleteTaxCodeCommand
        {
            Id = id
        };
        await _commandsMediator.RunAsync(command, cancellationToken).ConfigureAwait(false);

        return Content(HttpStatusCode.OK);
    }

    #endregion

    #region batch

    /// <summary>
    /// Handles the HTTP POST request to save the entire tax configuration in a single transaction.
    /// Zones with an Id are updated, zones without an Id are created, and zones in the database
    /// but not in the list are deleted. This method maps the request to a command, sends it to the
    /// command mediator, and returns a success response.
    /// </summary>
    /// <param name="request">
    /// The request containing the complete tax configuration (list of tax zones).
    /// </param>
    /// <param name="cancellationToken">
    /// The token used to propagate notification that the operation should be canceled.
    /// </param>
    /// <returns>Returns an HTTP 200 response if the tax configuration was saved successfully.</returns>
    [HttpPost]
    [ReleaseStatus("Stable")]
    [Route("taxes")]
    [OpenApiTags("Tax")]
    [OpenApiOperation("TaxDomain_SaveTaxConfiguration", "Batch saves the entire tax configuration in a single transaction. Zones with an Id are updated, zones without an Id are created, and zones in the database but not in the list are deleted.", "Batch saves the entire tax configuration in a single transaction. Zones with an Id are updated, zones without an Id are created, and zones in the database but not in the list are deleted.")]
    [SwaggerResponseRemoveDefaults]
    [SwaggerResponse(HttpStatusCode.OK, "Tax configuration was successfully saved.")]
    [SwaggerResponse(HttpStatusCode.BadRequest)]
    [SwaggerResponse(HttpStatusCode.Unauthorized)]
    [SwaggerResponse(HttpStatusCode.Forbidden)]
    [SwaggerResponse(HttpStatusCode.InternalServerError)]
    [SupportsIdempotency]
    [Authorize(Roles = "system.all,taxes.write")]
    public async Task<IActionResult> SaveTaxConfigurationAsync(
        [FromBody] SaveTaxConfigurationCommandRequest request,
        CancellationToken cancellationToken)
    {
        // The whole configuration goes through as one command, so adding, changing and removing
        // zones is decided by the command's handler, not here. A zone left out of the request is
        // treated as one to delete, so a client that sends only part of the list removes the rest.
        var command = _mapper.Map<SaveTaxConfigurationCommand>(request);
        // No key is returned here; success is reported as a plain 200 with no body, which matches
        // the single OK response declared for this operation.
        await _commandsMediator.RunAsync(command, cancellationToken).ConfigureAwait(false);

        return Content(HttpStatusCode.OK);
    }

    #endregion
}
