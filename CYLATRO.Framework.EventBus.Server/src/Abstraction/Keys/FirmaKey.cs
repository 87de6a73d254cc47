namespace CYLATRO.Framework.EventBus.Server.Abstraction.Keys;

/// <summary>The key of a Firma, read from a principal's claims.</summary>
public sealed record FirmaKey(int Value);
