/*
 * Carries a sign-up URL together with the instant it expires.
 */
using System;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX;

public sealed record ScxSignUpUrlResult(
    string SignUpUrl,
    DateTimeOffset ExpiresAt)
{
}
