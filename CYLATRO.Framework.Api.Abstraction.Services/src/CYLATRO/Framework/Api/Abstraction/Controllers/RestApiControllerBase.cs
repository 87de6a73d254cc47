using System.Net;
using Microsoft.AspNetCore.Mvc;

namespace CYLATRO.Framework.Api.Abstraction.Controllers;

/// <summary>
/// Base class of the REST controllers of the API modules.
/// </summary>
public abstract class RestApiControllerBase : ControllerBase
{
    /// <summary>
    /// Answers with the status code and no body.
    /// </summary>
    [NonAction]
    public IActionResult Content(HttpStatusCode statusCode)
        => StatusCode((int)statusCode);

    /// <summary>
    /// Answers with the status code and the value as body.
    /// </summary>
    [NonAction]
    public IActionResult Content(HttpStatusCode statusCode, object? value)
        => StatusCode((int)statusCode, value);
}
