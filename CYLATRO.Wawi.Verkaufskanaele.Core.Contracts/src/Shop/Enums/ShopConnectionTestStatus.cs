namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Shop.Enums;

/// <summary>
/// Result codes for the live shop connection test. The persisted form is <c>tShop.nErgebnisCode</c> (TINYINT, NOT NULL DEFAULT 0); the DB layer casts to/from this enum, so the integer values here MUST stay stable across releases. Owned by Verkaufskanäle; <see cref="Unknown"/> is the schema default for a row that has never been tested.
/// </summary>
public enum ShopConnectionTestStatus
{
    /// <summary>
    /// Unknown equals the column default 0; the values must fit a TINYINT, from 0 to 255.
    /// </summary>
    Unknown = 0,
    Succeeded = 1,
    AuthenticationFailed = 2,
    Unreachable = 3,
    TimedOut = 4,
    IncompatibleVersion = 5,
    InvalidResponse = 6,
    /// <summary>
    /// Append new codes after 7; never reuse or shift a number, because stored rows keep the
    /// integer.
    /// </summary>
    NotConfigured = 7
}
