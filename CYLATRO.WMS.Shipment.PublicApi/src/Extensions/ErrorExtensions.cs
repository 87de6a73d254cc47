using HotChocolate;
using System;
using System.Globalization;
using System.Net;

namespace CYLATRO.WMS.Shipment.PublicApi.Extensions;

/// <summary>
/// Provides extension methods for the <see cref="IError"/> interface.
/// </summary>
public static class ErrorExtensions
{
    /// <summary>
    /// Extension to set the error code based on the HTTP status code.
    /// </summary>
    /// <param name="this">The error.</param>
    /// <param name="httpStatusCode">The HTTP status code.</param>
    /// <returns>The updated error.</returns>
    public static IError WithCode(this IError @this, HttpStatusCode httpStatusCode)
    {
        ArgumentNullException.ThrowIfNull(@this);

        return @this.WithCode(((int)httpStatusCode).ToString(CultureInfo.InvariantCulture));
    }
}
